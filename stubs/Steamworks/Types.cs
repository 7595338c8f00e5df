// Stand-in for Steamworks.NET's handle types and enums: plain values, enums with Steam's numbers.
using System;

namespace Steamworks
{
	/// <summary>
	/// Steamworks.NET's handle structs also implement IComparable and have explicit casts to and
	/// from the raw number. This stub's handle structs only test equality, and a value is wrapped
	/// through the constructor.
	/// </summary>
	public struct AppId_t : IEquatable<AppId_t>
	{
		public static readonly AppId_t Invalid = new AppId_t(0x0);
		public uint m_AppId;
		public AppId_t(uint value) => m_AppId = value;
		public override string ToString() => m_AppId.ToString();
		public override bool Equals(object other) => other is AppId_t o && this == o;
		public bool Equals(AppId_t other) => this == other;
		public override int GetHashCode() => m_AppId.GetHashCode();
		public static bool operator ==(AppId_t x, AppId_t y) => x.m_AppId == y.m_AppId;
		public static bool operator !=(AppId_t x, AppId_t y) => !(x == y);
	}

	/// <summary>
	/// Steamworks.NET's CSteamID also splits the id into account, instance, type and universe, and
	/// has checks such as IsValid. This stub keeps only the raw 64-bit value.
	/// </summary>
	public struct CSteamID : IEquatable<CSteamID>
	{
		public static readonly CSteamID Nil = new CSteamID();
		public ulong m_SteamID;
		public CSteamID(ulong ulSteamID) => m_SteamID = ulSteamID;
		public override string ToString() => m_SteamID.ToString();
		public override bool Equals(object other) => other is CSteamID o && this == o;
		public bool Equals(CSteamID other) => this == other;
		public override int GetHashCode() => m_SteamID.GetHashCode();
		public static bool operator ==(CSteamID x, CSteamID y) => x.m_SteamID == y.m_SteamID;
		public static bool operator !=(CSteamID x, CSteamID y) => !(x == y);
	}

	public struct PublishedFileId_t : IEquatable<PublishedFileId_t>
	{
		public static readonly PublishedFileId_t Invalid = new PublishedFileId_t(0x0);
		public ulong m_PublishedFileId;
		public PublishedFileId_t(ulong value) => m_PublishedFileId = value;
		public override string ToString() => m_PublishedFileId.ToString();
		public override bool Equals(object other) => other is PublishedFileId_t o && this == o;
		public bool Equals(PublishedFileId_t other) => this == other;
		public override int GetHashCode() => m_PublishedFileId.GetHashCode();
		public static bool operator ==(PublishedFileId_t x, PublishedFileId_t y) => x.m_PublishedFileId == y.m_PublishedFileId;
		public static bool operator !=(PublishedFileId_t x, PublishedFileId_t y) => !(x == y);
	}

	public struct SteamAPICall_t : IEquatable<SteamAPICall_t>
	{
		public static readonly SteamAPICall_t Invalid = new SteamAPICall_t(0x0);
		public ulong m_SteamAPICall;
		public SteamAPICall_t(ulong value) => m_SteamAPICall = value;
		public override string ToString() => m_SteamAPICall.ToString();
		public override bool Equals(object other) => other is SteamAPICall_t o && this == o;
		public bool Equals(SteamAPICall_t other) => this == other;
		public override int GetHashCode() => m_SteamAPICall.GetHashCode();
		public static bool operator ==(SteamAPICall_t x, SteamAPICall_t y) => x.m_SteamAPICall == y.m_SteamAPICall;
		public static bool operator !=(SteamAPICall_t x, SteamAPICall_t y) => !(x == y);
	}

	public struct SteamLeaderboard_t : IEquatable<SteamLeaderboard_t>
	{
		public ulong m_SteamLeaderboard;
		public SteamLeaderboard_t(ulong value) => m_SteamLeaderboard = value;
		public override string ToString() => m_SteamLeaderboard.ToString();
		public override bool Equals(object other) => other is SteamLeaderboard_t o && this == o;
		public bool Equals(SteamLeaderboard_t other) => this == other;
		public override int GetHashCode() => m_SteamLeaderboard.GetHashCode();
		public static bool operator ==(SteamLeaderboard_t x, SteamLeaderboard_t y) => x.m_SteamLeaderboard == y.m_SteamLeaderboard;
		public static bool operator !=(SteamLeaderboard_t x, SteamLeaderboard_t y) => !(x == y);
	}

	public struct SteamLeaderboardEntries_t : IEquatable<SteamLeaderboardEntries_t>
	{
		public ulong m_SteamLeaderboardEntries;
		public SteamLeaderboardEntries_t(ulong value) => m_SteamLeaderboardEntries = value;
		public override string ToString() => m_SteamLeaderboardEntries.ToString();
		public override bool Equals(object other) => other is SteamLeaderboardEntries_t o && this == o;
		public bool Equals(SteamLeaderboardEntries_t other) => this == other;
		public override int GetHashCode() => m_SteamLeaderboardEntries.GetHashCode();
		public static bool operator ==(SteamLeaderboardEntries_t x, SteamLeaderboardEntries_t y) => x.m_SteamLeaderboardEntries == y.m_SteamLeaderboardEntries;
		public static bool operator !=(SteamLeaderboardEntries_t x, SteamLeaderboardEntries_t y) => !(x == y);
	}

	public struct UGCHandle_t : IEquatable<UGCHandle_t>
	{
		public static readonly UGCHandle_t Invalid = new UGCHandle_t(0xffffffffffffffff);
		public ulong m_UGCHandle;
		public UGCHandle_t(ulong value) => m_UGCHandle = value;
		public override string ToString() => m_UGCHandle.ToString();
		public override bool Equals(object other) => other is UGCHandle_t o && this == o;
		public bool Equals(UGCHandle_t other) => this == other;
		public override int GetHashCode() => m_UGCHandle.GetHashCode();
		public static bool operator ==(UGCHandle_t x, UGCHandle_t y) => x.m_UGCHandle == y.m_UGCHandle;
		public static bool operator !=(UGCHandle_t x, UGCHandle_t y) => !(x == y);
	}

	public struct UGCQueryHandle_t : IEquatable<UGCQueryHandle_t>
	{
		public static readonly UGCQueryHandle_t Invalid = new UGCQueryHandle_t(0xffffffffffffffff);
		public ulong m_UGCQueryHandle;
		public UGCQueryHandle_t(ulong value) => m_UGCQueryHandle = value;
		public override string ToString() => m_UGCQueryHandle.ToString();
		public override bool Equals(object other) => other is UGCQueryHandle_t o && this == o;
		public bool Equals(UGCQueryHandle_t other) => this == other;
		public override int GetHashCode() => m_UGCQueryHandle.GetHashCode();
		public static bool operator ==(UGCQueryHandle_t x, UGCQueryHandle_t y) => x.m_UGCQueryHandle == y.m_UGCQueryHandle;
		public static bool operator !=(UGCQueryHandle_t x, UGCQueryHandle_t y) => !(x == y);
	}

	public struct UGCUpdateHandle_t : IEquatable<UGCUpdateHandle_t>
	{
		public static readonly UGCUpdateHandle_t Invalid = new UGCUpdateHandle_t(0xffffffffffffffff);
		public ulong m_UGCUpdateHandle;
		public UGCUpdateHandle_t(ulong value) => m_UGCUpdateHandle = value;
		public override string ToString() => m_UGCUpdateHandle.ToString();
		public override bool Equals(object other) => other is UGCUpdateHandle_t o && this == o;
		public bool Equals(UGCUpdateHandle_t other) => this == other;
		public override int GetHashCode() => m_UGCUpdateHandle.GetHashCode();
		public static bool operator ==(UGCUpdateHandle_t x, UGCUpdateHandle_t y) => x.m_UGCUpdateHandle == y.m_UGCUpdateHandle;
		public static bool operator !=(UGCUpdateHandle_t x, UGCUpdateHandle_t y) => !(x == y);
	}

	/// <summary>
	/// Only a few of Steam's result codes are listed here, each with Steam's number. Any other code
	/// cast to this type prints as its bare number.
	/// </summary>
	public enum EResult
	{
		k_EResultNone = 0,
		k_EResultOK = 1,
		k_EResultFail = 2,
		k_EResultInvalidParam = 8,
		k_EResultFileNotFound = 9,
	}

	public enum EActivateGameOverlayToWebPageMode
	{
		k_EActivateGameOverlayToWebPageMode_Default = 0,
	}

	public enum EOverlayToStoreFlag
	{
		k_EOverlayToStoreFlag_None = 0,
	}

	[Flags]
	public enum EFriendFlags
	{
		k_EFriendFlagBlocked = 0x01,
		k_EFriendFlagImmediate = 0x04,
	}

	public enum ELeaderboardDataRequest
	{
		k_ELeaderboardDataRequestGlobal = 0,
		k_ELeaderboardDataRequestGlobalAroundUser = 1,
		k_ELeaderboardDataRequestFriends = 2,
	}

	public enum ELeaderboardDisplayType
	{
		k_ELeaderboardDisplayTypeNumeric = 1,
		k_ELeaderboardDisplayTypeTimeMilliSeconds = 3,
	}

	public enum ELeaderboardSortMethod
	{
		k_ELeaderboardSortMethodAscending = 1,
		k_ELeaderboardSortMethodDescending = 2,
	}

	public enum ELeaderboardUploadScoreMethod
	{
		k_ELeaderboardUploadScoreMethodKeepBest = 1,
	}

	public enum EUGCReadAction
	{
		k_EUGCRead_ContinueReadingUntilFinished = 0,
		k_EUGCRead_Close = 2,
	}

	/// <summary>
	/// Steam also defines a legacy-item bit (2) and downloading bits above 8. Only these four
	/// values exist in this stub.
	/// </summary>
	[Flags]
	public enum EItemState
	{
		k_EItemStateNone = 0,
		k_EItemStateSubscribed = 1,
		k_EItemStateInstalled = 4,
		k_EItemStateNeedsUpdate = 8,
	}

	public enum ERemoteStoragePublishedFileVisibility
	{
		k_ERemoteStoragePublishedFileVisibilityPublic = 0,
		k_ERemoteStoragePublishedFileVisibilityPrivate = 2,
	}

	public enum EWorkshopFileType
	{
		k_EWorkshopFileTypeCommunity = 0,
	}
}
