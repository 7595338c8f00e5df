/*
 * Runs the in-game workshop menu as static state driven by two per-frame entry points: update
 * handles input, a once-per-second refresh pass and pending scene loads, while draw renders one of
 * three tabs (subscribed items, the player's own level folders and the player's own mod folders)
 * and reacts to clicks. Subscribed items come from asynchronous Steam UGC queries whose replies
 * fill MapInfo records through fillMapInfo. Own levels and mods are rebuilt from disk by
 * refreshUserMaps and refreshUserMods with a mark-and-sweep on helperMapInfoPopulated. Publishing
 * runs uploadMap, then createLevelInWorkshop for an id of 0, then publishMapToWorkshop and
 * finishPublishCallback; currentlyPublishingMapInfo is shared across those steps and each folder's
 * Id.bin keeps its item id. init must run before update or draw, and each CallResult created here
 * is parked in gcDontKill until close disposes it.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rewired;
using Steamworks;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

/// <summary>
/// All state is static, so values survive closing and reopening the menu; init resets only the
/// signals, timestamps and throttle clock, and on its first run builds paths, callbacks, folders
/// and lists.
/// </summary>
public static class Workshop {
    /// <summary>
    /// The current user's vote on a subscribed item, set from the GetUserItemVote reply; it picks
    /// which thumb icon is drawn highlighted.
    /// </summary>
    private enum VoteState {
        DidntVote,
        UpVote,
        DownVote
    }

    /// <summary>
    /// Add-on requirements of a level: published items get them from GetAppDependencies, local ones
    /// from the level's object sources, and publishing turns the local ones back into app
    /// dependencies.
    /// </summary>
    private enum DLCRequirement {
        TDSotM,
        DMTNT
    }

    /// <summary>
    /// One row in any of the three lists; subscribed entries are filled by fillMapInfo, own levels
    /// and mods by the refresh methods, and several fields apply to only one of those sources.
    /// </summary>
    private class MapInfo {
        public ulong			mapId;
		/// <summary>
		/// Taken from the item's last-updated time; passed with mapId to the leaderboard backend
		/// and into Game.ugcLevelRev, so scores are tied to a revision.
		/// </summary>
		public ulong            mapRevision;

        public string			mapTitle;
        public string			mapDescription;

        /// <summary>
        /// Install folder for subscribed items, which can be empty before installation, and the
        /// level or mod folder for own entries; publishing and Id.bin both work from it.
        /// </summary>
        public string			mapLocalPath;
        /// <summary>
        /// Creation time of the install folder; the subscribed list is sorted on it, newest first.
        /// </summary>
        public DateTime         mapDownloadTimestamp;

        public Texture2D		mapPreviewImage;
		public string			mapPreviewImageUrl;

        /// <summary>
        /// Raw item state flags; the play button and the installing suffix test its Installed and
        /// NeedsUpdate bits.
        /// </summary>
        public EItemState       mapDownloadState;

        /// <summary>
        /// Zero to five from the share of up-votes, or -1 when fewer than two votes exist, in which
        /// case no rating star lights.
        /// </summary>
        public float			mapScore;

        public VoteState		voteState;

        /// <summary>
        /// Set false once the id appears in Workshop.bin, the played list written by saveMapPlayed.
        /// </summary>
        public bool				isMapNew;

        /// <summary>
        /// Set while this entry is the one being published; it hides the published tag in the row.
        /// </summary>
        public bool				isCurrentlyPublishing;
		/// <summary>
		/// Shown as the error tag, which overrides every other tag in the row.
		/// </summary>
		public bool				publishError;

		public ulong 			authorId;
		public string			authorName;
		public Texture2D		authorAvatar;

		/// <summary>
		/// True for own mods and for subscribed items whose install folder holds a .sag file;
		/// chooses loadCustomBlenderLevelPath when played and the whole folder as upload content.
		/// </summary>
		public bool				isMod;


        //helpers
        public bool             helperAuthorAvatarLoaded;
        /// <summary>
        /// Mark-and-sweep flag: refreshes clear it on the existing entries, set it on each entry
        /// they fill, then remove those still false. For subscribed items it also gates reading the
        /// author name in update.
        /// </summary>
        public bool             helperMapInfoPopulated;
        /// <summary>
        /// Requirements worked out from local files for own levels and mods, used for the badges
        /// and for the dependencies sent at publish time; subscribed entries leave it null.
        /// </summary>
        public List<DLCRequirement> unpublishedDLCsRequired;

        /// <summary>
        /// False until the dependency query for a subscribed item succeeds; while false, a player
        /// lacking either DLC cannot press play.
        /// </summary>
        public bool                 dlcRequirementsKnown;
        /// <summary>
        /// Dependencies reported for a subscribed item; emptied by each fillMapInfo and refilled by
        /// finishGetAppDependenciesCallback.
        /// </summary>
        public List<DLCRequirement> DLCsRequired;
    }

    /// <summary>
    /// Values of selectedTab; update and draw branch on them to pick which list, selection and
    /// buttons are active.
    /// </summary>
    private const int		TAB_WORKSHOP_LEVELS = 0;
	private const int		TAB_MY_LEVELS       = 1;
	private const int		TAB_MY_MODS         = 2;

	/// <summary>
	/// Only close writes it here, setting it false.
	/// </summary>
	public static bool		active              = false;
	private static int		selectedTab         = TAB_WORKSHOP_LEVELS;

    /// <summary>
    /// Seconds between passes of the throttled part of update, which touches the disk and friend
    /// data.
    /// </summary>
    private const float     updateFrequency     = 1f;
    private static float    currentUpdateTime;

    /// <summary>
    /// Row count of the list drawn last; multiplied by the row pitch to size the scroll content.
    /// </summary>
    private static float    scrollbarSize;
    /// <summary>
    /// Shared by all three tabs: adjustVerticalScrollPos sets it on tab switches and arrow keys,
    /// the wheel code in update moves it, and draw clamps it before each use.
    /// </summary>
    private static Vector2  scrollPosition;
    
	/// <summary>
	/// Path of a subscribed level waiting for the outro transition; update loads the Game scene
	/// once the transition ends and then empties it.
	/// </summary>
	private static string   loadLevelSignal     = "";

	/// <summary>
	/// Holds each CallResult created here so the reply still has a live target; entries accumulate
	/// until close disposes them.
	/// </summary>
	private static List<IDisposable>	gcDontKill = new List<IDisposable>();

    //////// LEVELS

    //	Callbacks
    private static DateTime                             oldestTouchedUserMap = DateTime.MinValue;
    /// <summary>
    /// These hold the latest Level.sap or Level.blend write time seen by update, and a file written
    /// after it triggers a refresh. init resets both to MinValue, so the first throttled pass after
    /// opening refreshes once.
    /// </summary>
    private static DateTime                             oldestTouchedUserMod = DateTime.MinValue;
  
    /// <summary>
    /// Registered once in init and kept in static fields so the Callback objects stay referenced
    /// for the rest of the session.
    /// </summary>
    private static Callback<RemoteStoragePublishedFileSubscribed_t> itemSubscribedCallback;
    private static Callback<RemoteStoragePublishedFileUnsubscribed_t> itemUnsubscribedCallback;
    private static Callback<PersonaStateChange_t> personaChangedCallback;
    private static Callback<AvatarImageLoaded_t> avararLoadedCallback;
    private static Callback<ItemInstalled_t> itemInstalledCallback;
    private static Callback<RemoteStoragePublishedFileUpdated_t> itemNeedsUpdateCallback;
    private static CallResult<LeaderboardFindResult_t> leaderboardFindResult;

    //  Map data
    private static MapInfo                  selectedSubscribedMap;
    /// <summary>
    /// Subscribed items, replaced or appended by query replies and kept sorted newest download
    /// first. A full refresh swaps entries for new objects, so draw matches the selection by mapId
    /// rather than by reference.
    /// </summary>
    private static List<MapInfo>            subscribedMapInfos = new List<MapInfo>();
    
    
    // ----

    private static List<MapInfo>	    userMaps;
    /// <summary>
    /// Own levels and mods rebuilt from disk; created in init's first run, so update and draw,
    /// which index them, depend on init having run.
    /// </summary>
    private static List<MapInfo>	    userMods;

	/// <summary>
	/// Folders skipped by the last refresh, subtracted from the directory count in update so
	/// skipped folders do not force a refresh each second. Example: 6 folders, 1 bad and 5 entries
	/// gives 6 − 1 = 5, so no refresh.
	/// </summary>
	private static int					numBadMapFolders;
	private static int					numBadModFolders;

	/// <summary>
	/// Folder of the own level chosen for editing, set just before the LevelEditor scene loads;
	/// init empties it.
	/// </summary>
	public  static string			    levelEditorLoadSignal	= "";
	/// <summary>
	/// Non-empty while the delete confirmation is open and holds the folder to delete; draw makes
	/// the rest of the UI inert while it is set.
	/// </summary>
	public  static string			    deleteMapSignal			= "";

    /// <summary>
    /// The entry the publish chain works on; each publish callback reads it, so it must stay set
    /// from uploadMap until the chain ends.
    /// </summary>
    private static MapInfo			    currentlyPublishingMapInfo;
	/// <summary>
	/// Counts FileNotFound replies within one publish; reset by uploadMap and allows one recreation
	/// of the item.
	/// </summary>
	private static int				    publishRetryCount;

	/// <summary>
	/// Selections for the own-level and mod tabs; draw selects the first row when one is null, and
	/// refreshes null it when its entry is removed.
	/// </summary>
	private static MapInfo				selectedUserMap;
	private static MapInfo				selectedUserMod;

	/// <summary>
	/// Template blend and preview copied into each new Mod_N folder by the mods tab.
	/// </summary>
	private static string				modTemplatePath;
	private static string				modTemplatePreviewPath;

    /// <summary>
    /// UGC and Mods folders under persistent data; each subfolder is one own level or mod.
    /// </summary>
    private static string                  pathToUserMaps;
    private static string                  pathToUserMods;

    //	Workaround
    private static bool                    enableScroll = false;

    /// <summary>
    /// Guards the one-time part of init; later calls only reset signals, rebuild own levels and
    /// recheck which are still published.
    /// </summary>
    private static bool                    firstInit = true;

	////////////////////////////////////////////////////////
	// MISC
	////////////////////////////////////////////////////////

	public static void init () {
		// When SeumSteam.initialized is false, init returns before any setup, leaving paths and
		// lists unset.
		if (!SeumSteam.initialized)
			return;

        WorkshopPsd.init();

		QuitDialogPsd.init();

        // Starting the throttle clock here delays the first throttled pass in update by a full
        // updateFrequency.
        currentUpdateTime = Time.time;
		levelEditorLoadSignal = "";
		oldestTouchedUserMap = DateTime.MinValue;
		oldestTouchedUserMod = DateTime.MinValue;

        if (firstInit) {
            modTemplatePath = Application.dataPath + "/StreamingAssets/Mods/Template.blend";
            modTemplatePreviewPath = Application.dataPath + "/StreamingAssets/Mods/TemplatePreview.jpg";

            pathToUserMaps = Path.Combine(Application.persistentDataPath, "UGC");
            pathToUserMods = Path.Combine(Application.persistentDataPath, "Mods");

            //	Callbacks
            itemSubscribedCallback = Callback<RemoteStoragePublishedFileSubscribed_t>.Create(onItemSubscribed);
            itemUnsubscribedCallback = Callback<RemoteStoragePublishedFileUnsubscribed_t>.Create(onItemUnsubscribed);
            personaChangedCallback = Callback<PersonaStateChange_t>.Create(onPersonaChanged);
            avararLoadedCallback = Callback<AvatarImageLoaded_t>.Create(onAvatarLoaded);
            itemInstalledCallback = Callback<ItemInstalled_t>.Create(onItemInstalled);
            itemNeedsUpdateCallback = Callback<RemoteStoragePublishedFileUpdated_t>.Create(onItemNeedsUpdate);

            // Starts the asynchronous query for all subscribed items; its reply arrives later and
            // fills subscribedMapInfos.
            refreshAllDownloadedMaps();
            clearSelectedMaps();

            if (!Directory.Exists(pathToUserMaps))
                Directory.CreateDirectory(pathToUserMaps);

            // The bundled mods are copied only when the Mods folder is first created, so an
            // existing folder never receives them again.
            if (!Directory.Exists(pathToUserMods)) {
                Directory.CreateDirectory(pathToUserMods);
                copyAll(Application.dataPath + "/StreamingAssets/Mods", pathToUserMods);
            }

            // The lists are created after the folders exist and before refreshUserMaps below,
            // which appends to userMaps.
            userMaps = new List<MapInfo>();
            userMods = new List<MapInfo>();
            firstInit = false;
        }

        // Rebuilding own levels first gives checkIfUserMapsArePublished the ids read from each
        // Id.bin.
        refreshUserMaps();
		checkIfUserMapsArePublished();
    }

	/// <summary>
	/// Recursively copies a folder tree, skipping any file whose path contains .meta. File.Copy
	/// runs without overwrite, so an existing file at the target throws and stops the copy; the
	/// destination must be new.
	/// </summary>
	private static void copyAll (string from, string to) {
		string[] files = Directory.GetFiles(from);

		for (int i = 0; i < files.Length; ++i) {
			if (files[i].Contains(".meta"))
				continue;

			string fileName = Path.GetFileName(files[i]);
			File.Copy(files[i], to + "/" + fileName);
		}

		string[] dirs = Directory.GetDirectories(from);

		for (int i = 0; i < dirs.Length; ++i) {
			string dirName = to + "/" + Path.GetFileNameWithoutExtension(dirs[i]);
			Directory.CreateDirectory(dirName);
			copyAll(dirs[i], dirName);
		}
	}

    /// <summary>
    /// Returns one past the highest N among folders named Mod_N; other names and non-numeric
    /// suffixes are ignored. Example: Mod_1, Mod_3 and Template give 4; no Mod_ folders gives 1.
    /// </summary>
    private static int getNextModId () {
        int maxId = 0;

        string[] dirs = Directory.GetDirectories(pathToUserMods);

        for (int i = 0; i < dirs.Length; ++i) {
            string dirName = Path.GetFileName(dirs[i]);

            int dirId;
            if (dirName.StartsWith("Mod_") && int.TryParse(dirName.Substring("Mod_".Length), out dirId) && dirId > maxId)
                maxId = dirId;
        }

        return maxId + 1;
    }

	////////////////////////////////////////////////////////
	// CALLBACKS
	////////////////////////////////////////////////////////

	private static void onItemNeedsUpdate (RemoteStoragePublishedFileUpdated_t info) {
        // A published-file update notice requests a high-priority download of that item; the
        // ItemInstalled callback then refreshes its entry.
        Debug.Log("update");
        SteamUGC.DownloadItem(info.m_nPublishedFileId, true);
    }

	private static void close () {
		// Disposing the CallResults cancels any Steam replies still pending. Until then the list
		// keeps them alive so they are not garbage collected. A publish they cancel is let go, so
		// the next one can start.
		foreach (IDisposable i in gcDontKill)
			i.Dispose();
		gcDontKill.Clear();
		if (currentlyPublishingMapInfo != null) {
			currentlyPublishingMapInfo.isCurrentlyPublishing = false;
			currentlyPublishingMapInfo = null;
		}

		// The play paths set Game.startedFrom before loading a scene; leaving the menu puts it
		// back to DEFAULT.
		Game.startedFrom = StartedFrom.DEFAULT;

		active = false;
	}

	////////////////////////////////////////////////////////
	// UPDATE
	////////////////////////////////////////////////////////

	public static void update () {
        //	Scroll hack :(
        if (enableScroll) {            
            // Applies the wheel only when the previous draw found the cursor over the list, at 30
            // units per wheel step, with a positive delta moving the view up. Example: delta 1
            // from y 120 gives 90; draw clamps the result.
            scrollPosition -= new Vector2(0, Input.mouseScrollDelta.y) * 30f;                        
            // Reset so the wheel applies only after a draw that saw the cursor over the list.
            enableScroll = false;
        }

        // Waits until LevelTransition reports that the outro started by the play button has ended,
        // then hands the path to Game and empties the signal so the scene loads once.
        if (LevelTransition.transitionEnded() && loadLevelSignal != "") {
			Game.startedFrom      = StartedFrom.WORKSHOP;
			Game.loadCustomLevelPath = loadLevelSignal;

			loadLevelSignal = "";
			SceneManager.LoadScene("Game");
		}

		Player input = ReInput.players.GetPlayer(0);

		// The editor and built players read different Rewired actions for closing the menu.
		bool closeMenu = Application.isEditor ? input.GetButtonDown(RewiredActions.Menu) : input.GetButtonDown(RewiredActions.MenuBuild);

		if (closeMenu)
			close();

		//	Handle arrows (for both views)
		if (selectedTab == TAB_WORKSHOP_LEVELS && subscribedMapInfos.Count > 0) {
			if (Input.GetKeyDown(KeyCode.UpArrow)) {
				// IndexOf gives -1 when nothing is selected, so both arrows then land on row 0:
				// Max(-2, 0) for up and Min(0, Count − 1) for down.
				int selectedMapIndex = subscribedMapInfos.IndexOf(selectedSubscribedMap);
				selectedMapIndex = Mathf.Max(selectedMapIndex - 1, 0);

                // Goes through changeSelectedSubscribedMap so the leaderboard is requested for the
                // new row.
                changeSelectedSubscribedMap(subscribedMapInfos[selectedMapIndex]);
				adjustVerticalScrollPos(selectedMapIndex);
            }

            if (Input.GetKeyDown(KeyCode.DownArrow)) {
				int selectedMapIndex = subscribedMapInfos.IndexOf(selectedSubscribedMap);
				selectedMapIndex = Mathf.Min(selectedMapIndex + 1, subscribedMapInfos.Count - 1);

                changeSelectedSubscribedMap(subscribedMapInfos[selectedMapIndex]);
				adjustVerticalScrollPos(selectedMapIndex);
            }
        }

        // Own levels change the selection directly with no leaderboard request; the mods tab has
        // no arrow handling.
        if (selectedTab == TAB_MY_LEVELS && userMaps.Count > 0) {
            if (Input.GetKeyDown(KeyCode.UpArrow)) {
				int selectedMapIndex = userMaps.IndexOf(selectedUserMap);
				selectedMapIndex = Mathf.Max(selectedMapIndex - 1, 0);

                selectedUserMap = userMaps[selectedMapIndex];
				adjustVerticalScrollPos(selectedMapIndex);
            }

            if (Input.GetKeyDown(KeyCode.DownArrow)) {
				int selectedMapIndex = userMaps.IndexOf(selectedUserMap);
				selectedMapIndex = Mathf.Min(selectedMapIndex + 1, userMaps.Count - 1);

                selectedUserMap = userMaps[selectedMapIndex];
				adjustVerticalScrollPos(selectedMapIndex);
            }
        }

		//	Throttled part of the update
        if (Time.time - currentUpdateTime < updateFrequency) {		
            return;
        }
        else {					
            currentUpdateTime = Time.time;

			if (selectedTab == TAB_WORKSHOP_LEVELS) {
				//	request author name
				foreach (MapInfo info in subscribedMapInfos) {
					// Author names are fetched lazily. RequestUserInformation returns false when
					// the persona data is already cached, so only then is the name read; a true
					// return leaves the name empty and the next pass tries again.
					if (string.IsNullOrEmpty(info.authorName)) {
						if (!SteamFriends.RequestUserInformation(new CSteamID(info.authorId), false)) {
							// Waits until a query reply has filled the entry, so authorId is set.
							if (info.helperMapInfoPopulated) {
								info.authorName = SteamFriends.GetFriendPersonaName(new CSteamID(info.authorId));

                                // An empty name becomes [unknown], which stops further requests
                                // for it and lets the list skip untitled rows by that author.
                                if (info.authorName == "") {
                                    info.authorName = "[unknown]";
                                }

								// setAvatarImage ignores the 0 and -1 handles, so an avatar not
								// yet available is retried on later passes or filled by the
								// avatar-loaded callback.
								if (!info.helperAuthorAvatarLoaded) {
									int image = SteamFriends.GetLargeFriendAvatar(new CSteamID(info.authorId));
									setAvatarImage(info.authorId, image);
								}
							}
						}
					}

                    // Polls each subscribed item on every pass and requests a high-priority
                    // download while its NeedsUpdate bit is set.
                    if ((SteamUGC.GetItemState(new PublishedFileId_t(info.mapId)) & (uint) EItemState.k_EItemStateNeedsUpdate) != 0) {
                        Debug.Log("need update");
                        SteamUGC.DownloadItem(new PublishedFileId_t(info.mapId), true);
                    }
				}
			}
			else if (selectedTab == TAB_MY_LEVELS) {
				//	update user maps if needed
				bool needsUpdate = false;

				// A folder added or removed shows up as a count mismatch once bad folders are
				// subtracted.
				if (Directory.GetDirectories(pathToUserMaps).Length - numBadMapFolders != userMaps.Count) {
					needsUpdate = true;
				}

                for (int i = 0; i < userMaps.Count; ++i) {
					// Any Level.sap written after the latest time seen so far triggers a rebuild;
					// the maximum is kept, so one write triggers only one rebuild.
					DateTime lastTime = File.GetLastWriteTime(Path.Combine(userMaps[i].mapLocalPath, "Content/Level.sap"));

					if (lastTime > oldestTouchedUserMap) {
						oldestTouchedUserMap = lastTime;
						needsUpdate = true;
					}
				}

				// refreshUserMaps builds new entries with avatar flags cleared, so the loop below
				// requests avatars again.
				if (needsUpdate)
					refreshUserMaps();

				//	request author name
				for (int i = 0; i < userMaps.Count; ++i) {
					// Own levels carry the player's own id as author, so each pass asks for that
					// avatar until setAvatarImage marks the entry loaded.
					if (!userMaps[i].helperAuthorAvatarLoaded) {
						int image = SteamFriends.GetLargeFriendAvatar(new CSteamID(userMaps[i].authorId));
						setAvatarImage(userMaps[i].authorId, image);
					}
				}
			}
			else if (selectedTab == TAB_MY_MODS) {
				bool needsUpdate = false;

				// Same checks as for levels, watching Level.blend inside each mod folder.
				if (Directory.GetDirectories(pathToUserMods).Length - numBadModFolders != userMods.Count) {
					needsUpdate = true;
				}

                for (int i = 0; i < userMods.Count; ++i) {
					DateTime lastTime = File.GetLastWriteTime(Path.Combine(userMods[i].mapLocalPath, "Level.blend"));

					if (lastTime > oldestTouchedUserMod) {
						oldestTouchedUserMod = lastTime;
						needsUpdate = true;
					}
				}

				if (needsUpdate)
					refreshUserMods();

				//	request author name
				for (int i = 0; i < userMods.Count; ++i) {
					if (!userMods[i].helperAuthorAvatarLoaded) {
						int image = SteamFriends.GetLargeFriendAvatar(new CSteamID(userMods[i].authorId));
						setAvatarImage(userMods[i].authorId, image);
					}
				}
			}
		}
	}

	private static void changeSelectedSubscribedMap (MapInfo newMap) {
		// Each change of the subscribed selection asks the leaderboard backend for the item's
		// board at its current revision; null only clears the selection.
		selectedSubscribedMap = newMap;
        if (selectedSubscribedMap != null) {
		    LeaderboardsBackend.refreshWorkshopLevel(selectedSubscribedMap.mapId, selectedSubscribedMap.mapRevision);
        }
	}

	private static void adjustVerticalScrollPos (int selectedItemIndex) {
        // Row pitch is levelItem_bar_height − 29, the same step draw uses between rows.
        float barHeight = WorkshopPsd.levelItem_bar_height - 29f;
		// Rows that fit in the list area, less one. Example: pitch 60 and area height 400 give
		// (int)6.66 − 1 = 5.
		int visibleItemsCount = (int) (WorkshopPsd.levelScroller_area_height / barHeight) - 1;
		// Scrolls only once the index passes that count: index 8 gives (8 − 5) × 60 = 180, index 3
		// gives 0, and -1 from an empty selection also gives 0.
		scrollPosition.y = Mathf.Max(selectedItemIndex - visibleItemsCount, 0) * barHeight;
	}
        
	////////////////////////////////////////////////////////
	// DRAW
	////////////////////////////////////////////////////////

    public static void draw () {
        // With the delete dialog open, every widget drawn before it is made inert; interaction is
        // switched back on just before the dialog's own buttons near the end of draw.
        if (deleteMapSignal != "")
            SeumUI.interactive = false;
        
		// The background uses a different matrix, swapped in and out around this one call.
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
		WorkshopPsd.draw_darkBackground(0f, 0f, 0.5f, 1f, 1f, 1f);
		SeumUI.unstashMatrix();

        GUI.DrawTexture(WorkshopPsd.box_rect, WorkshopPsd.box);


		////////////////////////////////////////////////////////
		// TABS
		////////////////////////////////////////////////////////

		if (SeumUI.button(WorkshopPsd.buttonLevels_rect, Strings.UI.workshopLevels, selectedTab == TAB_WORKSHOP_LEVELS ? ButtonType.Positive : ButtonType.Normal, 26, "")) {
            selectedTab = TAB_WORKSHOP_LEVELS;
			// Switching tabs moves the shared scroll position so that tab's selection is in view.
			adjustVerticalScrollPos(subscribedMapInfos.IndexOf(selectedSubscribedMap));
		}

        if (SeumUI.button(WorkshopPsd.buttonYourLevels_rect, Strings.UI.yourLevels, selectedTab == TAB_MY_LEVELS ? ButtonType.Positive : ButtonType.Normal, 26, "")) {
            selectedTab = TAB_MY_LEVELS;
			adjustVerticalScrollPos(userMaps.IndexOf(selectedUserMap));
		}

        var modsTabRect = WorkshopPsd.buttonYourLevels_rect;
        // The mods tab sits one button width to the right of the own-levels tab, reusing its rect.
        modsTabRect.x += modsTabRect.width;
        if (SeumUI.button(modsTabRect, Strings.UI.mods, selectedTab == TAB_MY_MODS ? ButtonType.Positive : ButtonType.Normal, 26, "")) {
            selectedTab = TAB_MY_MODS;
			adjustVerticalScrollPos(userMods.IndexOf(selectedUserMod));
		}

		// Opens the overlay on the player's own workshop files page, built from their Steam id.
		if (SeumUI.button(WorkshopPsd.buttonYourWorkshop_rect, Strings.UI.openYourWorkshop, ButtonType.Normal, 26, "")) {
			SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/profiles/" + SteamUser.GetSteamID().ToString() + "/myworkshopfiles/?appid=457210", EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default);
		}

		if (SeumUI.button(WorkshopPsd.buttonBack_rect, Strings.UI.back, ButtonType.Normal, 26, "")) {
			close();
		}

		////////////////////////////////////////////////////////
		// BUTTONS
		////////////////////////////////////////////////////////

		if (selectedTab == TAB_WORKSHOP_LEVELS) {
			ButtonType buttonPlayType = ButtonType.Normal;

			// Play is disabled when nothing is selected, the item is not fully installed, or it
			// still needs an update.
			if (selectedSubscribedMap != null && (((selectedSubscribedMap.mapDownloadState & EItemState.k_EItemStateInstalled) != EItemState.k_EItemStateInstalled) || (selectedSubscribedMap.mapDownloadState & EItemState.k_EItemStateNeedsUpdate) == EItemState.k_EItemStateNeedsUpdate) || selectedSubscribedMap == null) {
				buttonPlayType = ButtonType.Disabled;
			}

            if (LevelTransition.inProgress()) {
                buttonPlayType = ButtonType.Disabled;
            }

            if (selectedSubscribedMap != null) {
                // DLC checks apply only to players lacking at least one DLC. Such a player can
                // play once the dependency reply has arrived and names nothing they lack; owning
                // only TDSotM blocks a map listing DMTNT and any map whose requirements are still
                // unknown.
                if (!playerHasAllDLCs()) {
                    if (selectedSubscribedMap.dlcRequirementsKnown == false || !playerSatisfiesDLCRequirements(selectedSubscribedMap)) {
                        buttonPlayType = ButtonType.Disabled;
                    }
                }
            }

            if (selectedSubscribedMap != null) {
				// The board requested by changeSelectedSubscribedMap can still be loading, in
				// which case this is null and no scores are drawn.
				var scoresCollection = LeaderboardsBackend.leaderboardForWorkshopLevel();

				if (scoresCollection != null) {
					Hud.drawScores(scoresCollection, "", selectedSubscribedMap.mapTitle, 0f, 0f, ScoreFormat.Time, null, 0, null);
				}

                // The preview coroutine may not have finished, so the placeholder image fills in
                // meanwhile.
                GUI.DrawTexture(WorkshopPsd.levelImage_rect, selectedSubscribedMap.mapPreviewImage ?? WorkshopPsd.levelImage);

                // Badges for subscribed items come from the dependencies reported for the
                // published item, not from local files.
                bool requiresOrange = selectedSubscribedMap.DLCsRequired.Contains(DLCRequirement.TDSotM);
                bool requiresPurple = selectedSubscribedMap.DLCsRequired.Contains(DLCRequirement.DMTNT);

                if (requiresOrange) {
                    WorkshopPsd.draw_Rating_DSotM(0f, 0f, 1f, 1f, 1f, 1f);
                }

                if (requiresPurple) {
                    WorkshopPsd.draw_Rating_DMTnT(0f, 0f, 1f, 1f, 1f, 1f);
                }                

                WorkshopPsd.draw_controlsBar(0f, 0f, 1f, 1f, 1f, 1f);

				if (selectedSubscribedMap.voteState == VoteState.UpVote) {
					WorkshopPsd.draw_Controls_thumbsUpSelected(0f, 0f, 1f, 1f, 1f, 1f);
				}
				else {
					WorkshopPsd.draw_Controls_thumbsUp(0f, 0f, 1f, 1f, 1f, 1f);
				}

				// Clicking a thumb sends the vote and re-queries the item, which refreshes
				// voteState through setSubscribedItemVote.
				if (SeumUI.area(WorkshopPsd.Controls_thumbsUp_rect)) {
					setItemVoteOnWorkshop(selectedSubscribedMap.mapId, true);
				}

				if (selectedSubscribedMap.voteState == VoteState.DownVote) {
					WorkshopPsd.draw_Controls_thumbsDownSelected(0f, 0f, 1f, 1f, 1f, 1f);
				}
				else {
					WorkshopPsd.draw_Controls_thumbsDown(0f, 0f, 1f, 1f, 1f, 1f);
				}

				if (SeumUI.area(WorkshopPsd.Controls_thumbsDown_rect)) {
					setItemVoteOnWorkshop(selectedSubscribedMap.mapId, false);
				}

				WorkshopPsd.draw_Controls_delete(0f, 0f, 1f, 1f, 1f, 1f);

				// Here the delete icon unsubscribes; the entry leaves the list only after an OK
				// reply.
				if (SeumUI.area(WorkshopPsd.Controls_delete_rect)) {
					unsubscribeFromItem(selectedSubscribedMap.mapId);
				}


				WorkshopPsd.draw_Controls_ratingBackground(0f, 0f, 1f, 1f, 1f, 1f);

				// Stars fill at whole-number thresholds except the fifth, which needs 4.9.
				// Example: 30 up and 10 down give 5 × 30 / 40 = 3.75, lighting three stars; a
				// score of -1 lights none.
				if (selectedSubscribedMap.mapScore >= 1f) {
					WorkshopPsd.draw_Controls_rating1(0f, 0f, 1f, 1f, 1f, 1f);
				}

				if (selectedSubscribedMap.mapScore >= 2f) {
					WorkshopPsd.draw_Controls_rating2(0f, 0f, 1f, 1f, 1f, 1f);
				}

				if (selectedSubscribedMap.mapScore >= 3f) {
					WorkshopPsd.draw_Controls_rating3(0f, 0f, 1f, 1f, 1f, 1f);
				}

				if (selectedSubscribedMap.mapScore >= 4f) {
					WorkshopPsd.draw_Controls_rating4(0f, 0f, 1f, 1f, 1f, 1f);
				}

				if (selectedSubscribedMap.mapScore >= 4.9f) {
					WorkshopPsd.draw_Controls_rating5(0f, 0f, 1f, 1f, 1f, 1f);
                }
            }

			if (SeumUI.button(WorkshopPsd.buttonPlay_rect, Strings.UI.playLevel, buttonPlayType, 26, "")) {
				// Subscribed mods load the Game scene at once through loadCustomBlenderLevelPath;
				// levels go through the outro and the loadLevelSignal handshake in update.
				if (selectedSubscribedMap.isMod) {
					Game.loadCustomBlenderLevelPath = selectedSubscribedMap.mapLocalPath;
					Game.startedFrom = StartedFrom.DEFAULT;
					SceneManager.LoadScene("Game");
				}
				else {
					string pathToLevel = Path.Combine(selectedSubscribedMap.mapLocalPath, "Level.sap");

					if (File.Exists(pathToLevel)) {
						// Recording the id in Workshop.bin marks the map as no longer new.
						saveMapPlayed(selectedSubscribedMap.mapId);

						// Id, revision and title go to Game before the load so the run is tied to
						// this item and revision.
						Game.ugcLevelId			= selectedSubscribedMap.mapId;
						Game.ugcLevelRev		= selectedSubscribedMap.mapRevision;
						Game.ugcLevelName		= selectedSubscribedMap.mapTitle;

						LevelTransition.startOutro(true);
						loadLevelSignal		    = pathToLevel;
					}
					else {
                        // Second attempt with the steamapps segment spelled SteamApps; only when
                        // neither path exists is the miss logged, and nothing loads.
                        pathToLevel = pathToLevel.Replace("steamapps", "SteamApps");
                        
						if (File.Exists(pathToLevel)) {
							saveMapPlayed(selectedSubscribedMap.mapId);

							Game.ugcLevelId = selectedSubscribedMap.mapId;
						    Game.ugcLevelRev = selectedSubscribedMap.mapRevision;
							Game.ugcLevelName = selectedSubscribedMap.mapTitle;

						    LevelTransition.startOutro(true);
							loadLevelSignal = pathToLevel;
						}

                        else {
                            Debug.Log("UGC: Cant find level file path.");
                        }
					}
				}
			}

			if (selectedSubscribedMap == null) {
				SeumUI.label(WorkshopPsd.whenEmpty_area_rect, Strings.UI.subscribedLevelEmpty, 24, TextAnchor.MiddleCenter, "#debd95"); //"There are no maps you are subscribed to"
			} 

			if (SeumUI.button(WorkshopPsd.buttonOpenInWorkshop_rect, Strings.UI.openInWorkshop, selectedSubscribedMap != null ? ButtonType.Normal : ButtonType.Disabled, 26, "")) {
				SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/sharedfiles/filedetails/?id=" + selectedSubscribedMap.mapId.ToString(), EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default);
			}

			// The browse button moves to a different rect when the list is empty, as the create
			// buttons do in the other tabs.
			Rect buttonBrowseLevelsRect = WorkshopPsd.buttonSubscribeNoLevels_rect;

			if (selectedSubscribedMap != null) {
				buttonBrowseLevelsRect = WorkshopPsd.buttonSubscribe_rect;
			}

			if (SeumUI.button(buttonBrowseLevelsRect, Strings.UI.browseForLevels, ButtonType.Normal, 26, "")) {
                SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/app/457210/workshop/", EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default);
			}


            //	Level list
            Rect viewAreaRect = WorkshopPsd.levelScroller_area_rect;
            // Content height uses the row count from the previous draw, since this tab updates
            // scrollbarSize only after its loop.
            Rect viewRect = new Rect(0f, 0f, WorkshopPsd.levelScroller_area_width, (WorkshopPsd.levelItem_bar_height - 29f) * scrollbarSize);

            //	Workaround for scrolling
            SeumUI.scrollViewHackMouseDown =
                Event.current.type == EventType.MouseDown &&
                Event.current.button == 0 &&
                viewAreaRect.Contains(GameCursor.position);            

            // Clamped to the scrollable range: 10 rows of 60 in a 400-high area allow 0 to 200,
            // and a list shorter than the area pins it at 0.
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(0f, viewRect.height - viewAreaRect.height));

            GUI.BeginScrollView(
					viewAreaRect, 
					scrollPosition, 
					viewRect,
					false,
					false,
					GUIStyle.none,
					GUIStyle.none
				);

            // Recorded for the wheel code in update.
            enableScroll = viewAreaRect.Contains(GameCursor.position);

            // rev counts rows skipped so far, so drawn rows stay contiguous: with row 1 skipped,
            // row 2 is drawn at (2 − 1) × pitch.
            int rev = 0;
            for (int i = 0; i < subscribedMapInfos.Count; ++i) {
                MapInfo info = subscribedMapInfos[i];

                // Skipped: items with no title whose author name is empty or [unknown].
                if (String.IsNullOrEmpty(info.mapTitle)) {
                    if (String.IsNullOrEmpty(info.authorName) || info.authorName == "[unknown]") {
                        ++rev;
                        continue;
                    }
                }

                // With no selection, the first drawn row becomes selected, which is how this tab
                // picks a default after a removal; this also triggers a leaderboard request.
                if (selectedSubscribedMap == null) {
                    changeSelectedSubscribedMap(info);
                }

				bool isSelected = selectedSubscribedMap.mapId == info.mapId;


                float yOffset = (i - rev) * (WorkshopPsd.levelItem_bar_height - 29f);

                Rect barRect = WorkshopPsd.levelItem_bar_rect;
                // Bar and label rects are moved into the scroll view's local space by subtracting
                // the view area's origin.
                barRect.x -= viewAreaRect.x;
                barRect.y -= viewAreaRect.y;
                barRect.y += yOffset;

				Texture levelItem_bar = WorkshopPsd.levelItem_bar;
				if (isSelected) {
					levelItem_bar = WorkshopPsd.levelItem_barHighlight;
				}
                
                GUI.DrawTexture(barRect, levelItem_bar);

                Rect nameRect = WorkshopPsd.levelItem_name_area_rect;
                nameRect.x -= viewAreaRect.x;
                nameRect.y -= viewAreaRect.y;
                nameRect.y += yOffset;
                nameRect.x += 5f;

                string labelText = info.mapTitle;

                // Both a missing Installed bit and a set NeedsUpdate bit add the installing
                // suffix.
                if ((info.mapDownloadState & EItemState.k_EItemStateInstalled) != EItemState.k_EItemStateInstalled) {
                    labelText += Strings.UI.installing;
                }
                else if ((info.mapDownloadState & EItemState.k_EItemStateNeedsUpdate) == EItemState.k_EItemStateNeedsUpdate) {
                    labelText += Strings.UI.installing;
                }

                SeumUI.label(nameRect, labelText, 27, TextAnchor.MiddleLeft, isSelected ? "#fdb55e" : "#debd95");

                Rect itemArea = WorkshopPsd.levelItem_item_area_rect;
                // The hit area stays in the outer coordinates, so the scroll offset is subtracted
                // by hand rather than by the view.
                itemArea.y += yOffset - scrollPosition.y; //BECAUSE DUMB SCROLL VIEW IN IMMEDIATE MODE

                if (SeumUI.area(itemArea)) {
                    changeSelectedSubscribedMap(info);
                }
            }

			// Stored for the next draw's content height.
			scrollbarSize = subscribedMapInfos.Count - rev;
			
			GUI.EndScrollView();

            // Cleared after the list so widgets outside it are unaffected.
            SeumUI.scrollViewHackMouseDown = false;
        }

		if (selectedTab == TAB_MY_LEVELS) {
			string     publishButtonText = Strings.UI.publishLevel;
			ButtonType publishButtonType = ButtonType.Normal;

			// One publish at a time: while any entry is publishing, not just the selected one, the
			// button is disabled and shows the publishing text.
			if (currentlyPublishingMapInfo != null && currentlyPublishingMapInfo.isCurrentlyPublishing) {
				publishButtonType = ButtonType.Disabled;
				publishButtonText = Strings.UI.publishing;
			}

			ButtonType buttonPlayType = ButtonType.Normal;

			if (selectedUserMap == null) {
				buttonPlayType = ButtonType.Disabled;
			}

			if (SeumUI.button(WorkshopPsd.buttonPlay_rect, Strings.UI.edit, buttonPlayType, 26, "")) {
				//	Editor
				if (File.Exists(Path.Combine(selectedUserMap.mapLocalPath, "Content/Level.sap"))) {
					// Editing needs Content/Level.sap; the folder reaches the level editor through
					// levelEditorLoadSignal.
					levelEditorLoadSignal = selectedUserMap.mapLocalPath;
					SceneManager.LoadScene("LevelEditor");
				}
			}

			if (selectedUserMap == null) {
				publishButtonType = ButtonType.Disabled;
			}

			// uploadMap also returns at once while another publish runs.
			if (SeumUI.button(WorkshopPsd.buttonOpenInWorkshop_rect, publishButtonText, publishButtonType, 26, "")) {
				uploadMap(selectedUserMap);
			}

			Rect buttonCreateNewLevelRect = WorkshopPsd.buttonSubscribeNoLevels_rect;

			if (selectedUserMap != null) {
				buttonCreateNewLevelRect = WorkshopPsd.buttonSubscribe_rect;
			}

			// Loads the editor without setting levelEditorLoadSignal.
			if (SeumUI.button(buttonCreateNewLevelRect, Strings.UI.createNewLevel, ButtonType.Normal, 26, "")) {
				//	Editor
				SceneManager.LoadScene("LevelEditor");
			}

			if (selectedUserMap == null) {
				SeumUI.label(WorkshopPsd.whenEmpty_area_rect, Strings.UI.userLevelEmpty, 24, TextAnchor.MiddleCenter, "#debd95");
			}
			else {
				GUI.DrawTexture(WorkshopPsd.levelImage_rect, selectedUserMap.mapPreviewImage ?? WorkshopPsd.levelImage);

                // Badges for own levels come from the level's object sources.
                bool requiresOrange = selectedUserMap.unpublishedDLCsRequired.Contains(DLCRequirement.TDSotM);
                bool requiresPurple = selectedUserMap.unpublishedDLCsRequired.Contains(DLCRequirement.DMTNT);

                if (requiresOrange) {
                    WorkshopPsd.draw_Rating_DSotM(0f, 0f, 1f, 1f, 1f, 1f);
                }

                if (requiresPurple) {
                    WorkshopPsd.draw_Rating_DMTnT(0f, 0f, 1f, 1f, 1f, 1f);
                }

                WorkshopPsd.draw_controlsBar(0f, 0f, 1f, 1f, 1f, 1f);
                
				WorkshopPsd.draw_Controls_duplicate(0f, 0f, 1f, 1f, 1f, 1f);

				if (SeumUI.area(WorkshopPsd.Controls_duplicate_rect)) {
					duplicateMap(selectedUserMap.mapLocalPath);
				}

				WorkshopPsd.draw_Controls_delete(0f, 0f, 1f, 1f, 1f, 1f);

				if (SeumUI.area(WorkshopPsd.Controls_delete_rect)) {
					// Delete only opens the confirmation; the folder is removed when the dialog's
					// delete button is pressed.
					deleteMapSignal = selectedUserMap.mapLocalPath;
				}
			}


			// The own-level and mod tabs set scrollbarSize before sizing the view, unlike the
			// subscribed tab.
			scrollbarSize = userMaps.Count;

			Rect viewAreaRect = WorkshopPsd.levelScroller_area_rect;
            Rect viewRect = new Rect(0f, 0f, WorkshopPsd.levelScroller_area_width, (WorkshopPsd.levelItem_bar_height - 29f) * scrollbarSize);

            //	Workaround for scrolling
            SeumUI.scrollViewHackMouseDown =
                Event.current.type == EventType.MouseDown &&
                Event.current.button == 0 &&
                viewAreaRect.Contains(GameCursor.position);            

            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(0f, viewRect.height - viewAreaRect.height));

			GUI.BeginScrollView(
					viewAreaRect, 
					scrollPosition, 
					viewRect,
					false,
					false,
					GUIStyle.none,
					GUIStyle.none
				);

            enableScroll = viewAreaRect.Contains(GameCursor.position);

			for (int i = 0; i < userMaps.Count; ++i) {
				MapInfo info = userMaps[i];

				// Own lists compare the selection by reference, which works because refreshes null
				// the selection whenever its entry is replaced.
				if (selectedUserMap == null)
					selectedUserMap = info;

				bool	isSelected     = selectedUserMap == info;							
				float yOffset = i * (WorkshopPsd.levelItem_bar_height - 29f);


				Rect barRect = WorkshopPsd.levelItem_bar_rect;
                barRect.x -= viewAreaRect.x;
                barRect.y -= viewAreaRect.y;
                barRect.y += yOffset;

				Texture levelItem_bar = WorkshopPsd.levelItem_bar;
				if (isSelected) {
					levelItem_bar = WorkshopPsd.levelItem_barHighlight;
				}
                
                GUI.DrawTexture(barRect, levelItem_bar);


                Rect nameRect = WorkshopPsd.levelItem_name_area_rect;
                nameRect.x -= viewAreaRect.x;
                nameRect.y -= viewAreaRect.y;
                nameRect.y += yOffset;
                nameRect.x += 5f;

				SeumUI.label(nameRect, info.mapTitle, 27, TextAnchor.MiddleLeft, isSelected ? "#fdb55e" : "#debd95");

				// Tag precedence is error over updated locally over published, with not published
				// as the default. Example: an entry with an id, Level.sap newer than Id.bin and no
				// error shows updated locally.
				string uploadTag = Strings.UI.notPublished;
				var color = "#CBCBCB";

				if (wasLevelLocallyUpdated(info.mapLocalPath)) {
					uploadTag = Strings.UI.updatedLocally;
					color = "#fff77d";
				}
				else if (info.mapId != 0 && !info.isCurrentlyPublishing) {
					uploadTag = Strings.UI.published;
					color = "#7CDE75";
				}

				if (info.publishError) {
					uploadTag = Strings.UI.error;
					color = "#DA5F5F";
				}

				Rect uploadRect = WorkshopPsd.levelItem_uploadBackground_rect;
                uploadRect.x -= viewAreaRect.x;
                uploadRect.y -= viewAreaRect.y;
                uploadRect.y += yOffset;
				SeumUI.label(uploadRect, uploadTag, 24, TextAnchor.MiddleCenter, color);
				GUI.DrawTexture(uploadRect, WorkshopPsd.levelItem_uploadBackground);


                Rect itemArea = WorkshopPsd.levelItem_item_area_rect;
                itemArea.y += yOffset - scrollPosition.y; //BECAUSE DUMB SCROLL VIEW IN IMMEDIATE MODE

                if (SeumUI.area(itemArea)) {
					selectedUserMap = info;
                }
            }

			GUI.EndScrollView();

            SeumUI.scrollViewHackMouseDown = false;
		}

		if (selectedTab == TAB_MY_MODS) {
			string     publishButtonText = Strings.UI.publishLevel;
			ButtonType publishButtonType = ButtonType.Normal;

			if (currentlyPublishingMapInfo != null && currentlyPublishingMapInfo.isCurrentlyPublishing) {
				publishButtonType = ButtonType.Disabled;
				publishButtonText = Strings.UI.publishing;
			}

			ButtonType buttonPlayType = ButtonType.Normal;

			if (selectedUserMod == null) {
				buttonPlayType = ButtonType.Disabled;
			}

			if (SeumUI.button(WorkshopPsd.buttonPlay_rect, Strings.UI.edit, buttonPlayType, 26, "")) {
				//	Editor			
                string pathToBlend = Path.Combine(selectedUserMod.mapLocalPath, "Level.blend");

                // Edit passes the Level.blend path straight to Process.Start.
                if (File.Exists(pathToBlend)) {
                    System.Diagnostics.Process.Start(pathToBlend);
				}
			}

			if (selectedUserMod == null) {
				publishButtonType = ButtonType.Disabled;
			}

			Rect buttonOpenInWorkshopRect = WorkshopPsd.buttonOpenInWorkshop_rect;

            // The publish button shifts one width left of the workshop button rect, whose place is
            // taken by play.
            buttonOpenInWorkshopRect.x -= buttonOpenInWorkshopRect.width;
			if (SeumUI.button(buttonOpenInWorkshopRect, publishButtonText, publishButtonType, 26, "")) {
				uploadMap(selectedUserMod);
			}

			ButtonType playButtonType = ButtonType.Disabled;

			if (selectedUserMod != null) {
				// Play is enabled only once both Level.sap and Level.sag exist in the mod folder,
				// as modExported checks.
				if (modExported(selectedUserMod)) {
					playButtonType = ButtonType.Normal;
				}
			}

			if (SeumUI.button(WorkshopPsd.buttonOpenInWorkshop_rect, Strings.UI.playLevel, playButtonType, 26, "")) {
				// Own mods start with LEVEL_EDITOR as the start source, unlike subscribed mods,
				// which use DEFAULT.
				Game.loadCustomBlenderLevelPath = selectedUserMod.mapLocalPath;
				Game.startedFrom = StartedFrom.LEVEL_EDITOR;
				SceneManager.LoadScene("Game");
			}


			Rect buttonCreateNewLevelRect = WorkshopPsd.buttonSubscribeNoLevels_rect;

			if (selectedUserMod != null) {
				buttonCreateNewLevelRect = WorkshopPsd.buttonSubscribe_rect;
			}

			if (SeumUI.button(buttonCreateNewLevelRect, Strings.UI.createNewLevel, ButtonType.Normal, 26, "")) {
                // A new mod gets the next free Mod_N folder with the template blend and preview;
                // update's folder count then notices it and rebuilds the list.
                string modName = "Mod_" + getNextModId().ToString();

                string newModDir = Path.Combine(pathToUserMods, modName);
                Directory.CreateDirectory(newModDir);

                File.Copy(modTemplatePath, newModDir + "/Level.blend");
                File.Copy(modTemplatePreviewPath, newModDir + "/Preview.jpg");
			}

			if (selectedUserMod == null) {
				SeumUI.label(WorkshopPsd.whenEmpty_area_rect, Strings.UI.userLevelEmpty, 24, TextAnchor.MiddleCenter, "#debd95");
			}
			else {
				GUI.DrawTexture(WorkshopPsd.levelImage_rect, selectedUserMod.mapPreviewImage ?? WorkshopPsd.levelImage);

                bool requiresOrange = selectedUserMod.unpublishedDLCsRequired.Contains(DLCRequirement.TDSotM);
                bool requiresPurple = selectedUserMod.unpublishedDLCsRequired.Contains(DLCRequirement.DMTNT);

                if (requiresOrange) {
                    WorkshopPsd.draw_Rating_DSotM(0f, 0f, 1f, 1f, 1f, 1f);
                }

                if (requiresPurple) {
                    WorkshopPsd.draw_Rating_DMTnT(0f, 0f, 1f, 1f, 1f, 1f);
                }

				WorkshopPsd.draw_controlsBar(0f, 0f, 1f, 1f, 1f, 1f);

				WorkshopPsd.draw_Controls_duplicate(0f, 0f, 1f, 1f, 1f, 1f);

				if (SeumUI.area(WorkshopPsd.Controls_duplicate_rect)) {
					duplicateMod(selectedUserMod.mapLocalPath);
				}

				WorkshopPsd.draw_Controls_delete(0f, 0f, 1f, 1f, 1f, 1f);

				if (SeumUI.area(WorkshopPsd.Controls_delete_rect)) {
					deleteMapSignal = selectedUserMod.mapLocalPath;
				}
			}

            scrollbarSize = userMods.Count;

			Rect viewAreaRect = WorkshopPsd.levelScroller_area_rect;
            Rect viewRect = new Rect(0f, 0f, WorkshopPsd.levelScroller_area_width, (WorkshopPsd.levelItem_bar_height - 29f) * scrollbarSize);

            //	Workaround for scrolling
            SeumUI.scrollViewHackMouseDown =
                Event.current.type == EventType.MouseDown &&
                Event.current.button == 0 &&
                viewAreaRect.Contains(GameCursor.position);            

            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(0f, viewRect.height - viewAreaRect.height));

			GUI.BeginScrollView(
					viewAreaRect, 
					scrollPosition, 
					viewRect,
					false,
					false,
					GUIStyle.none,
					GUIStyle.none
				);

            enableScroll = viewAreaRect.Contains(GameCursor.position);

			for (int i = 0; i < userMods.Count; ++i) {
				MapInfo info = userMods[i];

				if (selectedUserMod == null)
					selectedUserMod = info;

				bool	isSelected     = selectedUserMod == info;							
				float yOffset = i * (WorkshopPsd.levelItem_bar_height - 29f);


				Rect barRect = WorkshopPsd.levelItem_bar_rect;
                barRect.x -= viewAreaRect.x;
                barRect.y -= viewAreaRect.y;
                barRect.y += yOffset;

				Texture levelItem_bar = WorkshopPsd.levelItem_bar;
				if (isSelected) {
					levelItem_bar = WorkshopPsd.levelItem_barHighlight;
				}
                
                GUI.DrawTexture(barRect, levelItem_bar);


                Rect nameRect = WorkshopPsd.levelItem_name_area_rect;
                nameRect.x -= viewAreaRect.x;
                nameRect.y -= viewAreaRect.y;
                nameRect.y += yOffset;
                nameRect.x += 5f;

				string name = info.mapTitle;

				// Mods whose Level.sag info gives no name are listed as Dummy.
				if (string.IsNullOrEmpty(name)) {
					name = "Dummy";
				}

				SeumUI.label(nameRect, name, 27, TextAnchor.MiddleLeft, isSelected ? "#fdb55e" : "#debd95");

				string uploadTag = Strings.UI.notPublished;
				var color = "#CBCBCB";

				if (wasLevelLocallyUpdated(info.mapLocalPath)) {
					uploadTag = Strings.UI.updatedLocally;
					color = "#fff77d";
				}
				else if (info.mapId != 0 && !info.isCurrentlyPublishing) {
					uploadTag = Strings.UI.published;
					color = "#7CDE75";
				}

				if (info.publishError) {
					uploadTag = Strings.UI.error;
					color = "#DA5F5F";
				}

				Rect uploadRect = WorkshopPsd.levelItem_uploadBackground_rect;
                uploadRect.x -= viewAreaRect.x;
                uploadRect.y -= viewAreaRect.y;
                uploadRect.y += yOffset;
				SeumUI.label(uploadRect, uploadTag, 24, TextAnchor.MiddleCenter, color);
				GUI.DrawTexture(uploadRect, WorkshopPsd.levelItem_uploadBackground);


                Rect itemArea = WorkshopPsd.levelItem_item_area_rect;
                itemArea.y += yOffset - scrollPosition.y; //BECAUSE DUMB SCROLL VIEW IN IMMEDIATE MODE

                if (SeumUI.area(itemArea)) {
					selectedUserMod = info;
                }
            }

			GUI.EndScrollView();

            SeumUI.scrollViewHackMouseDown = false;
		}

        // Author, description and avatar below come from the current tab's selection.
        MapInfo selectedMap = selectedSubscribedMap;

        if (selectedTab == TAB_MY_LEVELS)
            selectedMap = selectedUserMap;

        if (selectedTab == TAB_MY_MODS)
            selectedMap = selectedUserMod;


		////////////////////////////////////////////////////////
		// DISPLAY COMMON INFO
		////////////////////////////////////////////////////////

        if (selectedMap != null) {
			SeumUI.label(WorkshopPsd.designerName_area_rect, selectedMap.authorName, 27, TextAnchor.MiddleLeft, "#debd95");

			SeumUI.label(WorkshopPsd.levelDescription_area_rect, selectedMap.mapDescription, 24, TextAnchor.UpperLeft, "#ee9d75");


			if (selectedMap.authorAvatar) {
                // Flip image vertically for drawing
                Rect flippedRect = WorkshopPsd.designerAvatar_rect;
                flippedRect.y += flippedRect.height;
                flippedRect.height = -flippedRect.height;
				GUI.DrawTexture(flippedRect, selectedMap.authorAvatar);
			}
			else {
				GUI.DrawTexture(WorkshopPsd.designerAvatar_rect, WorkshopPsd.designerAvatar);
			}
        }

		if (deleteMapSignal != "") {
			// Turned back on so the dialog's buttons respond; the next draw turns it off again
			// while the dialog stays open.
			if (!SeumUI.interactive)
				SeumUI.interactive = true;

			SeumUI.fullscreenQuad(SeumUI.transparentBlack);

			QuitDialogPsd.draw_box(0f, 0f, 1f, 1f, 1f, 1f);

			SeumUI.label(QuitDialogPsd.title_area_rect, Strings.UI.deleteLevelDialog, 46, TextAnchor.MiddleCenter, "#debd95");

			if (SeumUI.button(QuitDialogPsd.no_rect, Strings.UI.buttonCancel, ButtonType.Normal, 26, "")) {
				deleteMapSignal = "";
			}

			// deleteMap refreshes own levels directly; a deleted mod folder is picked up by the
			// folder count in update's next throttled pass. The signal is emptied either way,
			// closing the dialog.
			if (SeumUI.button(QuitDialogPsd.yes_rect, Strings.UI.buttonDelete, ButtonType.Normal, 26, "")) {
				deleteMap(deleteMapSignal);
				deleteMapSignal = "";
			}
		}
    }

	////////////////////////////////////////////////////////
	// STEAM CALLBACKS AND HELPERS
	////////////////////////////////////////////////////////

	private static void refreshAllDownloadedMaps () {
		// Two calls: the count sizes the array, then GetSubscribedItems fills it and returns how
		// many it wrote, which is the count used for the query.
		uint numSubscriptions = SteamUGC.GetNumSubscribedItems();

		PublishedFileId_t[] publishedFileIds = new PublishedFileId_t[numSubscriptions];
		uint numSubscribedItems = SteamUGC.GetSubscribedItems(publishedFileIds, numSubscriptions);

		UGCQueryHandle_t queryHandle = SteamUGC.CreateQueryUGCDetailsRequest(publishedFileIds, numSubscribedItems);
		SteamUGC.SetReturnMetadata(queryHandle, true);

		SteamAPICall_t apiCall = SteamUGC.SendQueryUGCRequest(queryHandle);

		// onUGCQueryCompletedAllMaps handles the reply; the CallResult stays in gcDontKill until
		// then.
		CallResult<SteamUGCQueryCompleted_t> callResult = CallResult<SteamUGCQueryCompleted_t>.Create(onUGCQueryCompletedAllMaps);
		callResult.Set(apiCall);

		gcDontKill.Add(callResult);
	}

	/// <summary>
	/// Re-queries details for the given ids. addIfNotExist picks the reply handler: true appends
	/// unknown ids to the subscribed list, false only refreshes entries already in it.
	/// </summary>
	private static void refreshSpecificDownloadedMaps (ulong[] mapIds, bool addIfNotExist = true) {
		PublishedFileId_t[] publishedFileIds = new PublishedFileId_t[mapIds.Length];

		for (int i = 0; i < mapIds.Length; ++i) {
			publishedFileIds[i] = new PublishedFileId_t(mapIds[i]);
		}

		UGCQueryHandle_t queryHandle = SteamUGC.CreateQueryUGCDetailsRequest(publishedFileIds, (uint) publishedFileIds.Length);
		SteamUGC.SetReturnMetadata(queryHandle, true);

		SteamAPICall_t apiCall = SteamUGC.SendQueryUGCRequest(queryHandle);

		CallResult<SteamUGCQueryCompleted_t> callResult;

		if (addIfNotExist) {
			callResult = CallResult<SteamUGCQueryCompleted_t>.Create(onUGCQueryCompletedSpecificMapsAdd);
		}
		else {
			callResult = CallResult<SteamUGCQueryCompleted_t>.Create(onUGCQueryCompletedSpecificMapsDontAdd);
		}

		callResult.Set(apiCall);

		gcDontKill.Add(callResult);
	}

	/// <summary>
	/// When no subscriptions remain the whole list is dropped; otherwise only the matching entry is
	/// removed.
	/// </summary>
	private static void onItemUnsubscribed (RemoteStoragePublishedFileUnsubscribed_t info) {
        if (SteamUGC.GetNumSubscribedItems() == 0) {
            subscribedMapInfos.Clear();
            changeSelectedSubscribedMap(null);
            return;
        }

		removeMapFromList(info.m_nPublishedFileId.m_PublishedFileId);
    }

	/// <summary>
	/// A new subscription is queried on its own and appended when the reply arrives.
	/// </summary>
	private static void onItemSubscribed (RemoteStoragePublishedFileSubscribed_t info) {
        refreshSpecificDownloadedMaps(new ulong[] { info.m_nPublishedFileId.m_PublishedFileId });
    }

	/// <summary>
	/// Marks the matching entry installed, records its folder and the folder's creation time, then
	/// re-queries so state, content type and preview are refreshed.
	/// </summary>
	private static void onItemInstalled (ItemInstalled_t info) {
		Debug.Log("Item installed");

        for (int i = 0; i < subscribedMapInfos.Count; ++i) {
            if (info.m_nPublishedFileId.m_PublishedFileId == subscribedMapInfos[i].mapId) {
                subscribedMapInfos[i].mapDownloadState = EItemState.k_EItemStateInstalled;

                ulong		sizeOnDisk;
                string		folder;

                uint		timeStamp;
                // 5000 is the length of the folder buffer the call may fill.
                SteamUGC.GetItemInstallInfo(info.m_nPublishedFileId, out sizeOnDisk, out folder, 5000, out timeStamp);

                subscribedMapInfos[i].mapLocalPath           = folder;
                subscribedMapInfos[i].mapDownloadTimestamp   = Directory.GetCreationTime(folder);

                refreshSpecificDownloadedMaps(new ulong[] { info.m_nPublishedFileId.m_PublishedFileId});
            }
        }
	}

	/// <summary>
	/// A persona change retries the avatar for that user; setAvatarImage ignores the 0 or -1
	/// handles.
	/// </summary>
	private static void onPersonaChanged (PersonaStateChange_t info) {
		int image = SteamFriends.GetLargeFriendAvatar(new CSteamID(info.m_ulSteamID));
		setAvatarImage(info.m_ulSteamID, image);
	}

	private static void onAvatarLoaded (AvatarImageLoaded_t info) {
		setAvatarImage(info.m_steamID.m_SteamID, info.m_iImage);
	}

	/// <summary>
	/// Builds one texture per call from the RGBA buffer and assigns that same texture to every
	/// entry by this author across all three lists.
	/// </summary>
	private static void setAvatarImage (ulong userId, int imageId) {
		// Neither 0 nor -1 is a usable image handle, so nothing is built for them.
		if (imageId == 0 || imageId == -1) {
			return;
		}
		else {
			uint width;
			uint height;

			SteamUtils.GetImageSize(imageId, out width, out height);

			// Four bytes per pixel: a 64 × 64 avatar needs 16384 bytes.
			byte[] pixels = new byte[width * height * 4];


			if (SteamUtils.GetImageRGBA(imageId, pixels, (int) (4 * width * height))) {
				// Uncompressed RGBA32 with no mipmaps, loaded straight from the buffer.
				Texture2D img = new Texture2D((int) width, (int) height, TextureFormat.RGBA32, false, true);
				img.LoadRawTextureData(pixels);
				img.Apply();

				for (int i = 0; i < subscribedMapInfos.Count; ++i) {
					if (subscribedMapInfos[i].authorId == userId) {
						subscribedMapInfos[i].authorAvatar = img;
						subscribedMapInfos[i].helperAuthorAvatarLoaded = true;
					}
				}

				for (int i = 0; i < userMaps.Count; ++i) {
					if (userMaps[i].authorId == userId) {
						userMaps[i].authorAvatar = img;
						userMaps[i].helperAuthorAvatarLoaded = true;
					}
				}

				for (int i = 0; i < userMods.Count; ++i) {
					if (userMods[i].authorId == userId) {
						userMods[i].authorAvatar = img;
						userMods[i].helperAuthorAvatarLoaded = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Full refresh: entries are marked unpopulated, each result is rebuilt into a new MapInfo that
	/// replaces the entry with the same id or is appended, and entries the query did not return are
	/// swept out.
	/// </summary>
	private static void onUGCQueryCompletedAllMaps (SteamUGCQueryCompleted_t callback, bool failure) {
        foreach (MapInfo info in subscribedMapInfos) {
            info.helperMapInfoPopulated = false;
        }

        List<ulong> mapsPlayed = getListOfPlayedMaps();

        for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {
            SteamUGCDetails_t	details;
            SteamUGC.GetQueryUGCResult(callback.m_handle, i, out details);

			MapInfo info = fillMapInfo(callback, details, i, null);

			bool updatedInfo = false;
            for (int j = 0; j < subscribedMapInfos.Count; ++j) {
                if (subscribedMapInfos[j].mapId == info.mapId) {
                    // Avatar state carries over so the replacement neither shows the placeholder
                    // nor fetches the avatar again.
                    info.helperAuthorAvatarLoaded = subscribedMapInfos[j].helperAuthorAvatarLoaded;
                    info.authorAvatar = subscribedMapInfos[j].authorAvatar;
                    subscribedMapInfos[j] = info;
					updatedInfo = true;
                }
            }

			if (!updatedInfo) {
				subscribedMapInfos.Add(info);
			}

            // New unless the id is in the played list.
            info.isMapNew = true;
            for (int j = 0; j < mapsPlayed.Count; ++j) {
                if (info.mapId == mapsPlayed[j]) {
                    info.isMapNew = false;
                }
            }
        }

        MapInfo mapToRemove6 = null;
        // Sweeps entries the query did not return, clearing the selection if it was one of them.
        while ((mapToRemove6 = subscribedMapInfos.FirstOrDefault(x => x.helperMapInfoPopulated == false)) != null) {
            subscribedMapInfos.Remove(mapToRemove6);

            if (selectedSubscribedMap != null && mapToRemove6.mapId == selectedSubscribedMap.mapId) {
                changeSelectedSubscribedMap(null);
            }
        }

        // Newest install folder first by negating the comparison; entries whose timestamp was
        // never set hold DateTime.MinValue and sort last.
        subscribedMapInfos.Sort((x, y) => {
			return (-1) * x.mapDownloadTimestamp.CompareTo(y.mapDownloadTimestamp);
		});
    }	

	/// <summary>
	/// Refreshes known entries in place through fillMapInfo's reuse path, keeping their avatar;
	/// unknown ids become new entries.
	/// </summary>
	private static void onUGCQueryCompletedSpecificMapsAdd (SteamUGCQueryCompleted_t callback, bool failure) {
        for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {
			bool			updatedSpecificMap = false;

			SteamUGCDetails_t	details;
			SteamUGC.GetQueryUGCResult(callback.m_handle, i, out details);

			for (int j = 0; j < subscribedMapInfos.Count; ++j) {
				if (details.m_nPublishedFileId.m_PublishedFileId == subscribedMapInfos[j].mapId) {
					updatedSpecificMap = true;
					subscribedMapInfos[j] = fillMapInfo(callback, details, i, subscribedMapInfos[j]);
				}
			}

			if (!updatedSpecificMap) {
				MapInfo info = fillMapInfo(callback, details, i, null);

				subscribedMapInfos.Add(info);
			}
        }

		subscribedMapInfos.Sort((x, y) => {
			return (-1) * x.mapDownloadTimestamp.CompareTo(y.mapDownloadTimestamp);
		});
	}
		
	/// <summary>
	/// Refreshes known entries only; ids not in the list, such as the player's own just-published
	/// item, are ignored.
	/// </summary>
	private static void onUGCQueryCompletedSpecificMapsDontAdd (SteamUGCQueryCompleted_t callback, bool failure) {
        for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {
			SteamUGCDetails_t	details;
			SteamUGC.GetQueryUGCResult(callback.m_handle, i, out details);

			for (int j = 0; j < subscribedMapInfos.Count; ++j) {
				if (details.m_nPublishedFileId.m_PublishedFileId == subscribedMapInfos[j].mapId) {
					subscribedMapInfos[j] = fillMapInfo(callback, details, i, subscribedMapInfos[j]);
				}
			}
        }

		subscribedMapInfos.Sort((x, y) => {
			return (-1) * x.mapDownloadTimestamp.CompareTo(y.mapDownloadTimestamp);
		});
	}
	
	/// <summary>
	/// Fills the given MapInfo in place, or a new one when map is null. Most fields come at once
	/// from the details and install info; the preview, the vote and the DLC dependencies arrive
	/// later through a coroutine and two CallResults.
	/// </summary>
	private static MapInfo fillMapInfo (SteamUGCQueryCompleted_t callback, SteamUGCDetails_t details, uint index, MapInfo map) {
		MapInfo info = map;
		
		if (info == null) {
			info = new MapInfo();
        }

		ulong       sizeOnDisk;
		string      folder;
		uint        timeStamp;
		SteamUGC.GetItemInstallInfo(details.m_nPublishedFileId, out sizeOnDisk, out folder, 5000, out timeStamp);

		string      previewImageUrl;
		SteamUGC.GetQueryUGCPreviewURL(callback.m_handle, index, out previewImageUrl, 5000);

        info.mapDownloadState = (EItemState) SteamUGC.GetItemState(details.m_nPublishedFileId);

        // An item needing an update is queued for download at normal priority.
        if ((info.mapDownloadState & EItemState.k_EItemStateNeedsUpdate) != 0) {
            SteamUGC.DownloadItem(details.m_nPublishedFileId, false);
        }

        // Up-vote share scaled to 0–5. Zero votes would give NaN, but the check below replaces any
        // total under two with -1.
        info.mapScore               = (5 * ((float) details.m_unVotesUp / (float) (details.m_unVotesUp + details.m_unVotesDown)));

        if (details.m_unVotesDown + details.m_unVotesUp < 2) {
            info.mapScore = -1f;
        }
        
        info.mapLocalPath           = folder;
		info.mapPreviewImageUrl		= previewImageUrl;
		
        if (!String.IsNullOrEmpty(info.mapLocalPath)) {
            info.mapDownloadTimestamp   = Directory.GetCreationTime(info.mapLocalPath);
        }

        // The coroutine reads mapPreviewImageUrl, which is already set above.
        Executor.GetInstance().StartCoroutine(getMapPreviewImage(info));

        info.mapTitle               = details.m_rgchTitle;
        info.mapDescription         = details.m_rgchDescription;
        info.mapId                  = details.m_nPublishedFileId.m_PublishedFileId;
        // The last-updated time doubles as the revision.
        info.mapRevision            = details.m_rtimeUpdated;

        info.authorId               = details.m_ulSteamIDOwner;

        // Marks the entry as seen for the sweep in onUGCQueryCompletedAllMaps and enables author
        // name lookup in update.
        info.helperMapInfoPopulated = true;

        if (!String.IsNullOrEmpty(folder)) {
            // Any .sag file in the install folder marks the item as a mod, which changes how play
            // loads it.
            foreach (string file in Directory.GetFiles(folder)) {
                if (file.EndsWith(".sag")) {
                    info.isMod = true;
                }
            }
        }


        //  Current user vote state
        setSubscribedItemVote(info.mapId);


        //  Required DLC
        info.dlcRequirementsKnown = false;
        // Requirements restart empty and unknown on every refill, so players lacking a DLC are
        // blocked from playing until the new reply arrives.
        info.DLCsRequired = new List<DLCRequirement>();

        // The reply looks the entry up by id in subscribedMapInfos, where the caller has placed it
        // by the time Steam dispatches callbacks.
        SteamAPICall_t apiCall = SteamUGC.GetAppDependencies(new PublishedFileId_t(info.mapId));
        {
			CallResult<GetAppDependenciesResult_t> callResult = CallResult<GetAppDependenciesResult_t>.Create(finishGetAppDependenciesCallback);
			callResult.Set(apiCall);

			gcDontKill.Add(callResult);
		}
		
		return info;
	}

    /// <summary>
    /// Linear search of the subscribed list by id; null when absent, so replies for removed items
    /// are dropped.
    /// </summary>
    private static MapInfo getUserMapWithId(ulong id) {
        MapInfo info = null;

        for (int i = 0; i < subscribedMapInfos.Count; ++i) {
            if (subscribedMapInfos[i].mapId == id) {
                info = subscribedMapInfos[i];
                break;
            }
        }

        return info;
    }

    private static void finishGetAppDependenciesCallback (GetAppDependenciesResult_t result, bool failure) {
        if (!failure && result.m_eResult == EResult.k_EResultOK) {
            MapInfo info = getUserMapWithId(result.m_nPublishedFileId.m_PublishedFileId);

            if (info != null) {
                // A mismatch is only logged; the loop still walks the total count.
                if (result.m_nTotalNumAppDependencies != result.m_nNumAppDependencies) {
                    Debug.Log("m_nTotalNumAppDependencies != m_nNumAppDependencies");
                }

                for (int i = 0; i < result.m_nTotalNumAppDependencies; ++i) {
                    var appId = result.m_rgAppIDs[i].m_AppId;

                    // The two known app ids map to the two requirements; any other id is logged
                    // and ignored.
                    if (appId == 713560) {
                        info.DLCsRequired.Add(DLCRequirement.TDSotM);
                    }
                    else if (appId == 1949040) {
                        info.DLCsRequired.Add(DLCRequirement.DMTNT);
                    }
                    else {
                        Debug.Log("Unknown dependency ID: " + appId + "!");
                    }
                }

                // Set only after a successful reply for an entry still in the list.
                info.dlcRequirementsKnown = true;
            }
        }
    }    
        
	////////////////////////////////////////////////////////
	// WORKSHOP CALLS
	////////////////////////////////////////////////////////
		                
	private static List<ulong> getListOfPlayedMaps() {
		// Reads Workshop.bin: an Int32 count followed by that many UInt64 ids. A missing file
		// gives an empty list.
		List<ulong>		output = new List<ulong>();

        string			pathToFile = Path.Combine(Application.persistentDataPath, "Workshop.bin");

		if (File.Exists(pathToFile)) {
			// List of maps the player has already seen.
			var		stream = File.OpenRead(pathToFile);

			try {
				var		reader = new BinaryReader(stream);
				int		count = reader.ReadInt32();

				// The length must match exactly: 3 ids need 4 + 8 × 3 = 28 bytes. A negative count
				// or any other length throws into the catch, which returns an empty list.
				if (count < 0 || stream.Length != 4L + 8L * count)
					throw new InvalidDataException();

				for (int i = 0; i < count; ++i)
					output.Add(reader.ReadUInt64());
			}
			catch {
				output = new List<ulong>();
				Debug.Log("UGC: workshop.bin in incorrect format");
			}

			stream.Close();
		}

		return output;
	}

	/// <summary>
	/// Rewrites the whole file with the id appended, only when it is not already listed. A file in
	/// the wrong format reads as empty, so it is replaced by one holding just this id.
	/// </summary>
	private static void saveMapPlayed(ulong mapId) {
		string			pathToFile = Path.Combine(Application.persistentDataPath, "Workshop.bin");
		var				output = getListOfPlayedMaps();

		if (!output.Contains(mapId)) {
			output.Add(mapId);

			var			stream = File.Create(pathToFile);
			var			writer = new BinaryWriter(stream);
			writer.Write(output.Count);
			foreach (ulong id in output)
				writer.Write(id);
			writer.Flush();
			stream.Close();
		}
	}

	/// <summary>
	/// Loads a texture from the entry's URL, remote for subscribed items and a local file URL to
	/// Preview.jpg for own ones; on any error the placeholder image is used.
	/// </summary>
	private static IEnumerator getMapPreviewImage (MapInfo info) {
        UnityWebRequest www = UnityWebRequestTexture.GetTexture(info.mapPreviewImageUrl);
        yield return www.SendWebRequest();

		if (www.error == null) {
			info.mapPreviewImage = DownloadHandlerTexture.GetContent(www);
		}
		else {
			info.mapPreviewImage = (Texture2D) WorkshopPsd.levelImage;
		}
	}

	/// <summary>
	/// Sends the vote without waiting for its result, then re-queries the item so the score and
	/// vote state update.
	/// </summary>
	public static void setItemVoteOnWorkshop (ulong mapId, bool thumbsUp) {
		SteamUGC.SetUserItemVote(new PublishedFileId_t(mapId), thumbsUp);
		refreshSpecificDownloadedMaps(new ulong[] { mapId });
	}

	/// <summary>
	/// Asks for the player's vote and writes it to each subscribed entry with that id. The flags
	/// are tested skipped, down, up, so a later true flag wins.
	/// </summary>
	public static void setSubscribedItemVote (ulong mapId) {
		SteamAPICall_t apiCall = SteamUGC.GetUserItemVote(new PublishedFileId_t(mapId));
		CallResult<GetUserItemVoteResult_t> callResult = CallResult<GetUserItemVoteResult_t>.Create((t, failure) => {
			for (int i = 0; i < subscribedMapInfos.Count; ++i) {
				if (subscribedMapInfos[i].mapId == t.m_nPublishedFileId.m_PublishedFileId) {
					if (t.m_bVoteSkipped) {
						subscribedMapInfos[i].voteState = VoteState.DidntVote;
					}

					if (t.m_bVotedDown) {
						subscribedMapInfos[i].voteState = VoteState.DownVote;
					}

					if (t.m_bVotedUp) {
						subscribedMapInfos[i].voteState = VoteState.UpVote;
					}
				}
			}
		});

		callResult.Set(apiCall);
		gcDontKill.Add(callResult);
	}

	/// <summary>
	/// Unsubscribes and removes the entry only on an OK reply.
	/// </summary>
	private static void unsubscribeFromItem (ulong mapId) {
		SteamAPICall_t apiCall = SteamUGC.UnsubscribeItem(new PublishedFileId_t(mapId));
		CallResult<RemoteStorageUnsubscribePublishedFileResult_t> callResult = CallResult<RemoteStorageUnsubscribePublishedFileResult_t>.Create((t, failure) => {
			if (t.m_eResult == EResult.k_EResultOK) {
				removeMapFromList(mapId);
			}
		});

		callResult.Set(apiCall);
		gcDontKill.Add(callResult);
	}

	/// <summary>
	/// Removes the first entry with the id and clears the subscribed selection if it pointed at
	/// that id; an id no longer listed changes nothing.
	/// </summary>
	private static void removeMapFromList (ulong mapId) {
		for (int i = 0; i < subscribedMapInfos.Count; ++i) {
            if (subscribedMapInfos[i].mapId == mapId) {
                subscribedMapInfos.Remove(subscribedMapInfos[i]);
                break;
            }
        }

        if (selectedSubscribedMap != null && selectedSubscribedMap.mapId == mapId) {
            changeSelectedSubscribedMap(null);
        }
	}

    /// <summary>
    /// Deletes .blend1 files in the folder itself, not in subfolders.
    /// </summary>
    private static void removeBlend1Files (string path) {
        string[] files = Directory.GetFiles(path);

        for (int i = 0; i < files.Length; ++i) {
            if (Path.GetFileName(files[i]).EndsWith(".blend1")) {
                File.Delete(files[i]);
            }
        }
    }

	/// <summary>
	/// Queries each own level with a non-zero id so the reply can reset ids of items no longer on
	/// the workshop.
	/// </summary>
	private static void checkIfUserMapsArePublished () {
		List<PublishedFileId_t>		mapsToCheck = new List<PublishedFileId_t>();

		for (int i = 0; i < userMaps.Count; ++i) {
			if (userMaps[i].mapId != 0) {
				mapsToCheck.Add(new PublishedFileId_t(userMaps[i].mapId));
			}
		}

		SteamAPICall_t apiCall = SteamUGC.SendQueryUGCRequest(SteamUGC.CreateQueryUGCDetailsRequest(mapsToCheck.ToArray(), (uint) mapsToCheck.Count));

		CallResult<SteamUGCQueryCompleted_t> callResult = CallResult<SteamUGCQueryCompleted_t>.Create(onCheckUserMapsCompleted);
		callResult.Set(apiCall);

		gcDontKill.Add(callResult);
	}

	/// <summary>
	/// A result with an empty title is treated as an item that no longer exists: its id is reset to
	/// 0 in memory and in Id.bin, so the next publish creates a new item.
	/// </summary>
	private static void onCheckUserMapsCompleted (SteamUGCQueryCompleted_t callback, bool failure) {
		for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {
			SteamUGCDetails_t	details;
			SteamUGC.GetQueryUGCResult(callback.m_handle, i, out details);

			if (String.IsNullOrEmpty(details.m_rgchTitle)) {
				for (int j = 0; j < userMaps.Count; ++j) {
					if (userMaps[j].mapId == details.m_nPublishedFileId.m_PublishedFileId) {
						userMaps[j].mapId = 0;
						writeIdToDisk(userMaps[j].mapLocalPath, 0);
					}
				}
			}
		}
	}



    ////////////////////////////////////////////////////////
    // LEVEL EDITOR INTERACTION
    ////////////////////////////////////////////////////////

	private static void refreshUserMaps() {
		// Rebuilds own levels from the UGC folder by mark-and-sweep: old entries are marked, one
		// new entry is built per readable folder, then the marked ones are dropped.
		numBadMapFolders = 0;
		string[] dirs = Directory.GetDirectories(pathToUserMaps);

        foreach (MapInfo info in userMaps) {
            info.helperMapInfoPopulated = false;
        }

		for (int i = 0; i < dirs.Length; ++i) {
			string		pathToMapRoot = Path.Combine(dirs[i], "Content/Level.sap");

			// Folders without a readable Content/Level.sap are counted as bad, so the folder-count
			// check in update stays balanced.
			if (!File.Exists(pathToMapRoot)) {
				numBadMapFolders++;
				continue;
			}

			LevelEditor.LevelData levelData;
			try {
				// A load failure also counts the folder as bad.
				levelData = LevelEditor.loadLevelData(pathToMapRoot, true);
			} catch {
				numBadMapFolders++;
				continue;
			}
			// 0 when Id.bin is missing, meaning not yet published.
			ulong		mapId = readIdFromDisk(dirs[i]);

			MapInfo info = new MapInfo();
			// Own levels always carry the signed-in player as author.
			info.authorId			= SteamUser.GetSteamID().m_SteamID;
			info.authorName			= SteamFriends.GetPersonaName();
			info.mapId				= mapId;
			info.mapTitle			= levelData.levelName;
			info.mapDescription		= levelData.levelDescription;
			info.mapLocalPath		= dirs[i];
			info.mapPreviewImageUrl	= "file:///" + dirs[i] + "/Preview.jpg";

			Executor.GetInstance().StartCoroutine(getMapPreviewImage(info));


            //	Determine which DLCs it needs to play
            info.helperMapInfoPopulated = true;
            info.unpublishedDLCsRequired = new List<DLCRequirement>();

            // A level without object sources requires nothing.
            if (levelData.objectSources == null) {
                levelData.objectSources = new LevelEditor.ObjectsSource[0];
            }

            // Each object source adds a requirement: BASE adds TDSotM and DMTNT adds DMTNT.
            // Duplicates can appear; the list is only read with Contains.
            for (int j = 0; j < levelData.objectSources.Length; ++j) {
                if (levelData.objectSources[j] == LevelEditor.ObjectsSource.BASE) {
                    info.unpublishedDLCsRequired.Add(DLCRequirement.TDSotM);
                }

                if (levelData.objectSources[j] == LevelEditor.ObjectsSource.DMTNT) {
                    info.unpublishedDLCsRequired.Add(DLCRequirement.DMTNT);
                }
            }

			userMaps.Add(info);
		}

        MapInfo mapToRemove = null;
        // Each old entry is still unpopulated because new objects were built, so all are removed
        // and a selection pointing at one becomes null; draw then selects the first row.
        while ((mapToRemove = userMaps.FirstOrDefault(x => x.helperMapInfoPopulated == false)) != null) {
            userMaps.Remove(mapToRemove);

            if (selectedUserMap != null && mapToRemove == selectedUserMap) {
                selectedUserMap = null;
            }
        }
	}

	/// <summary>
	/// The same mark-and-sweep for mod folders; only Level.blend must exist, while the name and
	/// description are read from Level.sag.
	/// </summary>
	private static void refreshUserMods() {
		numBadModFolders = 0;
		string[] dirs = Directory.GetDirectories(pathToUserMods);

        for (int i = 0; i < userMods.Count; ++i) {
            userMods[i].helperMapInfoPopulated = false;
        }

		for (int i = 0; i < dirs.Length; ++i) {
			string		pathToBinary = Path.Combine(dirs[i], "Level.blend");

			string		pathToMod = Path.Combine(dirs[i], "Level.sag");

			if (!File.Exists(pathToBinary)) {
				numBadModFolders++;
				continue;
			}

			ulong		mapId = readIdFromDisk(dirs[i]);

			MapInfo		map = new MapInfo();
			map.authorId		= SteamUser.GetSteamID().m_SteamID;
			map.authorName		= SteamFriends.GetPersonaName();
			map.mapId			= mapId;
			map.mapLocalPath	= dirs[i];
			map.mapPreviewImageUrl	= "file:///" + dirs[i] + "/Preview.jpg";

			Executor.GetInstance().StartCoroutine(getMapPreviewImage(map));

			map.helperMapInfoPopulated			= true;
            map.unpublishedDLCsRequired			= new List<DLCRequirement>();


			//	Generate data
			RuntimeLevelImport.ModInfo info = RuntimeLevelImport.getBlenderLevelInfo(pathToMod);

			map.mapTitle		= info.name;
			map.mapDescription	= info.description;
			// Mods leave unpublishedDLCsRequired empty, so publishing one removes both app
			// dependencies.
			map.isMod			= true;

			userMods.Add(map);
		}

        MapInfo mapToRemove = null;
        while ((mapToRemove = userMods.FirstOrDefault(x => x.helperMapInfoPopulated == false)) != null) {
            userMods.Remove(mapToRemove);

            if (selectedUserMod != null && mapToRemove == selectedUserMod) {
                selectedUserMod = null;
            }
        }
	}

    /// <summary>
    /// Only one publish can run at a time. The callbacks clear currentlyPublishingMapInfo when the
    /// publish finishes or fails, and closing the menu clears it when it cancels them.
    /// </summary>
    private static void uploadMap (MapInfo map) {
		// Returns at once while another publish is running.
		if (currentlyPublishingMapInfo != null)
			return;

        currentlyPublishingMapInfo = map;
        currentlyPublishingMapInfo.isCurrentlyPublishing = true;

		publishRetryCount = 0;

        // A nameless entry is flagged as an error and released at once, with no workshop call.
        if (string.IsNullOrEmpty(currentlyPublishingMapInfo.mapTitle))
        {
            Debug.Log("Error: Level name is undefined.");
            currentlyPublishingMapInfo.publishError = true;
            currentlyPublishingMapInfo.isCurrentlyPublishing = false;
            currentlyPublishingMapInfo = null;
            return;
        }

        // Id 0 means never published or reset, so an item must be created first.
        if (currentlyPublishingMapInfo.mapId == 0) {
            createLevelInWorkshop();
        }
        else {
            publishMapToWorkshop();
        }
    }

    private static void createLevelInWorkshop () {
        // The reply goes to createPublishCallback, which continues the chain.
        SteamAPICall_t	apiCall = SteamUGC.CreateItem(new AppId_t(457210), EWorkshopFileType.k_EWorkshopFileTypeCommunity);

		CallResult<CreateItemResult_t> callResult = CallResult<CreateItemResult_t>.Create(createPublishCallback);
        callResult.Set(apiCall);

		gcDontKill.Add(callResult);

        Debug.Log("UGC: First publish, creating new id.");
    }

    private static void createPublishCallback(CreateItemResult_t callback, bool failure)
    {
		// On success the new id is kept in memory only; Id.bin is written after the upload
		// succeeds.
		if (!failure && callback.m_eResult == EResult.k_EResultOK) {
			Debug.Log("UGC: New id created.");
			currentlyPublishingMapInfo.mapId = callback.m_nPublishedFileId.m_PublishedFileId;

			// When the player still has to accept the legal agreement, the item page opens in the
			// overlay and publishing continues anyway.
			if (callback.m_bUserNeedsToAcceptWorkshopLegalAgreement) {
				SteamFriends.ActivateGameOverlayToWebPage("steam://url/CommunityFilePage/" + callback.m_nPublishedFileId.ToString(), EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default);
			}

			publishMapToWorkshop();
		}
		else {
			Debug.Log("UGC: Id failed. " + callback.m_nPublishedFileId.ToString());
			// Failure ends the chain and frees the publish slot.
			currentlyPublishingMapInfo.publishError = true;
			currentlyPublishingMapInfo.isCurrentlyPublishing = false;
			currentlyPublishingMapInfo = null;
		}
	}

    private static void publishMapToWorkshop ()
	{
        Debug.Log("UGC: Publishing map to workshop.");

        UGCUpdateHandle_t updateHandle = SteamUGC.StartItemUpdate(new AppId_t(457210), new PublishedFileId_t(currentlyPublishingMapInfo.mapId));

        SteamUGC.SetItemTitle(updateHandle,       currentlyPublishingMapInfo.mapTitle);
        SteamUGC.SetItemDescription(updateHandle, currentlyPublishingMapInfo.mapDescription);
		SteamUGC.SetItemVisibility(updateHandle, ERemoteStoragePublishedFileVisibility.k_ERemoteStoragePublishedFileVisibilityPublic);

		// Mods upload their whole folder, levels only Content; both use Preview.jpg from the
		// folder root.
		if (currentlyPublishingMapInfo.isMod) {
            SteamUGC.SetItemContent(updateHandle, currentlyPublishingMapInfo.mapLocalPath);
            // The removal happens before SubmitItemUpdate below, so those files are gone when the
            // upload is submitted.
            removeBlend1Files(currentlyPublishingMapInfo.mapLocalPath);
        }
        else {
            SteamUGC.SetItemContent(updateHandle,     currentlyPublishingMapInfo.mapLocalPath + "/Content");
        }
        
        SteamUGC.SetItemPreview(updateHandle,     currentlyPublishingMapInfo.mapLocalPath + "/Preview.jpg");
        

        // For each DLC the dependency is added when required and removed otherwise, so the
        // published list follows the local one. These results are only logged and are not waited
        // for.
        AppId_t             appId_DSotM = new AppId_t(713560);
        AppId_t             appId_DMTnT = new AppId_t(1949040);
        PublishedFileId_t   mapId = new PublishedFileId_t(currentlyPublishingMapInfo.mapId);

        if (currentlyPublishingMapInfo.unpublishedDLCsRequired.Contains(DLCRequirement.TDSotM)) {
			SteamAPICall_t addAppDependencyApiCall = SteamUGC.AddAppDependency(mapId, appId_DSotM);

			CallResult<AddAppDependencyResult_t> addAppDependencyCbApiCall = CallResult<AddAppDependencyResult_t>.Create(finishAddAppDependencyCallback);
			addAppDependencyCbApiCall.Set(addAppDependencyApiCall);

			gcDontKill.Add(addAppDependencyCbApiCall);
        }
        else {
			SteamAPICall_t removeAppDependencyApiCall = SteamUGC.RemoveAppDependency(mapId, appId_DSotM);

			CallResult<RemoveAppDependencyResult_t> removeAppDependencyCbApiCall = CallResult<RemoveAppDependencyResult_t>.Create(finishRemoveAppDependencyCallback);
			removeAppDependencyCbApiCall.Set(removeAppDependencyApiCall);

			gcDontKill.Add(removeAppDependencyCbApiCall);
        }
        
        if (currentlyPublishingMapInfo.unpublishedDLCsRequired.Contains(DLCRequirement.DMTNT)) {
			SteamAPICall_t addAppDependencyApiCall = SteamUGC.AddAppDependency(mapId, appId_DMTnT);

			CallResult<AddAppDependencyResult_t> addAppDependencyCbApiCall = CallResult<AddAppDependencyResult_t>.Create(finishAddAppDependencyCallback);
			addAppDependencyCbApiCall.Set(addAppDependencyApiCall);

			gcDontKill.Add(addAppDependencyCbApiCall);
        }
        else {
			SteamAPICall_t removeAppDependencyApiCall = SteamUGC.RemoveAppDependency(mapId, appId_DMTnT);

			CallResult<RemoveAppDependencyResult_t> removeAppDependencyCbApiCall = CallResult<RemoveAppDependencyResult_t>.Create(finishRemoveAppDependencyCallback);
			removeAppDependencyCbApiCall.Set(removeAppDependencyApiCall);

			gcDontKill.Add(removeAppDependencyCbApiCall);
        }

        Debug.Log("start upload");
        // Submitted with the change note Update; finishPublishCallback ends the chain.
        SteamAPICall_t apiCall = SteamUGC.SubmitItemUpdate(updateHandle, "Update");
        CallResult<SubmitItemUpdateResult_t> finalCallResult = CallResult<SubmitItemUpdateResult_t>.Create(finishPublishCallback);
        finalCallResult.Set(apiCall);

		gcDontKill.Add(finalCallResult);
    }

	private static void finishAddAppDependencyCallback (AddAppDependencyResult_t result, bool faliure) {
		if (!faliure && result.m_eResult == EResult.k_EResultOK) {
			Debug.Log("Added app dependency");
		}	
	}

	private static void finishRemoveAppDependencyCallback (RemoveAppDependencyResult_t result, bool faliure) {
		if (!faliure && result.m_eResult == EResult.k_EResultOK) {
			Debug.Log("Removed app dependency");
		}	
	}

    private static void finishPublishCallback(SubmitItemUpdateResult_t callback, bool faliure)
    {
        if (callback.m_eResult == EResult.k_EResultOK)
        {
            Debug.Log("UGC: Publishing success");
            ulong publishedMapId = currentlyPublishingMapInfo.mapId;
            // Writing Id.bin gives it a newer time than Level.sap, which clears the
            // updated-locally tag. The refresh does not add the item to the subscribed list.
            writeIdToDisk(currentlyPublishingMapInfo.mapLocalPath, publishedMapId);

			refreshSpecificDownloadedMaps(new ulong[] { publishedMapId }, false);
        }
        else if (callback.m_eResult == EResult.k_EResultFileNotFound)
        {
			// FileNotFound treats the item as gone: the id is reset on disk and in memory, and the
			// publish slot stays held for the retry.
			writeIdToDisk(currentlyPublishingMapInfo.mapLocalPath, 0);
			currentlyPublishingMapInfo.mapId = 0;

			// The count is 0 when a publish starts, so the first miss gives 1 and creates a new
			// item, while a second gives 2 and creates none.
			publishRetryCount++;
			if(publishRetryCount < 2) {
				createLevelInWorkshop();
			}
		}
        else
        {
            Debug.Log("UGC: Publishing error");
            if (callback.m_bUserNeedsToAcceptWorkshopLegalAgreement)
            {
                Debug.Log("UGC: Publishing error - needs to accept agreement.");
            }
            currentlyPublishingMapInfo.publishError = true;
        }

		// Every other outcome ends the chain: the slot is freed, the overlay opens on the item
		// page and one of three OneLiners lines is spoken.
		if (callback.m_eResult != EResult.k_EResultFileNotFound) {
			ulong mapId = currentlyPublishingMapInfo.mapId;
			currentlyPublishingMapInfo.isCurrentlyPublishing = false;
			currentlyPublishingMapInfo = null;

			SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/sharedfiles/filedetails/?id=" + mapId.ToString(), EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default); 

			// Roughly 30% for the first line, 30% for the second and 40% for the third.
			float randomTalk = UnityEngine.Random.Range(0f, 1f);
			if(randomTalk < 0.3f) {
				OneLiners.speak(OneLiners.marty.publishedNowWeWait);
			}
			else if(randomTalk < 0.6f) {
				OneLiners.speak(OneLiners.marty.publishedGloryAwaits);
			}
			else {
				OneLiners.speak(OneLiners.marty.publishedWaitOnRoyalties);
			}
		}
    }

	private static void leaderboardFoundOrCreated (LeaderboardFindResult_t callback, bool failure) {
		if (callback.m_bLeaderboardFound == 0 || failure) {
			Debug.Log("UGC: There was an error retrieving the leaderboard for " + callback.m_hSteamLeaderboard.m_SteamLeaderboard.ToString());
		}
		else {
			Debug.Log("UGC: leaderboardFoundOrCreated");
		}
	}

	/// <summary>
	/// True when Content/Level.sap was written after Id.bin, meaning the level changed since the
	/// last publish or id reset; false when either file is missing.
	/// </summary>
	private static bool wasLevelLocallyUpdated(string levelDirPath)
	{
		string fileThatShowsLastUpdate = Path.Combine(levelDirPath, "Content/Level.sap");
		string fileThatShowsLastPublish = Path.Combine(levelDirPath, "Id.bin");

		if(!File.Exists(fileThatShowsLastUpdate) || !File.Exists(fileThatShowsLastPublish))
			return false;

		DateTime lastTimeItWasUpdated = File.GetLastWriteTime(fileThatShowsLastUpdate);
		DateTime lastTimeItWasPublished = File.GetLastWriteTime(fileThatShowsLastPublish);

		return DateTime.Compare(lastTimeItWasUpdated, lastTimeItWasPublished) > 0;
    }

    /// <summary>
    /// Removes the folder tree and rebuilds own levels.
    /// </summary>
    private static void deleteMap(string levelDirPath) {
		Directory.Delete(levelDirPath, true);
		refreshUserMaps();
    }

	private static void duplicateMap(string levelDirPath)
	{
		// The copy gets a new folder from the level editor holding only Level.sap and the preview,
		// with no Id.bin, so it starts unpublished. File.Copy throws if the source Level.sap is
		// missing.
		string newMapDir = LevelEditor.createLevelDirIfNotExists();

		Directory.CreateDirectory(Path.Combine(newMapDir, "Content"));
		string prevPath = Path.Combine(levelDirPath, "Preview.jpg");

		if(File.Exists(prevPath))
			File.Copy(prevPath, Path.Combine(newMapDir, "Preview.jpg"));

		File.Copy(Path.Combine(levelDirPath, "Content/Level.sap"), Path.Combine(newMapDir, "Content/Level.sap"));

        refreshUserMaps();
    }

    private static void duplicateMod (string levelDirPath) {
        // Places the copy as the next Mod_N beside the source folder.
        string newDir = Path.Combine(Directory.GetParent(levelDirPath).FullName, "Mod_" + getNextModId().ToString());
        Directory.CreateDirectory(newDir);
        
        copyAll(levelDirPath, newDir);

        string idPath = Path.Combine(newDir, "Id.bin");
        // Dropping Id.bin makes the copy a separate, unpublished mod.
        if (File.Exists(idPath)) {
            File.Delete(idPath);
        }

        refreshUserMods();
    }

	/// <summary>
	/// Leaves selectedUserMod as it is.
	/// </summary>
	public static void clearSelectedMaps () {
		changeSelectedSubscribedMap(null);
		selectedUserMap = null;
	}

	/// <summary>
	/// Playing an own mod needs both exported files.
	/// </summary>
	private static bool modExported(MapInfo mod) {
		string pathToLevel = Path.Combine(mod.mapLocalPath, "Level.sap");
		string pathToMod   = Path.Combine(mod.mapLocalPath, "Level.sag");

		bool output = File.Exists(pathToLevel) && File.Exists(pathToMod);

		return output;
	}

    /// <summary>
    /// True when no listed requirement is missing from the player's DLCs, stopping at the first
    /// missing one; an empty list gives true.
    /// </summary>
    private static bool playerSatisfiesDLCRequirements(MapInfo map) {
        bool output = true;

        for (int i = 0; i < map.DLCsRequired.Count; ++i) {
            if (map.DLCsRequired[i] == DLCRequirement.TDSotM && !Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON)) {
                output = false;
                break;
            }

            if (map.DLCsRequired[i] == DLCRequirement.DMTNT && !Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES)) {
                output = false;
                break;
            }
        }

        return output;
    }

    private static bool playerHasAllDLCs() {
        return Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON) && Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES);
    }

	////////////////////////////////////////////////////////
	// HELPERS
	////////////////////////////////////////////////////////

	private static void writeIdToDisk(string levelDirPath, ulong id) {
		// Writes the id as 8 bytes at the start of Id.bin; that file's write time also feeds
		// wasLevelLocallyUpdated.
		string		path = Path.Combine(levelDirPath, "Id.bin");
		var			stream = File.OpenWrite(path);
		var			writer = new BinaryWriter(stream);
		writer.Write(id);
		stream.Close();
	}

    public static ulong readIdFromDisk(string levelDirPath) {
		// A missing Id.bin gives 0, meaning not published; otherwise the first 8 bytes are read as
		// the id.
		string		path = Path.Combine(levelDirPath, "Id.bin");

		if (!File.Exists(path)) {
			return 0;
		}

        var			stream = File.Open(path, FileMode.Open);
        var			reader = new BinaryReader(stream);
        ulong id	= reader.ReadUInt64();
        stream.Close();

        return id;
    }

	private static void touchIdOnDisk(string levelDirPath) {
		string		path = Path.Combine(levelDirPath, "Id.bin");

		if (File.Exists(path))
			File.SetLastWriteTimeUtc(path, DateTime.UtcNow);
	}
}
