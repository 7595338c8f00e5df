/// <summary>
/// Daily scores are kept apart from regular ones.
/// </summary>
public enum LeaderboardType { Regular, Daily }
