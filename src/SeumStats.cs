/// <summary>
/// Play counters of the level being played, kept in its LevelData in the save.
/// </summary>
public static class SeumStats
{
	/// <summary>
	/// Endless mode plays in slot 499, so its deaths feed the Endless66 check as well.
	/// </summary>
	public static void increaseDeaths()
	{
		Game.getCurrentLevelData().timesDied++;
		SeumSteam.increaseStat(SeumSteam.STAT_DEATHS);
	}

	public static void increaseTries()
	{
		Game.getCurrentLevelData().timesStarted++;
		SeumSteam.increaseStat(SeumSteam.STAT_TRIES);
		SeumSteam.increaseStat(SeumSteam.STAT_GLOBAL_TRIES);
	}

	public static void increaseRestarts()
	{
		Game.getCurrentLevelData().timesReset++;
		SeumSteam.increaseStat(SeumSteam.STAT_RESTARTS);
	}

	/// <summary>
	/// Local count only: every caller adds SeumSteam.STAT_FINISHES itself right after.
	/// </summary>
	public static void increaseFinish()
	{
		Game.getCurrentLevelData().timesFinished++;
	}
}
