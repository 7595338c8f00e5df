/*
 * Uploads a score to a Steam leaderboard, then handles the replay if the score changed and one is
 * present. The replay is written to Remote Storage, shared, and attached to the leaderboard entry.
 * Each step starts from the previous step's CallResult handler: find or create, upload score,
 * write and share, attach. finishedState becomes SUCCESS once the score is accepted and drops back
 * to NOT_FINISHED while the replay is pending. Share and attach failures are retried and finally
 * end as SUCCESS, because the score is already on the board. Static helpers pack bytes into the
 * int array Steam stores as entry details.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Steamworks;

public class SteamUploadRequest
{
	public const int NOT_FINISHED = 0;
	public const int SUCCESS = 1;
	public const int FAIL = 2;

	public UploadRequestData uploadData;
	public int finishedState = NOT_FINISHED;
	public SteamLeaderboard_t leaderboard;

	private CallResult<LeaderboardFindResult_t> leaderboardFindResult;
	private CallResult<LeaderboardScoreUploaded_t> leaderboardScoresResult;
	private CallResult<RemoteStorageFileShareResult_t> leaderboardsUGCUploadResult;
	private CallResult<LeaderboardUGCSet_t> leaderboardsUGCAttachResult;
	public int retryCounter = 0;
	private int scoreShareRetryCounter = 0;
	private int attachRetryCounter = 0;
	private UGCHandle_t ugcHandle;


	public SteamUploadRequest(UploadRequestData uploadData, int retryCount = 0)
	{
		this.uploadData = uploadData;
		retryCounter = retryCount;

		ELeaderboardSortMethod sortMethod  = ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending;
		ELeaderboardDisplayType displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeTimeMilliSeconds;

		if (uploadData.leaderboardPrefix.StartsWith("endless"))
		{
			sortMethod = ELeaderboardSortMethod.k_ELeaderboardSortMethodDescending;
			displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeNumeric;
		}

		SteamAPICall_t findOrCreateHandle  = SteamUserStats.FindOrCreateLeaderboard(leaderboardName(), sortMethod, displayType );
		leaderboardFindResult = CallResult<LeaderboardFindResult_t>.Create(leaderboardFoundOrCreated);
		leaderboardFindResult.Set(findOrCreateHandle);

	}
		
	private string leaderboardName()
	{
		// Unlike the download side, a nonzero revision takes priority even for Daily boards.
		if (uploadData.leaderboardRev !=0)
		{
			return uploadData.leaderboardPrefix + uploadData.leaderboardId.ToString() + "_" +  uploadData.leaderboardRev.ToString();
		}
		else
		{
			if (uploadData.leaderboardType == LeaderboardType.Daily)
				return uploadData.leaderboardPrefix;
			else
				return uploadData.leaderboardPrefix + uploadData.leaderboardId.ToString() + "_v9d";
		}
	}

	public static int[] convertBytesToSteamFormat(byte[] data, byte[] encoding)
	{
		// Pads to a multiple of 4, so 5 bytes become 8 and yield 2 ints; padding bytes stay zero
		// and are not XORed.
		int outputSize = (int)Mathf.Ceil(data.Length / 4f) * 4;
		byte[] outputData = new byte[outputSize];

		for (int i = 0; i < data.Length; i++)
		{
			// Each byte is XORed with the static secret array and with encoding, both cycled by
			// index; applying the same XOR again restores the bytes.
			outputData[i] = (byte)(data[i] ^ secret[i % secret.Length] ^ encoding[i % encoding.Length]);
		}			

		int[] convertedData = new int[outputSize/4];
		for (int i = 0; i < convertedData.Length; i++)
		{
			// BitConverter uses the machine's byte order, which
			// convertSteamFormatToBytesNoEncoding reverses the same way.
			convertedData[i] = System.BitConverter.ToInt32(outputData,i*4);
		}
		return convertedData;
	}

	public static int[] convertBytesToSteamFormatNoEncoding(byte[] data)
	{
		int outputSize = (int)Mathf.Ceil(data.Length / 4f) * 4;
		byte[] outputData = new byte[outputSize];

		for (int i = 0; i < data.Length; i++)
		{
			outputData[i] = data[i];
		}			

		int[] convertedData = new int[outputSize/4];
		for (int i = 0; i < convertedData.Length; i++)
		{
			convertedData[i] = System.BitConverter.ToInt32(outputData,i*4);
		}
		return convertedData;
	}

	/// <summary>
	/// Inverse of the NoEncoding packing: each int becomes 4 bytes, so the output is four times the
	/// input length with padding kept.
	/// </summary>
	public static byte[] convertSteamFormatToBytesNoEncoding(int[] data)
	{
		List<byte> bytesList = new List<byte>();

		foreach(int value in data)
		{
			byte[] bytes = System.BitConverter.GetBytes(value);
			bytesList.AddRange(bytes);
		}

		return bytesList.ToArray();
	}



	void leaderboardFoundOrCreated(LeaderboardFindResult_t callback, bool failure )
	{
		if ((callback.m_bLeaderboardFound==0)||failure)
		{
			Debug.Log("There was an error retrieving the leaderboard for "+leaderboardName());
			finishedState = FAIL;
            return;
		}

        Debug.Log("DEL. leaderboardFoundOrCreated");

        // KeepBest lets Steam keep the better of the old and new score according to the board's
        // sort method; m_bScoreChanged later says whether the new one won.
        ELeaderboardUploadScoreMethod uploadMethod = ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest;

		int[] steamFormatData = null;
		int entryDataCount = 0;

		if (uploadData.data != null)
		{
			if (uploadData.leaderboardType == LeaderboardType.Speedrun)
			{
				// A 4-byte speedrun payload is stored raw as one int; every other payload is XORed
				// with the 8 bytes of the player's Steam ID.
				if (uploadData.data.Length == 4)
					steamFormatData = convertBytesToSteamFormatNoEncoding(uploadData.data);
				else
					steamFormatData = convertBytesToSteamFormat(uploadData.data, System.BitConverter.GetBytes(SteamUser.GetSteamID().m_SteamID));
			}
			else
			{
				steamFormatData = convertBytesToSteamFormat(uploadData.data, System.BitConverter.GetBytes(SteamUser.GetSteamID().m_SteamID));
			}

			entryDataCount = steamFormatData.Length;
		}

		// With null data, no details are sent and the count stays 0.
		SteamAPICall_t uploadHandle = SteamUserStats.UploadLeaderboardScore(callback.m_hSteamLeaderboard, uploadMethod, uploadData.scoreMilliseconds, steamFormatData, entryDataCount);

		leaderboardScoresResult = CallResult<LeaderboardScoreUploaded_t>.Create(leaderboardScoreUploaded);
		leaderboardScoresResult.Set(uploadHandle);
	}

	void leaderboardScoreUploaded(LeaderboardScoreUploaded_t callback, bool failure)
	{

		if ((callback.m_bSuccess!=1)||failure)
		{

			Debug.Log("There was an error uploading the player "+ SeumSteam.playerName + "'s score for "+leaderboardName());
			finishedState = FAIL;
			return;
		}

		Debug.Log("DEL. leaderboardScoreUploaded "+callback.m_bScoreChanged);
		// The board handle is saved because the attach step needs it.
		leaderboard = callback.m_hSteamLeaderboard;
		finishedState = SUCCESS;

		if (callback.m_bScoreChanged == 1) {
            Debug.Log("DEL. callback.m_bScoreChanged == 1");
            // The replay file is named after the board, so every upload to the same board reuses
            // one file name.
            string filename = leaderboardName() + ".rep";

			if (uploadData.replay != null)
			{
				Debug.Log("Trying to write: " + filename + uploadData.replay.Length);
				if (SteamRemoteStorage.FileWrite(filename, uploadData.replay, uploadData.replay.Length))
				{
					// The request stays unfinished until the share and attach steps resolve; if
					// FileWrite fails, the state remains SUCCESS.
					finishedState = NOT_FINISHED;

                    Debug.Log("DEL. " + filename);
                    SteamAPICall_t handle = SteamRemoteStorage.FileShare(filename);

                    Debug.Log(handle == SteamAPICall_t.Invalid ? "Invalid" : "Valid");

                    leaderboardsUGCUploadResult = CallResult<RemoteStorageFileShareResult_t>.Create(shareLeaderboards);
					leaderboardsUGCUploadResult.Set(handle);
					return;
                }
                else
				{
					Debug.Log("SteamRemoteStorage.FileWrite Failed: " + filename); 
				}
			}
		}	
	}

	void shareLeaderboards(RemoteStorageFileShareResult_t callback, bool failure)
	{
		if (failure)
		{
			// The post-increment check retries while the counter is 0 to 5, so six retries run and
			// the seventh failure gives up with SUCCESS.
			if (scoreShareRetryCounter++ > 5) {
                Debug.Log("Failed uploading UGC for leaderboards");
				finishedState = SUCCESS;
			}
			else
			{
				SteamAPICall_t handle = SteamRemoteStorage.FileShare(leaderboardName() + ".rep");

				leaderboardsUGCUploadResult = CallResult<RemoteStorageFileShareResult_t>.Create(shareLeaderboards);
				leaderboardsUGCUploadResult.Set(handle);
			}
			return;
		}

        Debug.Log("DEL. shareLeaderboards");
        // Kept in a field so attach retries can reuse the shared file handle.
        ugcHandle = callback.m_hFile;

		SteamAPICall_t shareHandle = SteamUserStats.AttachLeaderboardUGC(leaderboard, ugcHandle);

		leaderboardsUGCAttachResult = CallResult<LeaderboardUGCSet_t>.Create(leaderboardsUGCAttached);
		leaderboardsUGCAttachResult.Set(shareHandle);
	}

	void leaderboardsUGCAttached(LeaderboardUGCSet_t callback, bool failure)
	{
		if (failure)
		{
			// Same count as sharing: six retries, after which the state is SUCCESS without an
			// attached replay.
			if (attachRetryCounter++ > 5)
			{
				Debug.Log("Failed attaching UGC to leaderboards.");
				finishedState = SUCCESS;
			}
			else 
			{
				SteamAPICall_t handle = SteamUserStats.AttachLeaderboardUGC(leaderboard, ugcHandle);

				leaderboardsUGCAttachResult = CallResult<LeaderboardUGCSet_t>.Create(leaderboardsUGCAttached);
				leaderboardsUGCAttachResult.Set(handle);
			}

			return;
		}
        Debug.Log("DEL. leaderboardsUGCAttached");
        finishedState = SUCCESS;
	}

	/// <summary>
	/// XOR key for convertBytesToSteamFormat; changing it means details uploaded earlier no longer
	/// decode with the same XOR.
	/// </summary>
	static byte[] secret = System.Text.Encoding.ASCII.GetBytes("SECRET_KEY_PLACEHOLDER");
}
