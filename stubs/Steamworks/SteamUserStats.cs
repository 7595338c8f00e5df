// Stand-in for Steamworks.NET's SteamUserStats: leaderboards, stats and achievements kept in memory for the one user.
using System;
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamUserStats
	{
		private sealed class Board
		{
			public SteamLeaderboard_t Handle;
			public ELeaderboardSortMethod Sort;
			public readonly List<Entry> Entries = new List<Entry>();
		}

		private sealed class Entry
		{
			public CSteamID User;
			public int Score;
			public int[] Details;
			public UGCHandle_t Ugc = UGCHandle_t.Invalid;
			public ulong Order;
			public int Rank;
		}

		private static readonly Dictionary<string, Board> boardsByName = new Dictionary<string, Board>();
		private static readonly Dictionary<ulong, Board> boards = new Dictionary<ulong, Board>();
		private static readonly Dictionary<ulong, Entry[]> downloads = new Dictionary<ulong, Entry[]>();
		private static readonly Dictionary<string, object> stats = new Dictionary<string, object>();
		private static readonly HashSet<string> achievements = new HashSet<string>();
		private static ulong lastBoard;
		private static ulong lastDownload;
		private static ulong lastOrder;

		internal static void Reset()
		{
			boardsByName.Clear();
			boards.Clear();
			downloads.Clear();
			stats.Clear();
			achievements.Clear();
		}

		public static SteamAPICall_t FindLeaderboard(string pchLeaderboardName)
		{
			LeaderboardFindResult_t result = new LeaderboardFindResult_t();
			if (pchLeaderboardName != null && boardsByName.TryGetValue(pchLeaderboardName, out Board board))
			{
				result.m_hSteamLeaderboard = board.Handle;
				result.m_bLeaderboardFound = 1;
			}
			return SteamStandIn.Post(result);
		}

		public static SteamAPICall_t FindOrCreateLeaderboard(string pchLeaderboardName, ELeaderboardSortMethod eLeaderboardSortMethod, ELeaderboardDisplayType eLeaderboardDisplayType)
		{
			LeaderboardFindResult_t result = new LeaderboardFindResult_t();
			if (!string.IsNullOrEmpty(pchLeaderboardName))
			{
				result.m_hSteamLeaderboard = BoardNamed(pchLeaderboardName, eLeaderboardSortMethod).Handle;
				result.m_bLeaderboardFound = 1;
			}
			return SteamStandIn.Post(result);
		}

		private static Board BoardNamed(string name, ELeaderboardSortMethod sort)
		{
			if (!boardsByName.TryGetValue(name, out Board board))
			{
				board = new Board { Handle = new SteamLeaderboard_t(++lastBoard), Sort = sort };
				boardsByName[name] = board;
				boards[board.Handle.m_SteamLeaderboard] = board;
			}
			return board;
		}

		public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount)
		{
			return SteamStandIn.Post(Upload(SteamUser.User, hSteamLeaderboard, eLeaderboardUploadScoreMethod, nScore, pScoreDetails, cScoreDetailsCount));
		}

		// SteamStandIn.UploadScoreAs: another user's KeepBest upload to the named board, which is created
		// lowest-time-first in milliseconds if nobody has found it yet.
		internal static void UploadAs(CSteamID user, string pchLeaderboardName, int nScore)
		{
			Board board = BoardNamed(pchLeaderboardName, ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending);
			Upload(user, board.Handle, ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, nScore, null, 0);
		}

		private static LeaderboardScoreUploaded_t Upload(CSteamID user, SteamLeaderboard_t hSteamLeaderboard, ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount)
		{
			LeaderboardScoreUploaded_t result = new LeaderboardScoreUploaded_t { m_hSteamLeaderboard = hSteamLeaderboard, m_nScore = nScore };
			if (boards.TryGetValue(hSteamLeaderboard.m_SteamLeaderboard, out Board board))
			{
				result.m_bSuccess = 1;
				Entry entry = board.Entries.Find(e => e.User == user);
				bool keepBest = eLeaderboardUploadScoreMethod == ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest;
				if (entry == null || !keepBest || Better(board.Sort, nScore, entry.Score))
				{
					bool changed = entry == null || entry.Score != nScore;
					if (entry == null)
					{
						entry = new Entry { User = user };
						board.Entries.Add(entry);
					}
					// Steam keeps at most 64 detail values per entry; no cap is applied here.
					int count = pScoreDetails == null ? 0 : Math.Clamp(cScoreDetailsCount, 0, pScoreDetails.Length);
					entry.Details = new int[count];
					if (count > 0)
						Array.Copy(pScoreDetails, entry.Details, count);
					if (changed)
					{
						entry.Score = nScore;
						entry.Order = ++lastOrder;
						Sort(board);
					}
					result.m_bScoreChanged = (byte)(changed ? 1 : 0);
				}
			}
			return result;
		}

		private static bool Better(ELeaderboardSortMethod sort, int score, int than)
		{
			return sort == ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending ? score < than : score > than;
		}

		private static void Sort(Board board)
		{
			board.Entries.Sort((a, b) =>
			{
				if (a.Score != b.Score)
					return Better(board.Sort, a.Score, b.Score) ? -1 : 1;
				return a.Order.CompareTo(b.Order);
			});
		}

		public static SteamAPICall_t AttachLeaderboardUGC(SteamLeaderboard_t hSteamLeaderboard, UGCHandle_t hUGC)
		{
			LeaderboardUGCSet_t result = new LeaderboardUGCSet_t { m_hSteamLeaderboard = hSteamLeaderboard, m_eResult = EResult.k_EResultFail };
			Entry entry = boards.TryGetValue(hSteamLeaderboard.m_SteamLeaderboard, out Board board) ? board.Entries.Find(e => e.User == SteamUser.User) : null;
			if (entry != null)
			{
				entry.Ugc = hUGC;
				result.m_eResult = EResult.k_EResultOK;
			}
			return SteamStandIn.Post(result);
		}

		// Global: ranks nRangeStart..nRangeEnd (1-based). Around user: offsets from the user's rank; none
		// when the user has no entry. Friends: the user alone, there being no friends.
		public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardDataRequest eLeaderboardDataRequest, int nRangeStart, int nRangeEnd)
		{
			List<Entry> chosen = new List<Entry>();
			if (boards.TryGetValue(hSteamLeaderboard.m_SteamLeaderboard, out Board board))
			{
				int userRank = board.Entries.FindIndex(e => e.User == SteamUser.User) + 1;
				int first = 0;
				int last = -1;
				switch (eLeaderboardDataRequest)
				{
					case ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal:
						first = nRangeStart;
						last = nRangeEnd;
						break;
					case ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser:
						if (userRank > 0)
						{
							first = userRank + nRangeStart;
							last = userRank + nRangeEnd;
						}
						break;
					case ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends:
						first = last = userRank;
						break;
				}
				first = Math.Max(first, 1);
				last = Math.Min(last, board.Entries.Count);
				for (int rank = first; rank <= last; rank++)
					chosen.Add(board.Entries[rank - 1]);
			}
			Entry[] snapshot = new Entry[chosen.Count];
			for (int i = 0; i < chosen.Count; i++)
			{
				Entry e = chosen[i];
				snapshot[i] = new Entry { User = e.User, Score = e.Score, Details = (int[])e.Details.Clone(), Ugc = e.Ugc, Rank = board.Entries.IndexOf(e) + 1 };
			}
			SteamLeaderboardEntries_t handle = new SteamLeaderboardEntries_t(++lastDownload);
			downloads[handle.m_SteamLeaderboardEntries] = snapshot;
			return SteamStandIn.Post(new LeaderboardScoresDownloaded_t { m_hSteamLeaderboard = hSteamLeaderboard, m_hSteamLeaderboardEntries = handle, m_cEntryCount = snapshot.Length });
		}

		public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t hSteamLeaderboardEntries, int index, out LeaderboardEntry_t pLeaderboardEntry, int[] pDetails, int cDetailsMax)
		{
			pLeaderboardEntry = new LeaderboardEntry_t { m_hUGC = UGCHandle_t.Invalid };
			if (!downloads.TryGetValue(hSteamLeaderboardEntries.m_SteamLeaderboardEntries, out Entry[] entries) || index < 0 || index >= entries.Length)
				return false;
			Entry entry = entries[index];
			pLeaderboardEntry.m_steamIDUser = entry.User;
			pLeaderboardEntry.m_nGlobalRank = entry.Rank;
			pLeaderboardEntry.m_nScore = entry.Score;
			pLeaderboardEntry.m_hUGC = entry.Ugc;
			if (pDetails != null)
				Array.Copy(entry.Details, pDetails, Math.Max(0, Math.Min(entry.Details.Length, Math.Min(cDetailsMax, pDetails.Length))));
			return true;
		}

		/// <summary>
		/// Steam answers with a UserStatsReceived_t callback; nothing is posted here.
		/// </summary>
		public static bool RequestCurrentStats()
		{
			return true;
		}

		/// <summary>
		/// Steam uploads the changes and posts UserStatsStored_t; here stats live only in memory
		/// and nothing is posted.
		/// </summary>
		public static bool StoreStats()
		{
			return true;
		}

		/// <summary>
		/// Steam fails for a stat not defined for the game; here an unknown name gives true with 0,
		/// as the float overload gives 0f, and only a stat stored with the other type gives false.
		/// </summary>
		public static bool GetStat(string pchName, out int pData)
		{
			pData = 0;
			if (pchName == null)
				return false;
			if (!stats.TryGetValue(pchName, out object value))
				return true;
			if (value is int i)
			{
				pData = i;
				return true;
			}
			return false;
		}

		public static bool GetStat(string pchName, out float pData)
		{
			pData = 0f;
			if (pchName == null)
				return false;
			if (!stats.TryGetValue(pchName, out object value))
				return true;
			if (value is float f)
			{
				pData = f;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Steam rejects names not defined for the game; here the first SetStat of a name creates
		/// it and fixes its type, so a later float SetStat of that name fails.
		/// </summary>
		public static bool SetStat(string pchName, int nData)
		{
			if (pchName == null || (stats.TryGetValue(pchName, out object value) && !(value is int)))
				return false;
			stats[pchName] = nData;
			return true;
		}

		public static bool SetStat(string pchName, float fData)
		{
			if (pchName == null || (stats.TryGetValue(pchName, out object value) && !(value is float)))
				return false;
			stats[pchName] = fData;
			return true;
		}

		public static bool GetAchievement(string pchName, out bool pbAchieved)
		{
			pbAchieved = pchName != null && achievements.Contains(pchName);
			return pchName != null;
		}

		/// <summary>
		/// Any name is accepted, where Steam fails for an achievement not defined for the game;
		/// GetAchievement likewise reports an unknown name as not achieved and returns true.
		/// </summary>
		public static bool SetAchievement(string pchName)
		{
			if (pchName == null)
				return false;
			achievements.Add(pchName);
			return true;
		}
	}
}
