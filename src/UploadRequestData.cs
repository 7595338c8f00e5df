/// <summary>
/// Holds one queued score upload: target board id and prefix, time in milliseconds, optional data
/// and replay payloads, and board type. The shorter constructor sets leaderboardRev to 0 for
/// regular boards, and the longer one carries a workshop revision. Being a struct, it is copied by
/// value, though both byte arrays remain shared references.
/// </summary>
public struct UploadRequestData {
    public ulong leaderboardId;
    public ulong leaderboardRev;
    public string leaderboardPrefix;
    public int scoreMilliseconds;
    public byte[] data, replay;
    public LeaderboardType leaderboardType;
    public UploadRequestData(ulong leaderboardId, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay, LeaderboardType leaderboardType) {
        this.leaderboardId = leaderboardId;
        this.leaderboardRev = 0;
        this.leaderboardPrefix = leaderboardPrefix;
        this.scoreMilliseconds = scoreMilliseconds;
        this.data = data;
        this.replay = replay;
        this.leaderboardType = leaderboardType;
    }
    public UploadRequestData(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay, LeaderboardType leaderboardType) {
        this.leaderboardId = leaderboardId;
        this.leaderboardRev = leaderboardRev;
        this.leaderboardPrefix = leaderboardPrefix;
        this.scoreMilliseconds = scoreMilliseconds;
        this.data = data;
        this.replay = replay;
        this.leaderboardType = leaderboardType;
    }
}
