/*
 * Downloads up to 15 entries of a Steam leaderboard into downloadedScores. Two constructors find
 * or create the board by a name built from prefix, id and revision and then download. The third
 * constructor skips the lookup and downloads from a board handle it is given. Results come back
 * through Steamworks.NET CallResult handlers, so callers poll finished, which is set on failure as
 * well as on success. scoreCount says how many slots hold scores.
 */
using UnityEngine;
using Steamworks;

public class SteamDownloadRequest
{
	/// <summary>
	/// One static buffer shared by every request and reused for each entry's details, sized to the
	/// 1000 ints requested per entry.
	/// </summary>
	private static int[] detailsContainer = new int[DETAILS_MAX];

	public ulong leaderboardId;
	public ulong leaderboardRev;
	public string leaderboardPrefix;

	public SteamScore[] downloadedScores;
	public int scoreCount;

	public bool finished;
	public int type; // 0 = top, 1 = around profile, 2 = friends
	public LeaderboardType leaderboardType;

	/// <summary>
	/// The CallResult objects are kept in fields so they stay referenced until Steam delivers the
	/// result.
	/// </summary>
	private CallResult<LeaderboardFindResult_t> leaderboardFindResult;
	private CallResult<LeaderboardScoresDownloaded_t> leaderboardScoresResult;

	private const int DETAILS_MAX = 1000;

	public SteamDownloadRequest(ulong leaderboardId, string leaderboardPrefix, int type, LeaderboardType leaderboardType)
	{
		init(leaderboardId, leaderboardPrefix, type, leaderboardType);

		start();
	}

	public SteamDownloadRequest(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int type, LeaderboardType leaderboardType)
	{
		init(leaderboardId, leaderboardRev, leaderboardPrefix, type, leaderboardType);

		start();
	}

	private void start()
	{
		// Boards default to ascending millisecond times; a prefix starting with "endless" makes
		// the board descending and numeric.
		ELeaderboardSortMethod sortMethod  = ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending;
		ELeaderboardDisplayType displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeTimeMilliSeconds;

		if (leaderboardPrefix.StartsWith("endless"))
		{
			sortMethod = ELeaderboardSortMethod.k_ELeaderboardSortMethodDescending;
			displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeNumeric;
		}

		SteamAPICall_t findOrCreateHandle  = SteamUserStats.FindOrCreateLeaderboard(leaderboardName(), sortMethod, displayType );
		leaderboardFindResult = CallResult<LeaderboardFindResult_t>.Create(leaderboardFoundOrCreated);
		leaderboardFindResult.Set(findOrCreateHandle);
	}

	public SteamDownloadRequest(ulong leaderboardId, string leaderboardPrefix, int type, LeaderboardType leaderboardType, SteamLeaderboard_t leaderboard)
	{
		init(leaderboardId, leaderboardPrefix, type, leaderboardType);

		downloadLeaderboardEntries(leaderboard);
	}

	private void init(ulong leaderboardId, string leaderboardPrefix, int type, LeaderboardType leaderboardType)
	{
		this.leaderboardId = leaderboardId;
		// This overload fixes the revision at 0, so leaderboardName falls back to the "_v9d"
		// suffix.
		this.leaderboardRev = 0;
		this.leaderboardPrefix = leaderboardPrefix;
		this.type = type;
		downloadedScores = new SteamScore[15];
		scoreCount = 0;
		finished = false;
		this.leaderboardType = leaderboardType;
	}

	private void init(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int type, LeaderboardType leaderboardType)
	{
		this.leaderboardId = leaderboardId;
		this.leaderboardRev = leaderboardRev;
		this.leaderboardPrefix = leaderboardPrefix;
		this.type = type;
		downloadedScores = new SteamScore[15];
		scoreCount = 0;
		finished = false;
		this.leaderboardType = leaderboardType;
	}

	private string leaderboardName()
	{
		// Daily boards use the bare prefix; otherwise a nonzero revision gives prefix + id + "_" +
		// rev, so prefix "lvl", id 7, rev 3 gives "lvl7_3".
		if (leaderboardType == LeaderboardType.Daily)
			return leaderboardPrefix;

		if (leaderboardRev !=0)
		{
			return leaderboardPrefix + leaderboardId.ToString() + "_" +  leaderboardRev.ToString();
		}
		else
		{
			return leaderboardPrefix + leaderboardId.ToString() + "_v9d";
		}
	}
		
	void leaderboardFoundOrCreated(LeaderboardFindResult_t callback, bool failure )
	{
		// A failed or not-found lookup ends the request with scoreCount still 0.
		if ((callback.m_bLeaderboardFound==0)||failure)
		{
			Debug.Log("There was an error retrieving the leaderboard for "+leaderboardName());
			finished = true;
			return;

		}

		SteamLeaderboard_t foundLeaderboard = callback.m_hSteamLeaderboard;
		downloadLeaderboardEntries(foundLeaderboard);
	}

	void downloadLeaderboardEntries(SteamLeaderboard_t leaderboard)
	{
		ELeaderboardDataRequest request = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal;

		// Any type other than 1 or 2 requests global ranks 1 to 15; type 1 asks for three entries
		// above the user down to the user; type 2 switches to friends while keeping the 1 to 15
		// range.
		int rangeStart = 1;
		int rangeEnd = 15;
		if (type == 1)
		{
			rangeStart = -3;
			rangeEnd = 0;
			request = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser;
		}
		else if (type == 2)
		{
			request = ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends; 
		}

		SteamAPICall_t downloadedScoresHandle = SteamUserStats.DownloadLeaderboardEntries(leaderboard, request, rangeStart, rangeEnd);

		leaderboardScoresResult = CallResult<LeaderboardScoresDownloaded_t>.Create(leaderboardScoresDownloaded);
		leaderboardScoresResult.Set(downloadedScoresHandle);
	}

	void leaderboardScoresDownloaded(LeaderboardScoresDownloaded_t callback, bool failure)
	{

		if (failure)
		{
			Debug.Log("There was an error downloading the scores for "+leaderboardName());
		}
		else
		{
			// Capped at 15 to fit downloadedScores, so 40 returned entries yield 15 scores.
			scoreCount = Mathf.Min(callback.m_cEntryCount, 15);

			SteamLeaderboardEntries_t handle = callback.m_hSteamLeaderboardEntries;


			for(int i = 0; i < scoreCount; ++i)
			{
				LeaderboardEntry_t entry;
				// Steam writes only this entry's details, so what an earlier entry left is cleared.
				System.Array.Clear(detailsContainer, 0, DETAILS_MAX);
				SteamUserStats.GetDownloadedLeaderboardEntry(handle, i, out entry, detailsContainer, DETAILS_MAX);
				downloadedScores[i] = new SteamScore();
				downloadedScores[i].id = entry.m_steamIDUser;
				downloadedScores[i].time = entry.m_nScore;
				downloadedScores[i].place = entry.m_nGlobalRank;
				downloadedScores[i].replayUGC = entry.m_hUGC.m_UGCHandle;
				// The hardcore flag depends only on whether the first detail int equals
				// 0x42424242.
				downloadedScores[i].speedrunHardcore = detailsContainer[0] == 0x42424242;
				// info receives all 1000 detail ints as 4000 bytes, including the zeroed tail past
				// this entry's data.
				downloadedScores[i].info = SteamUploadRequest.convertSteamFormatToBytesNoEncoding(detailsContainer);
			}
		}

		// Set after both branches, so a failed download also ends with finished true and
		// scoreCount 0.
		finished = true;
	}
}
