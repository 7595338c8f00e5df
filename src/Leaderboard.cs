/*
 * Serializable data holders for leaderboards: one Score per entry, up to 15 per Leaderboard, and
 * three Leaderboards per collection, one for each board index.
 */
using System;

[System.Serializable]
public class Score {
    public string name = "";
    public int time = -1;
    public int place = -1;
    public ulong id;
    public ulong replayUGC = ulong.MaxValue;
    public const ulong invalidReplayUGC = ulong.MaxValue;
    /// <summary>
    /// Handle of the replay currently unpacked into replaySession; ulong.MaxValue means none is
    /// stored.
    /// </summary>
    public ulong replaySessionUGC = ulong.MaxValue;
    public Replay.ReplaySession replaySession;
    public bool hardcore;
}

[System.Serializable]
public class Leaderboard {
    public const int MAX_SCORES = 15;
    public int count;
    public Score[] scores = new Score[MAX_SCORES];
    public int bestPlacementSoFar = -1;
    public int bestPlacementSoFarLast = -1;
    public float requestTimestamp = -1f;
    public float responseTimestamp = -1f;
}

[System.Serializable]
public class LeaderboardCollection {
    public Leaderboard[] leaderboards = new Leaderboard[]{new Leaderboard(), new Leaderboard(), new Leaderboard()};
}
