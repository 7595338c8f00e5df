using System;
using UnityEngine;

/// <summary>
/// Results of past seasons for the Pit of Fame, read from the Resources text asset
/// PitOfInfamyData: per season (in the order of Strings.UI.seasons) three boards, individual
/// levels, speedruns and endless mode. Seasons the data lacks have empty boards.
/// </summary>
public static class PitOfInfamyData
{
	[Serializable]
	public class Season
	{
		public Leaderboard[] boards;
	}

	[Serializable]
	public class Seasons
	{
		public Season[] seasons;
	}

	public const int BOARDS_PER_SEASON = 3;

	static Leaderboard[][] seasons;

	public static Leaderboard[][] leaderboards
	{
		get
		{
			if (seasons == null)
			{
				load();
			}
			int wanted = Strings.UI != null && Strings.UI.seasons != null ? Strings.UI.seasons.Length : 0;
			if (seasons.Length < wanted)
			{
				int loaded = seasons.Length;
				Array.Resize(ref seasons, wanted);
				for (int i = loaded; i < wanted; i++)
				{
					seasons[i] = season(null);
				}
			}
			return seasons;
		}
	}

	static void load()
	{
		TextAsset data = Resources.Load<TextAsset>("PitOfInfamyData");
		Seasons file = data != null ? JsonUtility.FromJson<Seasons>(data.text) : null;
		Season[] read = file != null && file.seasons != null ? file.seasons : new Season[0];
		seasons = new Leaderboard[read.Length][];
		for (int i = 0; i < read.Length; i++)
		{
			seasons[i] = season(read[i]);
		}
	}

	/// <summary>
	/// A board lists exactly its entries; places left out count from 1 in list order.
	/// </summary>
	static Leaderboard[] season(Season read)
	{
		Leaderboard[] boards = new Leaderboard[BOARDS_PER_SEASON];
		for (int i = 0; i < BOARDS_PER_SEASON; i++)
		{
			Leaderboard board = read != null && read.boards != null && i < read.boards.Length && read.boards[i] != null ? read.boards[i] : new Leaderboard();
			board.scores = board.scores != null ? Array.FindAll(board.scores, score => score != null) : new Score[0];
			board.count = board.scores.Length;
			for (int j = 0; j < board.count; j++)
			{
				if (board.scores[j].place <= 0)
				{
					board.scores[j].place = j + 1;
				}
			}
			boards[i] = board;
		}
		return boards;
	}
}
