// Stand-in for Steamworks.NET's SteamAPI, SteamUser, SteamFriends, SteamApps and SteamUtils: one user, no friends, nothing owned besides the game.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamAPI
	{
		public static bool RestartAppIfNecessary(AppId_t unOwnAppID)
		{
			return true;
		}

		/// <summary>
		/// Always true here; Steam's Init gives false when the client isn't running or the game
		/// can't be identified.
		/// </summary>
		public static bool Init()
		{
			return true;
		}

		public static void RunCallbacks()
		{
			SteamStandIn.RunCallbacks();
		}
	}

	public static class SteamUser
	{
		internal static readonly CSteamID User = new CSteamID(76561198000000001ul);

		public static CSteamID GetSteamID()
		{
			return User;
		}
	}

	public static class SteamFriends
	{
		internal const string PersonaName = "Player";

		private static readonly Dictionary<string, string> richPresence = new Dictionary<string, string>();
		// Other users' names, known once SteamStandIn.UploadScoreAs has put them on a board.
		internal static readonly Dictionary<ulong, string> names = new Dictionary<ulong, string>();

		internal static void Reset()
		{
			richPresence.Clear();
			names.Clear();
		}

		public static string GetPersonaName()
		{
			return PersonaName;
		}

		public static string GetFriendPersonaName(CSteamID steamIDFriend)
		{
			if (steamIDFriend == SteamUser.User)
				return PersonaName;
			return names.TryGetValue(steamIDFriend.m_SteamID, out string name) ? name : "[unknown]";
		}

		public static int GetFriendCount(EFriendFlags iFriendFlags)
		{
			return 0;
		}

		public static CSteamID GetFriendByIndex(int iFriend, EFriendFlags iFriendFlags)
		{
			return CSteamID.Nil;
		}

		public static bool HasFriend(CSteamID steamIDFriend, EFriendFlags iFriendFlags)
		{
			return false;
		}

		/// <summary>
		/// Always false here, which Steam returns when the user's data is already at hand, so no
		/// PersonaStateChange_t is awaited.
		/// </summary>
		public static bool RequestUserInformation(CSteamID steamIDUser, bool bRequireNameOnly)
		{
			return false;
		}

		/// <summary>
		/// Always 0 here, Steam's answer for a user with no avatar set, so no AvatarImageLoaded_t
		/// follows.
		/// </summary>
		public static int GetLargeFriendAvatar(CSteamID steamIDFriend)
		{
			return 0;
		}

		public static bool SetRichPresence(string pchKey, string pchValue)
		{
			if (string.IsNullOrEmpty(pchKey))
				return false;
			if (string.IsNullOrEmpty(pchValue))
				richPresence.Remove(pchKey);
			else
				richPresence[pchKey] = pchValue;
			return true;
		}

		public static string GetFriendRichPresence(CSteamID steamIDFriend, string pchKey)
		{
			if (steamIDFriend == SteamUser.User && pchKey != null && richPresence.TryGetValue(pchKey, out string value))
				return value;
			return "";
		}

		public static void ActivateGameOverlayToWebPage(string pchURL, EActivateGameOverlayToWebPageMode eMode = EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default)
		{
			UnityEngine.Debug.Log("Steam overlay: " + pchURL);
		}

		public static void ActivateGameOverlayToStore(AppId_t nAppID, EOverlayToStoreFlag eFlag)
		{
			UnityEngine.Debug.Log("Steam overlay: https://store.steampowered.com/app/" + nAppID.m_AppId + "/");
		}
	}

	public static class SteamApps
	{
		public static bool BIsAppInstalled(AppId_t appID)
		{
			return false;
		}

		public static string GetCurrentGameLanguage()
		{
			return "english";
		}
	}

	public static class SteamUtils
	{
		public static bool IsOverlayEnabled()
		{
			return true;
		}

		public static string GetSteamUILanguage()
		{
			return "english";
		}

		public static bool GetImageSize(int iImage, out uint pnWidth, out uint pnHeight)
		{
			pnWidth = 0;
			pnHeight = 0;
			return false;
		}

		public static bool GetImageRGBA(int iImage, byte[] pubDest, int nDestBufferSize)
		{
			return false;
		}
	}
}
