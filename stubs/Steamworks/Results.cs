// Stand-in for Steamworks.NET's call results and callback structs: plain fields the stand-in fills.
namespace Steamworks
{
	public struct AddAppDependencyResult_t
	{
		public EResult m_eResult;
		public PublishedFileId_t m_nPublishedFileId;
	}

	public struct RemoveAppDependencyResult_t
	{
		public EResult m_eResult;
		public PublishedFileId_t m_nPublishedFileId;
	}

	public struct GetAppDependenciesResult_t
	{
		public EResult m_eResult;
		public PublishedFileId_t m_nPublishedFileId;
		public AppId_t[] m_rgAppIDs;
		public uint m_nNumAppDependencies;
		public uint m_nTotalNumAppDependencies;
	}

	public struct AvatarImageLoaded_t
	{
		public CSteamID m_steamID;
		public int m_iImage;
	}

	public struct PersonaStateChange_t
	{
		public ulong m_ulSteamID;
	}

	public struct CreateItemResult_t
	{
		public EResult m_eResult;
		public PublishedFileId_t m_nPublishedFileId;
		public bool m_bUserNeedsToAcceptWorkshopLegalAgreement;
	}

	public struct SubmitItemUpdateResult_t
	{
		public EResult m_eResult;
		public bool m_bUserNeedsToAcceptWorkshopLegalAgreement;
		public PublishedFileId_t m_nPublishedFileId;
	}

	public struct GetUserItemVoteResult_t
	{
		public PublishedFileId_t m_nPublishedFileId;
		public EResult m_eResult;
		public bool m_bVotedUp;
		public bool m_bVotedDown;
		public bool m_bVoteSkipped;
	}

	public struct ItemInstalled_t
	{
		public PublishedFileId_t m_nPublishedFileId;
	}

	public struct RemoteStoragePublishedFileSubscribed_t
	{
		public PublishedFileId_t m_nPublishedFileId;
	}

	public struct RemoteStoragePublishedFileUnsubscribed_t
	{
		public PublishedFileId_t m_nPublishedFileId;
	}

	public struct RemoteStoragePublishedFileUpdated_t
	{
		public PublishedFileId_t m_nPublishedFileId;
	}

	public struct RemoteStorageUnsubscribePublishedFileResult_t
	{
		public EResult m_eResult;
		public PublishedFileId_t m_nPublishedFileId;
	}

	/// <summary>
	/// Steam's details struct has many more fields, such as tags, file type, file size, score and
	/// the banned flag; only these are kept here.
	/// </summary>
	public struct SteamUGCDetails_t
	{
		public PublishedFileId_t m_nPublishedFileId;
		public EResult m_eResult;
		public string m_rgchTitle;
		public string m_rgchDescription;
		public ulong m_ulSteamIDOwner;
		public uint m_rtimeUpdated;
		public uint m_unVotesUp;
		public uint m_unVotesDown;
	}

	public struct SteamUGCQueryCompleted_t
	{
		public UGCQueryHandle_t m_handle;
		public EResult m_eResult;
		public uint m_unNumResultsReturned;
	}

	/// <summary>
	/// Steam's LeaderboardEntry_t also has m_cDetails, the number of details the entry holds; it is
	/// absent here.
	/// </summary>
	public struct LeaderboardEntry_t
	{
		public CSteamID m_steamIDUser;
		public int m_nGlobalRank;
		public int m_nScore;
		public UGCHandle_t m_hUGC;
	}

	public struct LeaderboardFindResult_t
	{
		public SteamLeaderboard_t m_hSteamLeaderboard;
		public byte m_bLeaderboardFound;
	}

	public struct LeaderboardScoresDownloaded_t
	{
		public SteamLeaderboard_t m_hSteamLeaderboard;
		public SteamLeaderboardEntries_t m_hSteamLeaderboardEntries;
		public int m_cEntryCount;
	}

	public struct LeaderboardScoreUploaded_t
	{
		public byte m_bSuccess;
		public SteamLeaderboard_t m_hSteamLeaderboard;
		public int m_nScore;
		public byte m_bScoreChanged;
	}

	public struct LeaderboardUGCSet_t
	{
		public EResult m_eResult;
		public SteamLeaderboard_t m_hSteamLeaderboard;
	}

	public struct RemoteStorageFileShareResult_t
	{
		public EResult m_eResult;
		public UGCHandle_t m_hFile;
	}

	public struct RemoteStorageDownloadUGCResult_t
	{
		public EResult m_eResult;
		public UGCHandle_t m_hFile;
		public int m_nSizeInBytes;
		public ulong m_ulSteamIDOwner;
	}
}
