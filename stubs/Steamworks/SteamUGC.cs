// Stand-in for Steamworks.NET's SteamUGC: workshop items kept in memory; an item's files stay in the content folder it was submitted from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Steamworks
{
	public static class SteamUGC
	{
		private sealed class Item
		{
			public PublishedFileId_t Id;
			public CSteamID Owner;
			public string Title = "";
			public string Description = "";
			public string Content;
			public string Preview;
			public readonly List<AppId_t> Dependencies = new List<AppId_t>();
			public uint Updated;
			public bool Submitted;
		}

		private sealed class Update
		{
			public PublishedFileId_t Item;
			public string Title;
			public string Description;
			public string Content;
			public string Preview;
		}

		private sealed class Query
		{
			public PublishedFileId_t[] Ids;
			public SteamUGCDetails_t[] Results;
			public string[] Previews;
		}

		private static readonly Dictionary<ulong, Item> items = new Dictionary<ulong, Item>();
		private static readonly List<ulong> subscribed = new List<ulong>();
		private static readonly HashSet<ulong> downloaded = new HashSet<ulong>();
		private static readonly Dictionary<ulong, bool> votes = new Dictionary<ulong, bool>();
		private static readonly Dictionary<ulong, Update> updates = new Dictionary<ulong, Update>();
		private static readonly Dictionary<ulong, Query> queries = new Dictionary<ulong, Query>();
		private static ulong lastItem = 1000000000ul;
		private static ulong lastUpdate;
		private static ulong lastQuery;
		private static uint lastTime;

		internal static void Reset()
		{
			items.Clear();
			subscribed.Clear();
			downloaded.Clear();
			votes.Clear();
			updates.Clear();
			queries.Clear();
		}

		// Seconds since 1970 as Steam gives them, each stamp later than the one before.
		private static uint Stamp()
		{
			lastTime = Math.Max((uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), lastTime + 1);
			return lastTime;
		}

		private static bool Installed(Item item)
		{
			return item.Content != null && (subscribed.Contains(item.Id.m_PublishedFileId) || downloaded.Contains(item.Id.m_PublishedFileId));
		}

		private static int VoteScore(Item item)
		{
			return votes.TryGetValue(item.Id.m_PublishedFileId, out bool up) ? (up ? 1 : -1) : 0;
		}

		/// <summary>
		/// The app id and file type are ignored and creation always succeeds; Steam may also report
		/// that the legal agreement must be accepted, which stays false here.
		/// </summary>
		public static SteamAPICall_t CreateItem(AppId_t nConsumerAppId, EWorkshopFileType eFileType)
		{
			Item item = new Item { Id = new PublishedFileId_t(++lastItem), Owner = SteamUser.User };
			item.Updated = Stamp();
			items[item.Id.m_PublishedFileId] = item;
			return SteamStandIn.Post(new CreateItemResult_t { m_eResult = EResult.k_EResultOK, m_nPublishedFileId = item.Id });
		}

		public static UGCUpdateHandle_t StartItemUpdate(AppId_t nConsumerAppId, PublishedFileId_t nPublishedFileID)
		{
			UGCUpdateHandle_t handle = new UGCUpdateHandle_t(++lastUpdate);
			updates[handle.m_UGCUpdateHandle] = new Update { Item = nPublishedFileID };
			return handle;
		}

		private static bool Change(UGCUpdateHandle_t handle, Action<Update> change)
		{
			if (!updates.TryGetValue(handle.m_UGCUpdateHandle, out Update update))
				return false;
			change(update);
			return true;
		}

		public static bool SetItemTitle(UGCUpdateHandle_t handle, string pchTitle)
		{
			return Change(handle, u => u.Title = pchTitle ?? "");
		}

		public static bool SetItemDescription(UGCUpdateHandle_t handle, string pchDescription)
		{
			return Change(handle, u => u.Description = pchDescription ?? "");
		}

		public static bool SetItemContent(UGCUpdateHandle_t handle, string pszContentFolder)
		{
			return Change(handle, u => u.Content = pszContentFolder);
		}

		public static bool SetItemPreview(UGCUpdateHandle_t handle, string pszPreviewFile)
		{
			return Change(handle, u => u.Preview = pszPreviewFile);
		}

		/// <summary>
		/// The visibility is ignored and only the handle is checked, so queries here return any
		/// item by its id whatever visibility was asked for.
		/// </summary>
		public static bool SetItemVisibility(UGCUpdateHandle_t handle, ERemoteStoragePublishedFileVisibility eVisibility)
		{
			return updates.ContainsKey(handle.m_UGCUpdateHandle);
		}

		// As Steam: k_EResultFileNotFound when the item is gone or the content folder or preview file can't be read.
		// The publisher's item counts as subscribed from its first submit with content.
		public static SteamAPICall_t SubmitItemUpdate(UGCUpdateHandle_t handle, string pchChangeNote)
		{
			SubmitItemUpdateResult_t result = new SubmitItemUpdateResult_t { m_eResult = EResult.k_EResultInvalidParam };
			Item item = null;
			if (updates.Remove(handle.m_UGCUpdateHandle, out Update update))
			{
				result.m_nPublishedFileId = update.Item;
				if (!items.TryGetValue(update.Item.m_PublishedFileId, out item)
					|| (update.Content != null && !Directory.Exists(update.Content))
					|| (update.Preview != null && !File.Exists(update.Preview)))
				{
					item = null;
					result.m_eResult = EResult.k_EResultFileNotFound;
				}
				else
				{
					result.m_eResult = EResult.k_EResultOK;
				}
			}
			SteamAPICall_t call = SteamStandIn.Post(result);
			if (item != null)
			{
				item.Title = update.Title ?? item.Title;
				item.Description = update.Description ?? item.Description;
				item.Content = update.Content ?? item.Content;
				item.Preview = update.Preview ?? item.Preview;
				item.Updated = Stamp();
				bool first = !item.Submitted;
				item.Submitted = true;
				if (subscribed.Contains(item.Id.m_PublishedFileId))
				{
					SteamStandIn.Broadcast(new RemoteStoragePublishedFileUpdated_t { m_nPublishedFileId = item.Id });
				}
				else if (first && item.Owner == SteamUser.User && item.Content != null)
				{
					subscribed.Add(item.Id.m_PublishedFileId);
					SteamStandIn.Broadcast(new RemoteStoragePublishedFileSubscribed_t { m_nPublishedFileId = item.Id });
				}
			}
			return call;
		}

		public static SteamAPICall_t AddAppDependency(PublishedFileId_t nPublishedFileID, AppId_t nAppID)
		{
			AddAppDependencyResult_t result = new AddAppDependencyResult_t { m_eResult = EResult.k_EResultFileNotFound, m_nPublishedFileId = nPublishedFileID };
			if (items.TryGetValue(nPublishedFileID.m_PublishedFileId, out Item item))
			{
				if (!item.Dependencies.Contains(nAppID))
					item.Dependencies.Add(nAppID);
				result.m_eResult = EResult.k_EResultOK;
			}
			return SteamStandIn.Post(result);
		}

		public static SteamAPICall_t RemoveAppDependency(PublishedFileId_t nPublishedFileID, AppId_t nAppID)
		{
			RemoveAppDependencyResult_t result = new RemoveAppDependencyResult_t { m_eResult = EResult.k_EResultFileNotFound, m_nPublishedFileId = nPublishedFileID };
			if (items.TryGetValue(nPublishedFileID.m_PublishedFileId, out Item item))
			{
				item.Dependencies.Remove(nAppID);
				result.m_eResult = EResult.k_EResultOK;
			}
			return SteamStandIn.Post(result);
		}

		public static SteamAPICall_t GetAppDependencies(PublishedFileId_t nPublishedFileID)
		{
			GetAppDependenciesResult_t result = new GetAppDependenciesResult_t { m_eResult = EResult.k_EResultFileNotFound, m_nPublishedFileId = nPublishedFileID, m_rgAppIDs = new AppId_t[32] };
			if (items.TryGetValue(nPublishedFileID.m_PublishedFileId, out Item item))
			{
				result.m_eResult = EResult.k_EResultOK;
				result.m_nTotalNumAppDependencies = (uint)item.Dependencies.Count;
				result.m_nNumAppDependencies = (uint)Math.Min(item.Dependencies.Count, result.m_rgAppIDs.Length);
				item.Dependencies.CopyTo(0, result.m_rgAppIDs, 0, (int)result.m_nNumAppDependencies);
			}
			return SteamStandIn.Post(result);
		}

		public static SteamAPICall_t UnsubscribeItem(PublishedFileId_t nPublishedFileID)
		{
			RemoteStorageUnsubscribePublishedFileResult_t result = new RemoteStorageUnsubscribePublishedFileResult_t { m_eResult = EResult.k_EResultFileNotFound, m_nPublishedFileId = nPublishedFileID };
			bool removed = false;
			if (items.ContainsKey(nPublishedFileID.m_PublishedFileId))
			{
				result.m_eResult = EResult.k_EResultOK;
				removed = subscribed.Remove(nPublishedFileID.m_PublishedFileId);
				downloaded.Remove(nPublishedFileID.m_PublishedFileId);
			}
			SteamAPICall_t call = SteamStandIn.Post(result);
			if (removed)
				SteamStandIn.Broadcast(new RemoteStoragePublishedFileUnsubscribed_t { m_nPublishedFileId = nPublishedFileID });
			return call;
		}

		public static uint GetNumSubscribedItems()
		{
			return (uint)subscribed.Count;
		}

		public static uint GetSubscribedItems(PublishedFileId_t[] pvecPublishedFileID, uint cMaxEntries)
		{
			if (pvecPublishedFileID == null)
				return 0;
			int count = (int)Math.Min(Math.Min(cMaxEntries, (uint)pvecPublishedFileID.Length), (uint)subscribed.Count);
			for (int i = 0; i < count; i++)
				pvecPublishedFileID[i] = new PublishedFileId_t(subscribed[i]);
			return (uint)count;
		}

		/// <summary>
		/// Only Subscribed and Installed are ever set; Steam's NeedsUpdate, Downloading and
		/// DownloadPending flags never appear here.
		/// </summary>
		public static uint GetItemState(PublishedFileId_t nPublishedFileID)
		{
			if (!items.TryGetValue(nPublishedFileID.m_PublishedFileId, out Item item))
				return (uint)EItemState.k_EItemStateNone;
			EItemState state = EItemState.k_EItemStateNone;
			if (subscribed.Contains(nPublishedFileID.m_PublishedFileId))
				state |= EItemState.k_EItemStateSubscribed;
			if (Installed(item))
				state |= EItemState.k_EItemStateInstalled;
			return (uint)state;
		}

		/// <summary>
		/// cchFolderSize is ignored, so the whole path is given, where Steam writes the folder only
		/// up to that many characters.
		/// </summary>
		public static bool GetItemInstallInfo(PublishedFileId_t nPublishedFileID, out ulong punSizeOnDisk, out string pchFolder, uint cchFolderSize, out uint punTimeStamp)
		{
			punSizeOnDisk = 0;
			pchFolder = "";
			punTimeStamp = 0;
			if (!items.TryGetValue(nPublishedFileID.m_PublishedFileId, out Item item) || !Installed(item))
				return false;
			pchFolder = item.Content;
			punTimeStamp = item.Updated;
			if (Directory.Exists(item.Content))
			{
				foreach (string file in Directory.EnumerateFiles(item.Content, "*", SearchOption.AllDirectories))
					punSizeOnDisk += (ulong)new FileInfo(file).Length;
			}
			return true;
		}

		/// <summary>
		/// Steam also posts a DownloadItemResult_t once the download ends; here only
		/// ItemInstalled_t is broadcast.
		/// </summary>
		public static bool DownloadItem(PublishedFileId_t nPublishedFileID, bool bHighPriority)
		{
			if (!items.TryGetValue(nPublishedFileID.m_PublishedFileId, out Item item) || item.Content == null)
				return false;
			downloaded.Add(nPublishedFileID.m_PublishedFileId);
			SteamStandIn.Broadcast(new ItemInstalled_t { m_nPublishedFileId = nPublishedFileID });
			return true;
		}

		public static SteamAPICall_t SetUserItemVote(PublishedFileId_t nPublishedFileID, bool bVoteUp)
		{
			// The game reads no result of a vote.
			if (items.ContainsKey(nPublishedFileID.m_PublishedFileId))
				votes[nPublishedFileID.m_PublishedFileId] = bVoteUp;
			// Steam returns a call for a SetUserItemVoteResult_t; here nothing is posted and the
			// call is invalid.
			return SteamAPICall_t.Invalid;
		}

		public static SteamAPICall_t GetUserItemVote(PublishedFileId_t nPublishedFileID)
		{
			GetUserItemVoteResult_t result = new GetUserItemVoteResult_t { m_eResult = EResult.k_EResultFileNotFound, m_nPublishedFileId = nPublishedFileID };
			if (items.ContainsKey(nPublishedFileID.m_PublishedFileId))
			{
				result.m_eResult = EResult.k_EResultOK;
				if (votes.TryGetValue(nPublishedFileID.m_PublishedFileId, out bool up))
				{
					result.m_bVotedUp = up;
					result.m_bVotedDown = !up;
				}
			}
			return SteamStandIn.Post(result);
		}

		private static UGCQueryHandle_t NewQuery(IEnumerable<PublishedFileId_t> ids)
		{
			UGCQueryHandle_t handle = new UGCQueryHandle_t(++lastQuery);
			queries[handle.m_UGCQueryHandle] = new Query { Ids = ids.ToArray() };
			return handle;
		}

		public static UGCQueryHandle_t CreateQueryUGCDetailsRequest(PublishedFileId_t[] pvecPublishedFileID, uint unNumPublishedFileIDs)
		{
			PublishedFileId_t[] ids = pvecPublishedFileID == null ? new PublishedFileId_t[0] : pvecPublishedFileID.Take((int)Math.Min(unNumPublishedFileIDs, (uint)pvecPublishedFileID.Length)).ToArray();
			return NewQuery(ids);
		}

		public static bool SetReturnMetadata(UGCQueryHandle_t handle, bool bReturnMetadata)
		{
			return queries.ContainsKey(handle.m_UGCQueryHandle);
		}

		public static SteamAPICall_t SendQueryUGCRequest(UGCQueryHandle_t handle)
		{
			if (!queries.TryGetValue(handle.m_UGCQueryHandle, out Query query))
				return SteamAPICall_t.Invalid;
			query.Results = new SteamUGCDetails_t[query.Ids.Length];
			query.Previews = new string[query.Ids.Length];
			for (int i = 0; i < query.Ids.Length; i++)
			{
				PublishedFileId_t id = query.Ids[i];
				SteamUGCDetails_t details = new SteamUGCDetails_t { m_nPublishedFileId = id, m_eResult = EResult.k_EResultFileNotFound, m_rgchTitle = "", m_rgchDescription = "" };
				if (items.TryGetValue(id.m_PublishedFileId, out Item item))
				{
					int vote = VoteScore(item);
					details.m_eResult = EResult.k_EResultOK;
					details.m_rgchTitle = item.Title;
					details.m_rgchDescription = item.Description;
					details.m_ulSteamIDOwner = item.Owner.m_SteamID;
					details.m_rtimeUpdated = item.Updated;
					// Only the user's own vote counts here, so each tally is 0 or 1, where Steam
					// totals all users' votes.
					details.m_unVotesUp = vote > 0 ? 1u : 0u;
					details.m_unVotesDown = vote < 0 ? 1u : 0u;
					query.Previews[i] = item.Preview;
				}
				query.Results[i] = details;
			}
			return SteamStandIn.Post(new SteamUGCQueryCompleted_t { m_handle = handle, m_eResult = EResult.k_EResultOK, m_unNumResultsReturned = (uint)query.Ids.Length });
		}

		public static bool GetQueryUGCResult(UGCQueryHandle_t handle, uint index, out SteamUGCDetails_t pDetails)
		{
			pDetails = default;
			if (!queries.TryGetValue(handle.m_UGCQueryHandle, out Query query) || query.Results == null || index >= query.Results.Length)
				return false;
			pDetails = query.Results[index];
			return true;
		}

		public static bool GetQueryUGCPreviewURL(UGCQueryHandle_t handle, uint index, out string pchURL, uint cchURLSize)
		{
			pchURL = "";
			if (!queries.TryGetValue(handle.m_UGCQueryHandle, out Query query) || query.Previews == null || index >= query.Previews.Length || query.Previews[index] == null)
				return false;
			// Steam gives a web address of the uploaded preview; here it is a file URI of the
			// local preview, a relative path being resolved from the current directory, and
			// cchURLSize is ignored.
			pchURL = new Uri(Path.GetFullPath(query.Previews[index])).AbsoluteUri;
			return true;
		}
	}
}
