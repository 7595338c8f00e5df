/*
 * Runs Steam leaderboard traffic through three static queues that update() polls: uploads, board
 * downloads and replay downloads. An upload in finishedState 1 queues downloads of all three
 * boards, and one in finishedState 2 is requeued with a higher retry count. Finished board
 * downloads are copied into the cached LeaderboardCollection whose key LeaderboardsBackend builds,
 * and stay queued until player names are ready. Replay downloads fetch a score's UGC file and
 * unpack it onto the Score. init() must run before update() or any queueing call, because the
 * lists start null.
 */
using System.Collections.Generic;
using Steamworks;
using UnityEngine;


public class LeaderboardsSteamBackend : LeaderboardsBackend {
	public const string buildVersionString = "_v9d";

    private static List<SteamUploadRequest>			uploadRequests;
    private static List<SteamDownloadRequest>		downloadRequests;
    private static List<DownloadReplayRequest>		downloadReplayRequests;

    public static void init() {

        if (uploadRequests == null) {
            uploadRequests = new List<SteamUploadRequest>();
        }
        // Only the upload queue survives a second init; the two download queues are replaced,
        // which drops anything pending.
        downloadRequests = new List<SteamDownloadRequest>();
        downloadReplayRequests = new List<DownloadReplayRequest>();
    }

    /// <summary>
    /// Shared by all uploads: once one retry fires, the gap is 0 for the rest of that pass, so at
    /// most one failed upload is requeued per 0.5 s.
    /// </summary>
    private static float retryTimestamp = -1;
    private static float processDownloadRequestsTimestamp = -1;

    public static void update() {
        // The index advances only when nothing was removed, because RemoveAt shifts the next item
        // into slot i.
        for (int i = 0; i < uploadRequests.Count; ) {
            SteamUploadRequest request = uploadRequests[i];

            if (request.finishedState == 1) {
                // With a zero board handle the request is removed without queuing any downloads.
                if (request.leaderboard.m_SteamLeaderboard != 0) {
					downloadRequests.Add(new SteamDownloadRequest((ulong)request.uploadData.leaderboardId, request.uploadData.leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL, request.uploadData.leaderboardType, request.leaderboard));
					downloadRequests.Add(new SteamDownloadRequest((ulong)request.uploadData.leaderboardId, request.uploadData.leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND, request.uploadData.leaderboardType, request.leaderboard));
					downloadRequests.Add(new SteamDownloadRequest((ulong)request.uploadData.leaderboardId, request.uploadData.leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS, request.uploadData.leaderboardType, request.leaderboard));
                }
                uploadRequests.RemoveAt(i);
            } else if (request.finishedState == 2) {
                if (Time.unscaledTime - retryTimestamp > 0.5f) {
                    retryTimestamp = Time.unscaledTime;
                    uploadRequests.RemoveAt(i);
                    // Each requeue adds one to the retry count, and after 120 retries the upload
                    // is dropped. The copy goes to the end of the list.
                    if(request.retryCounter < 120) {
                        uploadRequests.Add(new SteamUploadRequest(request.uploadData, request.retryCounter + 1));
                    }
                } else {
                    i++;
                }
            } else {
                i++;
            }
        }

        // Finished downloads are applied at most once every 3 unscaled seconds, which also spaces
        // out the repeated name checks.
        if (Time.unscaledTime - processDownloadRequestsTimestamp > 3) {
            processDownloadRequests();
            processDownloadRequestsTimestamp = Time.unscaledTime;
        }

        for (int i = 0; i < downloadReplayRequests.Count; ) {
            
            DownloadReplayRequest request = downloadReplayRequests[i];
            // The age check runs before the finished check, so any request still listed after 3 s
            // is reissued through downloadScoreReplay. That call skips it if this replay is
            // already unpacked, and after 5 retries it is dropped.
            if (Time.unscaledTime - request.timestamp > 3) {
                // Retry
                downloadReplayRequests.RemoveAt(i);
                if(request.retries < 5) {
                    Debug.Log("Score retry");
                    downloadScoreReplay(request.score, request.retries + 1);
                }
            } else if (request.finished) {
                downloadReplayRequests.RemoveAt(i);
            } else {
                i++;
            }
        }
    }

    private static int processDownloadRequests() {
        for (int i = 0; i < downloadRequests.Count; ) {
            SteamDownloadRequest request = downloadRequests[i];
            if (request.finished) {
                bool completeInfo = true;
                LeaderboardCollection leaderboards;
                // Daily requests carry the daily id as their prefix, so the key is rebuilt from it
                // alone; the others use id plus prefix, matching LeaderboardsBackend's lookups.
                if (request.leaderboardType == LeaderboardType.Daily) {
					leaderboards = getLeaderboardFromPrefix(request.leaderboardPrefix, "");
                } else {
					leaderboards = getLeaderboardFromPrefix(request.leaderboardId.ToString(), request.leaderboardPrefix);
                }
                Leaderboard leaderboard = leaderboards.leaderboards[request.type];
                leaderboard.responseTimestamp = Time.time;
                // Writes slot j directly, so scoreCount must stay within the 15 preallocated
                // slots; slots from scoreCount on keep earlier contents, and count marks the valid
                // part.
                for (int j = 0; j < request.scoreCount; j++) {
                    SteamScore steamScore = request.downloadedScores[j];
                    CSteamID scoreId = steamScore.id;
                    leaderboard.scores[j].id = scoreId.m_SteamID;
                    leaderboard.scores[j].time = steamScore.time;
                    leaderboard.scores[j].place = steamScore.place;
                    leaderboard.scores[j].replayUGC = steamScore.replayUGC;
                    leaderboard.scores[j].hardcore = steamScore.speedrunHardcore;
                    leaderboard.scores[j].name = SteamFriends.GetFriendPersonaName(scoreId);
                    // A name still being fetched keeps the request queued, so names are rewritten
                    // on later passes; blocked users are not waited for.
                    if (!SteamFriends.HasFriend(scoreId, EFriendFlags.k_EFriendFlagBlocked) && SteamFriends.RequestUserInformation(scoreId, true)) {
                        completeInfo = false;
                    }
                }
                leaderboard.count = request.scoreCount;
                if (completeInfo) {
                    downloadRequests.RemoveAt(i);
                } else {
                    i++;
                }
            } else {
                i++;
            }
        }

        return downloadRequests.Count;
    }

    public static bool isScoreCurrentUser(Score score) {
        if(!SteamManager.Initialized) {
            return false;
        }
        return score.id == SteamUser.GetSteamID().m_SteamID;
    }

    public static bool areScoresFromSamePlayer(Score scoreA, Score scoreB) {
        return scoreA.id == scoreB.id;
    }

    public static void downloadScore(ulong leaderboardId, string leaderboardPrefix, LeaderboardType leaderboardType) {
		downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL, leaderboardType));
		downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND, leaderboardType));
		downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS, leaderboardType));
    }

    public static void downloadScoreWorkshop(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix) {
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardRev, leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL, LeaderboardType.Regular));
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardRev, leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND, LeaderboardType.Regular));
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardRev, leaderboardPrefix, LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS, LeaderboardType.Regular));
    }

    public static void uploadScore(ulong leaderboardId, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay, LeaderboardType leaderboardType) {
        // Scores under 600 ms are dropped unless the prefix starts with "endless": a 450 ms level
        // time is never queued, while a 450 ms endless score is.
        if(!leaderboardPrefix.StartsWith(LeaderboardsBackend.LEADERBOARD_TYPE_ENDLESS) && scoreMilliseconds < 600) {
            return;
        }
        uploadRequests.Add(new SteamUploadRequest(new UploadRequestData(leaderboardId, leaderboardPrefix, scoreMilliseconds, data, replay, leaderboardType), 0));
    }

    public static void uploadScoreWorkshop(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay) {
        uploadRequests.Add(new SteamUploadRequest(new UploadRequestData(leaderboardId, leaderboardRev, leaderboardPrefix, scoreMilliseconds, data, replay, LeaderboardType.Regular), 0));
    }

    /// <summary>
    /// Skips the call when that replay UGC is already being fetched, then queues only if no replay
    /// is stored or the stored one came from a different handle.
    /// </summary>
    public static void downloadScoreReplay(Score score, int retries = 0) {
        foreach (DownloadReplayRequest request in downloadReplayRequests) {
            if(request.score.replayUGC == score.replayUGC) {
                return;
            }
        }
        Debug.Log("Score Request");
        if (score.replaySessionUGC == ulong.MaxValue || score.replaySessionUGC != score.replayUGC) {
            downloadReplayRequests.Add(new DownloadReplayRequest(score, retries));
        }
    }
}

/// <summary>
/// Starts its Steam download in the constructor, so creating one is enough; finished tells update()
/// it can drop the request.
/// </summary>
public class DownloadReplayRequest {
    public bool finished = false;
    public Score score;
    public float timestamp;
    public int retries;
    public DownloadReplayRequest(Score score, int retries){
        this.score = score;
        timestamp = Time.unscaledTime;
        this.retries = retries;

        UGCHandle_t handle = new UGCHandle_t(score.replayUGC);

        // replayUGC defaults to ulong.MaxValue, which is Steamworks' invalid UGC handle, so scores
        // without a replay finish at once with no Steam call.
        if (handle != UGCHandle_t.Invalid) {
            SteamAPICall_t call = SteamRemoteStorage.UGCDownload(handle, 0);
            CallResult<RemoteStorageDownloadUGCResult_t>.Create(replayDownloaded).Set(call);
        } else {
            Debug.Log("Score doesn't have replay attached.");
            finished = true;
        }
    }

    /// <summary>
    /// A call failure leaves the Score untouched, and a non-OK result clears replaySessionUGC so
    /// that a later request fetches again; either way finished is set.
    /// </summary>
    private void replayDownloaded(RemoteStorageDownloadUGCResult_t callback, bool failure) {
        if (failure) {
            Debug.Log("Failed download replay");
        } else {
            Debug.Log(callback.m_eResult);
            if (callback.m_eResult == EResult.k_EResultOK) {
                // The buffer is sized to the reported file size, and the whole file is read in one
                // call before unpacking.
                byte[] data = new byte[callback.m_nSizeInBytes];
				SteamRemoteStorage.UGCRead(callback.m_hFile, data, (int)callback.m_nSizeInBytes, 0, EUGCReadAction.k_EUGCRead_ContinueReadingUntilFinished);
                score.replaySession = Replay.unpackReplay(data);
                // Recording the source handle lets downloadScoreReplay skip this score next time.
                score.replaySessionUGC = score.replayUGC;
            } else {
                score.replaySessionUGC = ulong.MaxValue;
            }
        }

        finished = true;
    }
}
