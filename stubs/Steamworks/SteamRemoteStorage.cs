// Stand-in for Steamworks.NET's SteamRemoteStorage: the user's cloud files and shared UGC kept in memory.
using System;
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamRemoteStorage
	{
		private sealed class Shared
		{
			public byte[] Data;
		}

		private static readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<ulong, Shared> shared = new Dictionary<ulong, Shared>();
		private static readonly HashSet<ulong> downloaded = new HashSet<ulong>();
		private static ulong lastUgc;

		internal static void Reset()
		{
			files.Clear();
			shared.Clear();
			downloaded.Clear();
		}

		/// <summary>
		/// No quota or size limit is checked, while Steam also fails a write that would pass the
		/// cloud quota.
		/// </summary>
		public static bool FileWrite(string pchFile, byte[] pvData, int cubData)
		{
			if (string.IsNullOrEmpty(pchFile) || pvData == null || cubData < 0 || cubData > pvData.Length)
				return false;
			byte[] copy = new byte[cubData];
			Array.Copy(pvData, copy, cubData);
			files[pchFile] = copy;
			return true;
		}

		public static bool FileExists(string pchFile)
		{
			return pchFile != null && files.ContainsKey(pchFile);
		}

		// Each share gives a new handle to the file's content as it is now.
		public static SteamAPICall_t FileShare(string pchFile)
		{
			RemoteStorageFileShareResult_t result = new RemoteStorageFileShareResult_t { m_eResult = EResult.k_EResultFileNotFound, m_hFile = UGCHandle_t.Invalid };
			if (pchFile != null && files.TryGetValue(pchFile, out byte[] data))
			{
				result.m_eResult = EResult.k_EResultOK;
				result.m_hFile = new UGCHandle_t(++lastUgc);
				shared[result.m_hFile.m_UGCHandle] = new Shared { Data = data };
			}
			return SteamStandIn.Post(result);
		}

		public static SteamAPICall_t UGCDownload(UGCHandle_t hContent, uint unPriority)
		{
			RemoteStorageDownloadUGCResult_t result = new RemoteStorageDownloadUGCResult_t { m_eResult = EResult.k_EResultFileNotFound, m_hFile = hContent };
			if (shared.TryGetValue(hContent.m_UGCHandle, out Shared file))
			{
				result.m_eResult = EResult.k_EResultOK;
				result.m_nSizeInBytes = file.Data.Length;
				result.m_ulSteamIDOwner = SteamUser.User.m_SteamID;
				downloaded.Add(hContent.m_UGCHandle);
			}
			return SteamStandIn.Post(result);
		}

		// Reads a downloaded file; the handle closes after a read with k_EUGCRead_Close or one that reaches the end
		// with k_EUGCRead_ContinueReadingUntilFinished, and then needs UGCDownload again.
		public static int UGCRead(UGCHandle_t hContent, byte[] pvData, int cubDataToRead, uint cOffset, EUGCReadAction eAction)
		{
			if (pvData == null || !downloaded.Contains(hContent.m_UGCHandle) || !shared.TryGetValue(hContent.m_UGCHandle, out Shared file))
				return 0;
			long available = Math.Max(0L, file.Data.Length - (long)cOffset);
			int count = (int)Math.Max(0L, Math.Min(available, Math.Min(cubDataToRead, pvData.Length)));
			if (count > 0)
				Array.Copy(file.Data, (long)cOffset, pvData, 0L, count);
			if (eAction == EUGCReadAction.k_EUGCRead_Close || (eAction == EUGCReadAction.k_EUGCRead_ContinueReadingUntilFinished && cOffset + count >= file.Data.Length))
				downloaded.Remove(hContent.m_UGCHandle);
			return count;
		}
	}
}
