/// <summary>
/// Daily scores are kept apart from regular ones. Speedrun scores are submitted as regular ones, so
/// Speedrun names the same value.
/// </summary>
public enum LeaderboardType { Regular, Speedrun = Regular, Daily }
