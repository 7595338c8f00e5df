/*
 * Runs the options screen as a static immediate-mode menu: `init` applies saved settings and fills
 * the resolution and language state, `update` handles the back action and key capture, and `draw`
 * renders the active tab and applies each edit straight into `GameSettings` and engine settings.
 * Key rebinding spans several calls. A click on the keyboard tab sets `rebindIndex`, and while it
 * is not -1, `update` polls the keyboard and mouse each frame until a binding is made or Escape is
 * pressed. The Rewired maps, the `elementMapIdentifiers` slot array and the saved XML strings are
 * updated together, so they stay in step.
 */
using UnityEngine;
using System.Collections.Generic;
using Rewired;
using UnityEngine.SceneManagement;
using Steamworks;

public static class Options {
    /// <summary>
    /// Set false by `init` and `close`, and by the reset dialog when it reloads the main menu;
    /// `close` only flushes settings while this is true.
    /// </summary>
    public static bool active = false;
    /// <summary>
    /// When true, confirming the reset dialog also plays the level outro and loads the "MainMenu"
    /// scene before the account is reset.
    /// </summary>
    public static bool inGame = false;
    /// <summary>
    /// Rebindable actions in slot order. For axis actions these are matched against the axis'
    /// negative or positive descriptive name rather than the action name (see `getAction`). A slot
    /// index maps back to its action by `index % ACTIONS.Length`.
    /// </summary>
    static readonly string[] ACTIONS = new string[] {
        "Move Up", "Move Down", "Move Left", "Move Right", "Jump", "Restart",
        "ShowScores", "MetalFingers", "Fire1", "Fire2"
    };
    /// <summary>
    /// Screen rects for the rebind buttons: index i (0-9) is the primary binding of `ACTIONS[i]`
    /// and i + 10 its secondary, the same layout as `elementMapIdentifiers`.
    /// </summary>
    static readonly Rect[] BUTTON_LOCATIONS = new Rect[20] {
        OptionsPsd.tabKeyboard_buttonMoveForward_rect, // 0
        OptionsPsd.tabKeyboard_buttonMoveBack_rect,
        OptionsPsd.tabKeyboard_buttonMoveLeft_rect,
        OptionsPsd.tabKeyboard_buttonMoveRight_rect,
        OptionsPsd.tabKeyboard_buttonJump_rect,
        OptionsPsd.tabKeyboard_buttonRestart_rect,
        OptionsPsd.tabKeyboard_buttonScores_rect,
        OptionsPsd.tabKeyboard_buttonHand_rect,
        OptionsPsd.tabKeyboard_buttonFire1_rect,
        OptionsPsd.tabKeyboard_buttonFire2_rect, // 9

        OptionsPsd.tabKeyboard_buttonMoveForward2_rect, // 10
        OptionsPsd.tabKeyboard_buttonMoveBack2_rect,
        OptionsPsd.tabKeyboard_buttonMoveLeft2_rect,
        OptionsPsd.tabKeyboard_buttonMoveRight2_rect,
        OptionsPsd.tabKeyboard_buttonJump2_rect,
        OptionsPsd.tabKeyboard_buttonRestart2_rect,
        OptionsPsd.tabKeyboard_buttonScores2_rect,
        OptionsPsd.tabKeyboard_buttonHand2_rect,
        OptionsPsd.tabKeyboard_buttonFire12_rect,
        OptionsPsd.tabKeyboard_buttonFire22_rect
    };
    /// <summary>
    /// One candidate ratio and the suffix shown after a resolution label when `getAspectRatio`
    /// matches it.
    /// </summary>
    struct AspectRatio {
        public int width;
        public int height;
        public string display;
    }

    /// <summary>
    /// Tested in this order and the first match wins, so an entry earlier in the list takes
    /// precedence over later ones that would also match.
    /// </summary>
    static readonly AspectRatio[] aspectRatios = new AspectRatio[]
    {
        new AspectRatio() { width = 5, height = 4, display = "(5:4)" },
        new AspectRatio() { width = 4, height = 3, display = "(4:3)" },
        new AspectRatio() { width = 15, height = 10, display = "(15:10)" },
        new AspectRatio() { width = 25, height = 16, display = "(25:16)" },
        new AspectRatio() { width = 16, height = 10, display = "(16:10)" },
        new AspectRatio() { width = 15, height = 9, display = "(15:9)" },
        new AspectRatio() { width = 16, height = 9, display = "(16:9)" },
        new AspectRatio() { width = 21, height = 9, display = "(21:9)" }
    };

    /// <summary>
    /// Tab ids stored in `activeTab`; `draw` and `restore` branch on them.
    /// </summary>
    const int TAB_MOUSE = 0;
    const int TAB_KEYBOARD = 1;
    const int TAB_GRAPHICS = 2;
    const int TAB_AUDIO = 3;
    const int TAB_BONUS = 4;
    const int TAB_CONTROLLER = 5;

    static int activeTab;
    /// <summary>
    /// Existing binding being replaced during a rebind, or null when an empty slot was clicked and
    /// a new binding must be created.
    /// </summary>
    static Rewired.ActionElementMap elementMapToChange;
    /// <summary>
    /// Slot being rebound (0-19, see `BUTTON_LOCATIONS`), or -1 when no key capture is running; any
    /// other value locks the rest of the UI.
    /// </summary>
    static int rebindIndex;
    /// <summary>
    /// Time the current capture started, or negative when none; set by `drawKeyboardTab` and used
    /// by the 0.1 s guard in `pollMouseAndKeyboardForAssignment`.
    /// </summary>
    static float rebindTimestamp = -1.0f;
    static bool resetDialogActive;
    static bool initialized = false;
    /// <summary>
    /// Element identifier name shown in each rebind slot, or null for an unbound slot; also saved
    /// as `bindingIdentifiers` so slot order survives restarts.
    /// </summary>
    static string[] elementMapIdentifiers;
    /// <summary>
    /// Index into `allResolutions` and `resolutionLabels` picked in the list; it only becomes the
    /// screen resolution when Apply is pressed.
    /// </summary>
    static int selectedResolution;
    static string[] resolutionLabels;
    static int selectedMonitor;
    /// <summary>
    /// Monitor index read from PlayerPrefs at startup; `selectedMonitor` is compared to it to
    /// decide whether to show the monitor change hint.
    /// </summary>
    static int initialMonitor;
    /// <summary>
    /// Number of entries built for the language list, so `Strings.languagesOwnScript` and
    /// `Strings.UI.languages` need at least this many items.
    /// </summary>
    static int supportedLanguageCount = 9;
    /// <summary>
    /// Language chosen in the list, kept apart from `GameSettings.settings.language` until Apply is
    /// pressed.
    /// </summary>
    static int selectedLanguage;
    /// <summary>
    /// Either the engine's resolution list or a single forced entry; `resolutionLabels` is built
    /// from it with matching indices.
    /// </summary>
    static Resolution[] allResolutions;

    /// <summary>
    /// Public list of tab ids; it holds TAB_CONTROLLER, TAB_AUDIO, TAB_GRAPHICS and TAB_BONUS, in
    /// that order.
    /// </summary>
    public static int[] optionMenus = new int[] {
        TAB_CONTROLLER,
        TAB_AUDIO,
        TAB_GRAPHICS,
        TAB_BONUS
    };

    /// <summary>
    /// Can be called more than once: the open flags and the resolution forcing run on every call,
    /// while loading bindings, applying saved display settings and picking the language run only on
    /// the first call.
    /// </summary>
    public static void init() {
        active = false;
        inGame = false;

        // -1 in all three `DebugHud` fields means nothing is forced, so the real resolution list
        // is used.
        if (DebugHud.forceWidth == -1 && DebugHud.forceHeight == -1 && DebugHud.forceWindowMode == -1) {
            allResolutions = Screen.resolutions;
        } else {
            // When only some values are forced, the rest fall back to 1024 wide, 768 high and 60
            // Hz, and this one resolution becomes the whole list.
            Resolution forced = new Resolution();

            forced.width = DebugHud.forceWidth == -1 ? 1024 : DebugHud.forceWidth;
            forced.height = DebugHud.forceHeight == -1 ? 768 : DebugHud.forceHeight;
            forced.refreshRate = 60;
            allResolutions = new Resolution[] { forced };

            // Only a forced window mode of 1 gives a window; -1 or any other value goes
            // fullscreen.
            bool fullscreen = DebugHud.forceWindowMode != 1;
            Screen.SetResolution(forced.width, forced.height, fullscreen);
            SeumUI.recalculateMatrices();
            Debug.Log("Forcing resolution: " + forced.width + "x" + forced.height + " fullScreen: " + fullscreen);
        }

        // Guards the one-time setup, so calling `init` again does not reload bindings or reset the
        // tab and rebind state.
        if (!initialized) {
            initialized = true;

            // load keybindings
            string keyboardMaps = GameSettings.keybindings.keyboardBindings;
            // An empty saved string means the defaults were never changed (see `restore`), so the
            // map Rewired already has is kept.
            if (keyboardMaps != string.Empty) {
                setKeyboardMapData(keyboardMaps);
            }
            string mouseMaps = GameSettings.keybindings.mouseBindings;
            if (mouseMaps != string.Empty) {
                setMouseMapData(mouseMaps);
            }
            // Without saved slot identifiers, the slots are rebuilt from whatever maps are loaded
            // now, which is why this runs after the saved maps are applied.
            if (GameSettings.keybindings.bindingIdentifiers == null) {
                createDefaultElementMapIdentifiers();
            } else {
                elementMapIdentifiers = GameSettings.keybindings.bindingIdentifiers;
            }

            Screen.fullScreen = GameSettings.settings.fullscreen;
            SeumUI.recalculateMatrices();
            QualitySettings.vSyncCount = GameSettings.settings.vSync ? 1 : 0;
            QualitySettings.SetQualityLevel(GameSettings.settings.qualityLevel);
            // The character is found by its instance name; when none is in the scene, the FOV is
            // applied later through the graphics tab.
            GameObject character = GameObject.Find("Character(Clone)");
            if (character) {
                character.GetComponent<FPSInputController>().characterView.applyFov(GameSettings.settings.fov);
            }

            // There is no break, so when several entries share the current width and height (for
            // example at different refresh rates), the last one is selected; with no match it
            // stays at 0.
            selectedResolution = 0;
            resolutionLabels = new string[allResolutions.Length];
            for (int i = 0; i < allResolutions.Length; i++) {
                Resolution resolution = allResolutions[i];
                resolutionLabels[i] = resolution.width + " x " + resolution.height + " " + getAspectRatio(resolution.width, resolution.height);
                if (sameResolution(Screen.currentResolution, resolution)) {
                    selectedResolution = i;
                }
            }

            // The key is read back here and written by the monitor list and `restore`; its value
            // is only compared and shown in this class.
            initialMonitor = PlayerPrefs.GetInt("UnitySelectMonitor");
            selectedMonitor = initialMonitor;

            if (SteamManager.Initialized) {
                // match language to steam on the first launch
                string steamAppLanguage = SteamApps.GetCurrentGameLanguage();
                // tracking configured Steam app language, when it changes the game language is updated to match.
                // it allows overriding the game language via the options menu, stil defaulting to steam app language change.
                int steamAppLanguageIndex = System.Array.IndexOf(Strings.supportedLanguages, steamAppLanguage);
                if (steamAppLanguageIndex < 0) {
                    steamAppLanguageIndex = 0;
                }

                // On first launch the game language follows Steam. If the stored Steam language
                // already matches, the Steam client UI language is tried, and the current setting
                // is kept when that is unsupported.
                if (GameSettings.settings.settingLanguageFirstTime) {
                    GameSettings.settings.settingLanguageFirstTime = false;
                    if (GameSettings.settings.languageSteam != steamAppLanguageIndex) {
                        GameSettings.settings.language = steamAppLanguageIndex;
                        GameSettings.settings.languageSteam = steamAppLanguageIndex;
                    } else {
                        // try the Steam UI language
                        string osLanguage = SteamUtils.GetSteamUILanguage();
                        int osLanguageIndex = System.Array.IndexOf(Strings.supportedLanguages, osLanguage);
                        if (osLanguageIndex != -1) {
                            GameSettings.settings.language = osLanguageIndex;
                        }
                    }
                } else if (GameSettings.settings.languageSteam != steamAppLanguageIndex) {
                    // steam app language changed!
                    GameSettings.settings.language = steamAppLanguageIndex;
                    GameSettings.settings.languageSteam = steamAppLanguageIndex;
                }
            }

            // Loads the strings for the chosen language before anything else reads `Strings.UI`;
            // `selectedLanguage` starts equal to it, so the Apply button stays hidden.
            Strings.load(GameSettings.settings.language);
            selectedLanguage = GameSettings.settings.language;
            // Starts with no capture, no reset dialog and the mouse tab; `draw` then swaps mouse
            // and keyboard for the controller tab if a gamepad is in use.
            rebindIndex = -1;
            resetDialogActive = false;
            activeTab = TAB_MOUSE;
        }
    }

    /// <summary>
    /// Can only force vsync on: when the saved setting is on, passing false still leaves
    /// `vSyncCount` at 1.
    /// </summary>
    public static void toggleForceVSync(bool useVSync) {
        QualitySettings.vSyncCount = GameSettings.settings.vSync || useVSync ? 1 : 0;
    }

    /// <summary>
    /// Rebuilds the 20 slots from the current maps: the first map found for `ACTIONS[i]` goes to
    /// slot i and the second to slot i + 10, and further ones are not shown. Keyboard maps are
    /// listed before mouse maps, so a keyboard binding takes the primary slot when both exist.
    /// </summary>
    static void createDefaultElementMapIdentifiers() {
        elementMapIdentifiers = new string[ACTIONS.Length * 2];
        for (int i = 0; i < ACTIONS.Length; i++) {
            List<ActionElementMap> elementMaps = getElementMapsForAction(ACTIONS[i]);
            // Slots with no matching map stay null and are drawn as empty buttons.
            if (elementMaps.Count > 0) {
                elementMapIdentifiers[i] = elementMaps[0].elementIdentifierName;
            }
            if (elementMaps.Count > 1) {
                elementMapIdentifiers[i + ACTIONS.Length] = elementMaps[1].elementIdentifierName;
            }
        }
    }

    /// <summary>
    /// Called every frame while the menu is open; the matching draw happens in `draw`.
    /// </summary>
    public static void update() {
        // The editor and builds read different Rewired actions for back.
        bool backPressed = Application.isEditor ? player.GetButtonDown(RewiredActions.Menu) : player.GetButtonDown(RewiredActions.MenuBuild);
        // During key capture the back action is ignored and polling takes the frame; Escape is
        // handled inside the poll instead.
        if (rebindIndex != -1) {
            pollMouseAndKeyboardForAssignment();
            return;
        }
        // Back closes the reset dialog first, and closes the menu only when no dialog is open.
        if (backPressed) {
            if (resetDialogActive) {
                resetDialogActive = false;
            } else {
                close();
            }
        }
    }

    /// <summary>
    /// Immediate-mode: called every frame, and each widget call both draws and reports clicks, so
    /// settings change during drawing.
    /// </summary>
    public static void draw(GameManager gameManager) {
        // Layout data is initialized here on every draw, before any rect from these classes is
        // read.
        OptionsPsd.init();
        QuitDialogPsd.init();

        SeumUI.fullscreenQuad(SeumUI.transparentBlack);
        OptionsPsd.draw_box(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);

        // While a key is captured or the reset dialog is open, the current tab is drawn with
        // `SeumUI.interactive` off and all tab buttons disabled, so nothing else can be changed.
        // Interactivity is restored before the reset dialog below is drawn, so its buttons can
        // still be clicked.
        if (rebindIndex != -1 || resetDialogActive) {
            SeumUI.interactive = false;
            if (activeTab == TAB_MOUSE) {
                drawMouseTab();
            } else if (activeTab == TAB_KEYBOARD) {
                drawKeyboardTab();
            } else if (activeTab == TAB_GRAPHICS) {
                drawGraphicsTab();
            } else if (activeTab == TAB_AUDIO) {
                drawAudioTab();
            }

            SeumUI.button(OptionsPsd.buttonMouse_rect, Strings.UI.tabMouse, ButtonType.Disabled);
            SeumUI.button(OptionsPsd.buttonKeyboard_rect, Strings.UI.tabKeyboard, ButtonType.Disabled);
            SeumUI.button(OptionsPsd.buttonGraphics_rect, Strings.UI.tabGraphics, ButtonType.Disabled);
            SeumUI.button(OptionsPsd.buttonAudio_rect, Strings.UI.tabAudio, ButtonType.Disabled);
            SeumUI.button(OptionsPsd.buttonBonus_rect, Strings.UI.tabBonus, ButtonType.Disabled);
            SeumUI.button(OptionsPsd.buttonBack_rect, Strings.UI.back, ButtonType.Disabled);
            SeumUI.button(OptionsPsd.buttonRestore_rect, Strings.UI.buttonRestore, ButtonType.Disabled);
            SeumUI.interactive = true;
        } else {
            // A gamepad in use swaps the mouse or keyboard tab for the controller tab, and a
            // keyboard swaps it back to the mouse tab, so the other tabs keep the chosen one.
            if (Game.isGamepad()) {
                if (activeTab == TAB_MOUSE || activeTab == TAB_KEYBOARD) {
                    activeTab = TAB_CONTROLLER;
                }
            }
            if (!Game.isGamepad() && activeTab == TAB_CONTROLLER) {
                activeTab = TAB_MOUSE;
            }

            if (activeTab == TAB_MOUSE) {
                drawMouseTab();
            } else if (activeTab == TAB_KEYBOARD) {
                drawKeyboardTab();
            } else if (activeTab == TAB_GRAPHICS) {
                drawGraphicsTab();
            } else if (activeTab == TAB_AUDIO) {
                drawAudioTab();
            } else if (activeTab == TAB_BONUS) {
                drawBonusTab();
            }

            // The tab in use is drawn as NeedsAttention to highlight it; a click switches tabs
            // from the next frame on.
            if (SeumUI.button(OptionsPsd.buttonMouse_rect, Strings.UI.tabMouse, activeTab == TAB_MOUSE ? ButtonType.NeedsAttention : ButtonType.Normal)) {
                activeTab = TAB_MOUSE;
            }
            if (SeumUI.button(OptionsPsd.buttonKeyboard_rect, Strings.UI.tabKeyboard, activeTab == TAB_KEYBOARD ? ButtonType.NeedsAttention : ButtonType.Normal)) {
                activeTab = TAB_KEYBOARD;
            }
            if (SeumUI.button(OptionsPsd.buttonGraphics_rect, Strings.UI.tabGraphics, activeTab == TAB_GRAPHICS ? ButtonType.NeedsAttention : ButtonType.Normal)) {
                activeTab = TAB_GRAPHICS;
            }
            if (SeumUI.button(OptionsPsd.buttonAudio_rect, Strings.UI.tabAudio, activeTab == TAB_AUDIO ? ButtonType.NeedsAttention : ButtonType.Normal)) {
                activeTab = TAB_AUDIO;
            }
            if (SeumUI.button(OptionsPsd.buttonBonus_rect, Strings.UI.tabBonus, activeTab == TAB_BONUS ? ButtonType.NeedsAttention : ButtonType.Normal)) {
                activeTab = TAB_BONUS;
            }
            if (SeumUI.button(OptionsPsd.buttonBack_rect, Strings.UI.back, ButtonType.Normal)) {
                close();
            }
            if (SeumUI.button(OptionsPsd.buttonRestore_rect, Strings.UI.buttonRestore, ButtonType.Normal)) {
                restore();
            }
        }

        // Drawn last so it sits on top of the options screen.
        if (resetDialogActive) {
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            QuitDialogPsd.draw_box(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            SeumUI.label(QuitDialogPsd.title_area_rect, Strings.UI.deleteSaveDialogTitle, 46, TextAnchor.MiddleCenter, "#debd95");
            if (SeumUI.button(QuitDialogPsd.yes_rect, Strings.UI.yes, ButtonType.Normal)) {
                // In a level the scene is left first, since the account's progress is about to be
                // reset.
                if (inGame) {
                    LevelTransition.startOutro(true);
                    SceneManager.LoadScene("MainMenu");
                    active = false;
                }
                // Bonus options are cleared with the account, since the bonus tab only shows them
                // for taunts found on that account.
                Accounts.resetCurrentAccount();
                // reset bonus settings
                GameSettings.settings.showGlasses = false;
                GameSettings.settings.drunkMode = false;
                GameSettings.settings.hellium = false;
                GameSettings.settings.selectedHand = 0;
                resetDialogActive = false;
            }
            if (SeumUI.button(QuitDialogPsd.no_rect, Strings.UI.no, ButtonType.Normal)) {
                resetDialogActive = false;
            }
        }
    }

    /// <summary>
    /// Resets only the settings that belong to the tab in use, and applies each one to the engine
    /// right away where the tab would.
    /// </summary>
    static void restore() {
        if (activeTab == TAB_MOUSE) {
            GameSettings.settings.mouseSensitivity = 2.0f;
            GameSettings.settings.mouseLookModifierY = 1.0f;

        } else if (activeTab == TAB_KEYBOARD) {
            // Empty strings and null identifiers match what `init` treats as never customized, so
            // defaults are used on the next launch too.
            GameSettings.keybindings.keyboardBindings = string.Empty;
            player.controllers.maps.LoadDefaultMaps(ControllerType.Keyboard);
            GameSettings.keybindings.mouseBindings = string.Empty;
            player.controllers.maps.LoadDefaultMaps(ControllerType.Mouse);
            GameSettings.keybindings.bindingIdentifiers = null;
            createDefaultElementMapIdentifiers();

        } else if (activeTab == TAB_GRAPHICS) {
            // Each value is written to settings and then pushed to the engine, in the same way the
            // graphics tab does.
            GameSettings.settings.fullscreen = true;
            Screen.fullScreen = GameSettings.settings.fullscreen;
            SeumUI.recalculateMatrices();
            GameSettings.settings.vSync = false;
            QualitySettings.vSyncCount = GameSettings.settings.vSync ? 1 : 0;
            GameSettings.settings.qualityLevel = 2;
            QualitySettings.SetQualityLevel(GameSettings.settings.qualityLevel);
            Game.syncEffectPrefab();
            GameSettings.settings.brightness = 4.0f;
            GameSettings.settings.fov = 70.0f;
            GameObject character = GameObject.Find("Character(Clone)");
            if (character) {
                character.GetComponent<FPSInputController>().characterView.applyFov(GameSettings.settings.fov);
            }

            // Selects the last entry of `allResolutions` and applies it straight away, with no
            // Apply step.
            selectedResolution = allResolutions.Length - 1;
            Resolution resolution = allResolutions[selectedResolution];
            Screen.SetResolution(resolution.width, resolution.height, GameSettings.settings.fullscreen);
            SeumUI.recalculateMatrices();

            // Also writes the PlayerPrefs key back, which hides the monitor change hint again.
            selectedMonitor = initialMonitor;
            PlayerPrefs.SetInt("UnitySelectMonitor", initialMonitor);

        } else if (activeTab == TAB_AUDIO) {
            GameSettings.settings.masterVolume = 0.9f;
            GameSettings.settings.musicVolume = 0.75f;
            GameSettings.settings.soundsVolume = 0.8f;
            GameSettings.settings.voicesVolume = 0.8f;
            GameSettings.settings.muteMaster = false;
            GameSettings.settings.muteMusic = false;
            GameSettings.settings.muteSounds = false;
            GameSettings.settings.muteVoices = false;
            GameSettings.settings.displaySubtitles = false;

        } else if (activeTab == TAB_BONUS) {
            GameSettings.settings.showGlasses = false;
            GameSettings.settings.drunkMode = false;
            GameSettings.settings.hellium = false;
            GameSettings.settings.selectedHand = 0;
            // Only resets the language list selection; the language in use changes only if Apply
            // is then pressed on the bonus tab.
            selectedLanguage = 0;
        }
    }

    /// <summary>
    /// Does nothing when the menu is not active, so calling it twice flushes only once.
    /// </summary>
    public static void close() {
        if (active) {
            // Drops any resolution picked but not applied, so the list shows the current one when
            // the menu is opened again.
            selectedResolution = activeResolutionIndex();
            GameSettings.flushData();
            active = false;
        }
    }

    /// <summary>
    /// Returns the identifier name, upper-cased, of the first map bound to the action, or the
    /// localized "none" text when the action has no binding.
    /// </summary>
    public static string elementMapNameHint(string actionName) {
        ActionElementMap first = player.controllers.maps.GetFirstElementMapWithAction(actionName, true);
        if (first == null) {
            return Strings.UI.none;
        }
        return first.elementIdentifierName.ToUpper();
    }

    #region TAB_MOUSE
    /// <summary>
    /// The Y modifier is stored as -1 or 1, and the checkbox shows it as inverted when it is
    /// negative.
    /// </summary>
    static void drawMouseTab() {
        mouseSensitivitySlider(OptionsPsd.tabMouse_sliderMouseSensitivity_area_rect);
        bool inverted = GameSettings.settings.mouseLookModifierY < 0.0f;
        if (SeumUI.checkbox(OptionsPsd.tabMouse_mouseY_rect, ref inverted, false, Strings.UI.invertMouse)) {
            GameSettings.settings.mouseLookModifierY = inverted ? -1 : 1;
        }
        SeumUI.crosshair(OptionsPsd.tabMouse_crosshair_rect, ref GameSettings.settings.crosshairIndex, Crosshair.COUNT, Strings.UI.crosshair);
    }

    /// <summary>
    /// Public so it can be drawn from other menus. The slider runs from 0.1 to 9.0, and any value
    /// above 8.98 counts as the maximum for the achievement.
    /// </summary>
    public static void mouseSensitivitySlider(Rect rect) {
        SeumUI.slider(rect, ref GameSettings.settings.mouseSensitivity, 0.1f, 9.0f, Strings.UI.mouseSensitivity, ButtonType.Normal, "0.00");
        if (GameSettings.settings.mouseSensitivity > 8.98f) {
            SeumSteam.saveAchievement("MouseSensitivityMax");
        }
    }
    #endregion

    #region TAB_KEYBOARD
    /// <summary>
    /// Normal when no capture is running, Selected for the slot being captured, Disabled for every
    /// other slot.
    /// </summary>
    static ButtonType getButtonType(int index) {
        if (rebindIndex == -1) {
            return ButtonType.Normal;
        } else if (rebindIndex != index) {
            return ButtonType.Disabled;
        } else {
            return ButtonType.Selected;
        }
    }

    /// <summary>
    /// Rebinds an empty slot; with no map to change, the poll creates a new one for the slot's
    /// action.
    /// </summary>
    static void selectButtonForRebind(int index) {
        rebindIndex = index;
        elementMapToChange = null;
    }

    /// <summary>
    /// Rebinds a filled slot, so the poll replaces `elementMap` instead of adding a new one.
    /// </summary>
    static void selectButtonForRebind(int index, ActionElementMap elementMap) {
        rebindIndex = index;
        elementMapToChange = elementMap;
    }

    /// <summary>
    /// Two columns of labels: the first for the movement and jump actions, the second for the rest;
    /// each has primary and secondary headers.
    /// </summary>
    static void drawKeyboardTab() {
        // first column
        SeumUI.label(OptionsPsd.tabKeyboard_primaryKeyLabel_area_rect, Strings.UI.primaryKey, 24, TextAnchor.MiddleCenter, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_secondaryKeyLabel_area_rect, Strings.UI.secondaryKey, 24, TextAnchor.MiddleCenter, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_moveForward_area_rect, Strings.UI.moveForward, SeumUI.fontSize(Strings.UI.moveForward, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_moveBack_area_rect, Strings.UI.moveBack, SeumUI.fontSize(Strings.UI.moveForward, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_moveLeft_area_rect, Strings.UI.moveLeft, SeumUI.fontSize(Strings.UI.moveLeft, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_moveRight_area_rect, Strings.UI.moveRight, SeumUI.fontSize(Strings.UI.moveRight, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_jump_area_rect, Strings.UI.jump, SeumUI.fontSize(Strings.UI.jump, 24, 15), TextAnchor.MiddleRight, "#debd95");

        // second column
        SeumUI.label(OptionsPsd.tabKeyboard_primaryKeyLabel2_area_rect, Strings.UI.primaryKey, 24, TextAnchor.MiddleCenter, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_secondaryKeyLabel2_area_rect, Strings.UI.secondaryKey, 24, TextAnchor.MiddleCenter, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_restart_area_rect, Strings.UI.restart + ":", SeumUI.fontSize(Strings.UI.restart, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_scores_area_rect, Strings.UI.scores, SeumUI.fontSize(Strings.UI.scores, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_hand_area_rect, Strings.UI.hand, SeumUI.fontSize(Strings.UI.hand, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_fire1_area_rect, Strings.UI.fire1, SeumUI.fontSize(Strings.UI.fire1, 24, 15), TextAnchor.MiddleRight, "#debd95");
        SeumUI.label(OptionsPsd.tabKeyboard_fire2_area_rect, Strings.UI.fire2, SeumUI.fontSize(Strings.UI.fire2, 24, 15), TextAnchor.MiddleRight, "#debd95");

        // Each slot is drawn at the rect with the same index, so the array needs no more than 20
        // entries.
        for (int i = 0; i < elementMapIdentifiers.Length; i++) {
            string identifier = elementMapIdentifiers[i];
            // A filled slot shows its identifier and accepts a left click (rebind) or a right
            // click (unbind); an empty slot accepts only a plain click.
            if (identifier != null) {
                int clickResult = SeumUI.buttonAdv(BUTTON_LOCATIONS[i], identifier, getButtonType(i));
                if (clickResult == SeumUI.LEFT_MOUSE_BUTTON) {
                    AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks, false, 1.0f);
                    // The map is found by identifier name in the keyboard map and then the mouse
                    // map, so the first map with that name is the one replaced.
                    selectButtonForRebind(i, getElementMap(identifier));
                } else if (clickResult == SeumUI.RIGHT_MOUSE_BUTTON) {
                    AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks, false, 1.0f);
                    // Unassign element map
                    ActionElementMap elementMap = getElementMap(identifier);
                    // A nonzero key code marks a keyboard binding; otherwise the binding lives in
                    // the mouse map, and only that map's saved XML is rewritten.
                    if (elementMap.keyCode != 0) {
                        keyboardMap.DeleteElementMap(elementMap.id);
                        GameSettings.keybindings.keyboardBindings = getKeyboardMapSaveData();
                    } else {
                        mouseMap.DeleteElementMap(elementMap.id);
                        GameSettings.keybindings.mouseBindings = getMouseMapSaveData();
                    }
                    // Nulls the first slot with this name and saves the slot array, so the button
                    // is drawn empty from the next frame on.
                    removeElementMapIdentifier(elementMap.elementIdentifierName);
                    GameSettings.keybindings.bindingIdentifiers = elementMapIdentifiers;
                }
            } else {
                // An empty slot has no map to replace, so only the slot index is recorded.
                if (SeumUI.button(BUTTON_LOCATIONS[i], "", getButtonType(i))) {
                    selectButtonForRebind(i);
                }
            }
        }

        // The capture time is stamped once, on the frame after the click, so the 0.1 s guard in
        // the poll skips the click that started it.
        if (rebindTimestamp < 0 && rebindIndex != -1) {
            rebindTimestamp = Time.unscaledTime;
        }
    }
    #endregion

    #region TAB_GRAPHICS
    static void drawGraphicsTab() {
        // Index 0 is fullscreen and 1 windowed; with only two entries any change from the list
        // means the other mode, so the setting is simply inverted.
        int displayMode = GameSettings.settings.fullscreen ? 0 : 1;
        string[] displayModes = new string[]{Strings.UI.fullscreen, Strings.UI.windowed};
        if (SeumUI.list(OptionsPsd.tabGraphics_displayMode_rect, ref displayMode, displayModes, Strings.UI.displayModeLabel, false, ButtonType.Normal, 28, "")) {
            GameSettings.settings.fullscreen = !GameSettings.settings.fullscreen;
            Screen.fullScreen = GameSettings.settings.fullscreen;
            SeumUI.recalculateMatrices();
        }

        // The list writes the new index straight into the settings; the engine quality level and
        // effect prefab are updated only on a change.
        if (SeumUI.list(OptionsPsd.tabGraphics_qualityLevel_rect, ref GameSettings.settings.qualityLevel, Strings.UI.qualityLevels, Strings.UI.qualityLabel, false, ButtonType.Normal, 28, "")) {
            QualitySettings.SetQualityLevel(GameSettings.settings.qualityLevel);
            Game.syncEffectPrefab();
        }

        // apply new resolution
        if (activeResolutionIndex() != selectedResolution) {
            // Apply appears only while the picked resolution differs from the one the screen has
            // now, and keeps the current fullscreen setting.
            if (SeumUI.button(OptionsPsd.tabGraphics_buttonApplyResolution_rect, Strings.UI.apply, ButtonType.Normal)) {
                Resolution resolution = allResolutions[selectedResolution];
                Screen.SetResolution(resolution.width, resolution.height, GameSettings.settings.fullscreen);
                SeumUI.recalculateMatrices();
            }
        }

        // Drawn after the Apply button, so a change made here shows Apply on the next frame.
        SeumUI.list(OptionsPsd.tabGraphics_resolution_rect, ref selectedResolution, resolutionLabels, Strings.UI.resolution, false, ButtonType.Normal, 24, "");

        // The hint compares against the value from startup, so it stays visible until the monitor
        // is set back to the startup one.
        if (selectedMonitor != initialMonitor) {
            SeumUI.label(OptionsPsd.tabGraphics_monitorChangeHint_area_rect, Strings.UI.monitorChangeHint, 24, TextAnchor.MiddleCenter, "#ee9d75");
        }

        // Monitors are labeled from 1, so index 0 shows as "1".
        string[] displays = new string[Display.displays.Length];
        for (int i = 0; i < displays.Length; i++) {
            displays[i] = "" + (i + 1);
        }
        // Only the PlayerPrefs value is written here; the display itself is not changed in this
        // class.
        if (SeumUI.list(OptionsPsd.tabGraphics_monitors_rect, ref selectedMonitor, displays, Strings.UI.monitor, false, ButtonType.Normal, 24, "")) {
            PlayerPrefs.SetInt("UnitySelectMonitor", selectedMonitor);
        }

        // `vSyncCount` is set to 1 or 0 only when the checkbox changes; the other checkboxes and
        // sliders only write settings.
        if (SeumUI.checkbox(OptionsPsd.tabGraphics_vsync_area_rect, ref GameSettings.settings.vSync, false, Strings.UI.vsyncLabel)) {
            QualitySettings.vSyncCount = GameSettings.settings.vSync ? 1 : 0;
        }
        SeumUI.checkbox(OptionsPsd.tabGraphics_screenshake_area_rect, ref GameSettings.settings.screenshake, false, Strings.UI.screenshakeLabel);
        SeumUI.checkbox(OptionsPsd.tabGraphics_fullscreenEffects_area_rect, ref GameSettings.settings.fullscreenEffects, false, Strings.UI.fullscreenEffectsLabel);

        SeumUI.slider(OptionsPsd.tabGraphics_sliderBrightness_area_rect, ref GameSettings.settings.brightness, 1.0f, 11.0f, Strings.UI.brightness, ButtonType.Normal, "0.0");

        // The slider runs from 50 to 160, and the FOV is applied to the character on every frame
        // the tab is drawn, not just on change.
        SeumUI.slider(OptionsPsd.tabGraphics_sliderFov_area_rect, ref GameSettings.settings.fov, 50.0f, 160.0f, Strings.UI.fov, ButtonType.Normal, "0.0");
        GameObject character = GameObject.Find("Character(Clone)");
        if (character) {
            character.GetComponent<FPSInputController>().characterView.applyFov(GameSettings.settings.fov);
        }
    }

    /// <summary>
    /// Returns the first entry matching the screen's width and height, ignoring refresh rate, or 0
    /// when none matches.
    /// </summary>
    static int activeResolutionIndex() {
        for (int i = 0; i < allResolutions.Length; i++) {
            if (sameResolution(Screen.currentResolution, allResolutions[i])) {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Compares only width and height, so entries that differ only in refresh rate count as the
    /// same.
    /// </summary>
    static bool sameResolution(Resolution resolution1, Resolution resolution2) {
        return resolution1.width == resolution2.width && resolution1.height == resolution2.height;
    }

    /// <summary>
    /// Integer division gives a loose match. For 1920x1080, 5:4 gives 384 vs 270 and fails; each
    /// entry fails until 16:9, where 120 == 120, so "(16:9)" is returned. 1366x768 also yields
    /// "(16:9)" (85 == 85). With no match an empty suffix is returned.
    /// </summary>
    static string getAspectRatio(int width, int height) {
        foreach (AspectRatio aspectRatio in aspectRatios) {
            if (width / aspectRatio.width == height / aspectRatio.height) {
                return aspectRatio.display;
            }
        }
        return "";
    }
    #endregion

    #region TAB_AUDIO
    /// <summary>
    /// Each volume is stored as 0-1 and shown as 0-100 (0.75 is shown as 75), then written back and
    /// pushed to `AudioManager` every frame, whether or not it changed. A muted channel's slider is
    /// drawn disabled.
    /// </summary>
    static void drawAudioTab() {
        float value = GameSettings.settings.masterVolume * 100.0f;
        int result = SeumUI.slider(OptionsPsd.tabAudio_sliderGlobalVolume_area_rect, ref value, 0.0f, 100.0f, Strings.UI.globalVolume, GameSettings.settings.muteMaster ? ButtonType.Disabled : ButtonType.Normal, "0");
        GameSettings.settings.masterVolume = value / 100.0f;
        AudioManager.masterVolume = GameSettings.settings.masterVolume;
        // The adjusting flag is read from the active bit of the slider's return value and shows
        // whether the slider is held this frame.
        AudioManager.adjustingMaster = ((result & SeumUI.SLIDER_ACTIVE_BIT) >> 1) == 1;
        SeumUI.checkbox(OptionsPsd.tabAudio_muteGlobalVolume_area_rect, ref GameSettings.settings.muteMaster, true);
        AudioManager.muteMaster = GameSettings.settings.muteMaster;

        value = GameSettings.settings.musicVolume * 100.0f;
        result = SeumUI.slider(OptionsPsd.tabAudio_sliderMusicVolume_area_rect, ref value, 0.0f, 100.0f, Strings.UI.musicVolume, GameSettings.settings.muteMusic ? ButtonType.Disabled : ButtonType.Normal, "0");
        GameSettings.settings.musicVolume = value / 100.0f;
        AudioManager.musicVolume = GameSettings.settings.musicVolume;
        AudioManager.adjustingMusic = ((result & SeumUI.SLIDER_ACTIVE_BIT) >> 1) == 1;
        SeumUI.checkbox(OptionsPsd.tabAudio_muteMusicVolume_area_rect, ref GameSettings.settings.muteMusic, true);
        AudioManager.muteMusic = GameSettings.settings.muteMusic;

        value = GameSettings.settings.soundsVolume * 100.0f;
        result = SeumUI.slider(OptionsPsd.tabAudio_sliderSoundsVolume_area_rect, ref value, 0.0f, 100.0f, Strings.UI.soundsVolume, GameSettings.settings.muteSounds ? ButtonType.Disabled : ButtonType.Normal, "0");
        GameSettings.settings.soundsVolume = value / 100.0f;
        AudioManager.soundsVolume = GameSettings.settings.soundsVolume;
        // The flag from the last frame is kept to find press and release, so the test sound starts
        // once when dragging begins and stops when it ends, instead of restarting every frame.
        bool cachedAdjustingSounds = AudioManager.adjustingSounds;
        AudioManager.adjustingSounds = ((result & SeumUI.SLIDER_ACTIVE_BIT) >> 1) == 1;
        if (!cachedAdjustingSounds && AudioManager.adjustingSounds) {
            AudioManager.play2DSound(AudioManager.soundsTest.soundVolumeAdjustment, true, 1.0f);
        } else if (cachedAdjustingSounds && !AudioManager.adjustingSounds) {
            AudioManager.stop2DSound(AudioManager.soundsTest.soundVolumeAdjustment);
        }

        SeumUI.checkbox(OptionsPsd.tabAudio_muteSoundsVolume_area_rect, ref GameSettings.settings.muteSounds, true);
        // The sounds mute also sets `muteSoundsUI` to the same value.
        AudioManager.muteSounds = AudioManager.muteSoundsUI = GameSettings.settings.muteSounds;

        value = GameSettings.settings.voicesVolume * 100.0f;
        result = SeumUI.slider(OptionsPsd.tabAudio_sliderVoicesVolume_area_rect, ref value, 0.0f, 100.0f, Strings.UI.voicesVolume, GameSettings.settings.muteVoices ? ButtonType.Disabled : ButtonType.Normal, "0");
        GameSettings.settings.voicesVolume = value / 100.0f;
        AudioManager.voicesVolume = GameSettings.settings.voicesVolume;
        bool cachedAdjustingVoices = AudioManager.adjustingVoices;
        AudioManager.adjustingVoices = ((result & SeumUI.SLIDER_ACTIVE_BIT) >> 1) == 1;
        if (!cachedAdjustingVoices && AudioManager.adjustingVoices) {
            AudioManager.play2DSound(AudioManager.soundsTest.voicesVolumeAdjustment, true, 1.0f);
        } else if (cachedAdjustingVoices && !AudioManager.adjustingVoices) {
            AudioManager.stop2DSound(AudioManager.soundsTest.voicesVolumeAdjustment);
        }

        SeumUI.checkbox(OptionsPsd.tabAudio_muteVoicesVolume_area_rect, ref GameSettings.settings.muteVoices, true);
        AudioManager.muteVoices = GameSettings.settings.muteVoices;

        SeumUI.checkbox(OptionsPsd.tabAudio_subtitles_area_rect, ref GameSettings.settings.displaySubtitles, false, Strings.UI.subtitlesLabel);
    }
    #endregion

    #region TAB_BONUS
    /// <summary>
    /// What is shown depends on the taunts found on the current account; `f6` and the three toggle
    /// bonuses decide the layout below.
    /// </summary>
    static void drawBonusTab() {
        bool f6 = Accounts.current.levels[LevelMetadata.BRIBENIA_F6_GESTURE].tauntFound;
        int bonuses = 0;
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_HELLIUM].tauntFound) bonuses++;
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_GLASSES].tauntFound) bonuses++;
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_DRUNK_MODE].tauntFound) bonuses++;

        // When any bonus is unlocked, the left-hand widgets move 357 px left to make room for the
        // bonus items.
        float shift = f6 || bonuses > 0 ? -357 : 0;

        // Rebuilt as 1 on every frame, so the list always shows the second entry; picking another
        // value only plays a random line and is not stored.
        int difficultyLevel = 1;
        string[] labels = new string[] { Strings.UI.difficultyEasy, Strings.UI.difficultyHard };
        if (SeumUI.list(UnityUtils.moveRect(OptionsPsd.tabBonus_difficultySettings_rect, shift, 0), ref difficultyLevel, labels, Strings.UI.chooseDifficulty, false, ButtonType.Normal, 24, "")) {
            OneLiners.speakRandom(OneLiners.satan.haha);
        }

        // Each language is shown in its own script, followed by its localized name in brackets,
        // except for the language in use.
        string[] languages = new string[supportedLanguageCount];
        for (int i = 0; i < supportedLanguageCount; i++) {
            string englishLanguage = i != GameSettings.settings.language ? " (" + Strings.UI.languages[i] + ")" : "";
            languages[i] = Strings.languagesOwnScript[i] + englishLanguage;
        }
        SeumUI.list(UnityUtils.moveRect(OptionsPsd.tabBonus_language_rect, shift, 0), ref selectedLanguage, languages, Strings.UI.language, true, ButtonType.Normal, 24, "");

        // Hands not yet unlocked stay as "???"; the same text is passed as the list's last
        // argument.
        string[] hands = new string[] { Strings.UI.handNormal, Strings.UI.noHand, "???", "???", "???", "???" };
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_OLDSCHOOL].tauntFound) hands[2] = Strings.UI.handOldschool;
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_CANNON].tauntFound) hands[3] = Strings.UI.handCannon;
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_TANK].tauntFound) hands[4] = Strings.UI.handTank;
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_GIRL].tauntFound) hands[5] = Strings.UI.handGirl;
        SeumUI.list(UnityUtils.moveRect(OptionsPsd.tabBonus_hands_rect, shift, 0), ref GameSettings.settings.selectedHand, hands, Strings.UI.chooseHand, false, ButtonType.Normal, 24, "???");

        // A new language takes effect only through Apply, which reloads all strings; until then
        // only `selectedLanguage` changes.
        if (selectedLanguage != GameSettings.settings.language) {
            if (SeumUI.button(UnityUtils.moveRect(OptionsPsd.tabBonus_buttonApplyLanguage_rect, shift, 0), Strings.UI.apply, ButtonType.Normal)) {
                GameSettings.settings.language = selectedLanguage;
                Strings.load(GameSettings.settings.language);
            }
        }

        // new cheats!
        if (f6) {
            SeumUI.label(OptionsPsd.tabBonus_pressF6_area_rect, Strings.UI.f6Gesture, 24, TextAnchor.MiddleCenter, "#debd95");
        }

        // Unlocked toggles fill the three slots in order (hellium, glasses, drunk mode), so there
        // are no gaps when only some are found.
        Rect[] bonusItems = new Rect[] { OptionsPsd.tabBonus_bonus1_rect, OptionsPsd.tabBonus_bonus2_rect, OptionsPsd.tabBonus_bonus3_rect };
        int currentSlot = 0;
        // The slots move down 120 px to clear the F6 label when it is shown.
        float offset = f6 ? 120 : 0;
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_HELLIUM].tauntFound) {
            SeumUI.checkbox(UnityUtils.moveRect(bonusItems[currentSlot++], 0, offset), ref GameSettings.settings.hellium, false, Strings.UI.hellium);
        }
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_GLASSES].tauntFound) {
            SeumUI.checkbox(UnityUtils.moveRect(bonusItems[currentSlot++], 0, offset), ref GameSettings.settings.showGlasses, false, Strings.UI.wearGlasses);
        }
        if (Accounts.current.levels[LevelMetadata.BRIBENIA_DRUNK_MODE].tauntFound) {
            SeumUI.checkbox(UnityUtils.moveRect(bonusItems[currentSlot++], 0, offset), ref GameSettings.settings.drunkMode, false, Strings.UI.drunkMode);
        }
    }
    #endregion

    #region Rewired Stuff
    /// <summary>
    /// Player 0 and its maps are fetched again from Rewired on every access, never cached.
    /// </summary>
    private static Player player { get { return ReInput.players.GetPlayer(0); } }
    /// <summary>
    /// The keyboard map is looked up by category "Player Controls" and layout "Default"; the mouse
    /// map uses "Default" for both.
    /// </summary>
    private static ControllerMap keyboardMap { get { return player.controllers.maps.GetMap(ControllerType.Keyboard, 0, "Player Controls", "Default"); } }
    private static ControllerMap mouseMap { get { return player.controllers.maps.GetMap(ControllerType.Mouse, 0, "Default", "Default"); } }

    /// <summary>
    /// Searches the "Player Controls" category. An axis matches by either descriptive name, so one
    /// axis can serve two entries of `ACTIONS`, and a button matches by its name. Returns null when
    /// nothing matches.
    /// </summary>
    static InputAction getAction(string actionName) {
        foreach (var action in ReInput.mapping.ActionsInCategory("Player Controls")) {
            if (action.type == InputActionType.Axis) {
                if (action.negativeDescriptiveName != actionName && action.positiveDescriptiveName != actionName) {
                    continue;
                } else {
                    return action;
                }
            } else if (action.type == InputActionType.Button) {
                if (action.name != actionName) {
                    continue;
                } else {
                    return action;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Buttons and the positive side of an axis give Positive; a match on the negative descriptive
    /// name gives Negative.
    /// </summary>
    static Pole getElementMapAxisFromAction(InputAction action, string actionName) {
        return action.type == InputActionType.Button || action.positiveDescriptiveName == actionName ? Pole.Positive : Pole.Negative;
    }

    /// <summary>
    /// Collects keyboard maps and then mouse maps for the action. For an axis, only maps
    /// contributing in the matching direction are kept, so the two sides of one axis get separate
    /// slots.
    /// </summary>
    static List<ActionElementMap> getElementMapsForAction(string actionName) {
        var action = getAction(actionName);
        var axisValue = getElementMapAxisFromAction(action, actionName);
        if (action == null) {
            return null;
        }

        var results = new List<ActionElementMap>();

        foreach (var elementMap in keyboardMap.AllMaps) {
            if (elementMap.actionId == action.id) {
                // found match on keyboard
                if (action.type == InputActionType.Button || elementMap.axisContribution == axisValue) {
                    results.Add(elementMap);
                }
            }
        }
        foreach (var elementMap in mouseMap.AllMaps) {
            if (elementMap.actionId == action.id) {
                // found match on mouse
                if (action.type == InputActionType.Button || elementMap.axisContribution == axisValue) {
                    results.Add(elementMap);
                }
            }
        }

        return results;
    }

    /// <summary>
    /// Finds a map by identifier name, keyboard first, then mouse; returns null if neither map has
    /// it.
    /// </summary>
    static ActionElementMap getElementMap(string identifier) {
        foreach (ActionElementMap elementMap in keyboardMap.AllMaps) {
            if (elementMap.elementIdentifierName == identifier) {
                return elementMap;
            }
        }
        foreach (ActionElementMap elementMap in mouseMap.AllMaps) {
            if (elementMap.elementIdentifierName == identifier) {
                return elementMap;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the keyboard map already using this key; the poll uses it to spot duplicates and to
    /// read the name of a map it just created.
    /// </summary>
    static ActionElementMap getElementMap(KeyCode keyCode) {
        foreach (ActionElementMap elementMap in keyboardMap.GetElementMaps()) {
            if (elementMap.keyCode == keyCode) {
                return elementMap;
            }
        }
        return null;
    }

    /// <summary>
    /// Mouse maps are matched on both element id and axis range, so the wheel's positive and
    /// negative sides count as separate bindings.
    /// </summary>
    static ActionElementMap getElementMap(int elementIdentifierId, AxisRange axisRange) {
        foreach (ActionElementMap elementMap in mouseMap.GetElementMaps()) {
            if (elementMap.elementIdentifierId == elementIdentifierId && elementMap.axisRange == axisRange) {
                return elementMap;
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces only the first slot holding the old name, so the rebound slot keeps its position.
    /// </summary>
    static void replaceElementMapIdentifier(string oldIdentifier, string newIdentifier) {
        for (int i = 0; i < elementMapIdentifiers.Length; i++) {
            if (elementMapIdentifiers[i] == oldIdentifier) {
                elementMapIdentifiers[i] = newIdentifier;
                break;
            }
        }
    }

    /// <summary>
    /// Clears only the first slot holding the name, leaving any later duplicate in place.
    /// </summary>
    static void removeElementMapIdentifier(string identifier) {
        for (int i = 0; i < elementMapIdentifiers.Length; i++) {
            if (elementMapIdentifiers[i] == identifier) {
                elementMapIdentifiers[i] = null;
                break;
            }
        }
    }

    /// <summary>
    /// Ends key capture and resets all three values, which brings back the normal UI and back
    /// handling.
    /// </summary>
    static void stopPolling() {
        rebindIndex = -1;
        elementMapToChange = null;
        rebindTimestamp = -1;
    }

    /// <summary>
    /// Called each frame by `update` while capturing. A keyboard key takes priority over a mouse
    /// element polled in the same frame. Unlisted mouse elements, such as motion, are ignored and
    /// capture goes on.
    /// </summary>
    static void pollMouseAndKeyboardForAssignment() {
        // guard against double-click event
        if (Time.unscaledTime - rebindTimestamp < 0.1f) {
            return;
        }
        // Both devices are polled before Escape is checked, so Escape cancels capture even when a
        // mouse element is pressed at the same time.
        var keyPoll = ReInput.controllers.Keyboard.PollForFirstKey();
        var otherPoll = player.controllers.polling.PollControllerForFirstElementDown(ControllerType.Mouse, 0);
        if (keyPoll.success && keyPoll.keyboardKey == KeyCode.Escape) {
            stopPolling();
            return;
        }
        // Key code 313 and None are skipped, so polling simply goes on for those.
        if (keyPoll.success && (int) keyPoll.keyboardKey != 313 && keyPoll.keyboardKey != KeyCode.None) {
            // don't allow multiple bindings to the same key
            // can always remove later
            var existingBinding = getElementMap(keyPoll.keyboardKey);
            // Another map already using this key is removed and its slot emptied first, unless it
            // is the map being replaced. This must happen before the new map is written, because
            // the new map has the same identifier name and removing it afterwards would empty the
            // new slot.
            if (existingBinding != null && (elementMapToChange == null || existingBinding.id != elementMapToChange.id)) {
                keyboardMap.DeleteElementMap(existingBinding.id);
                removeElementMapIdentifier(existingBinding.elementIdentifierName);
            }
            // When a map is being replaced, it is deleted from whichever map holds it (a keyboard
            // binding can become a mouse one and the reverse), recreated with the same action and
            // axis direction, and the new name takes over its slot.
            if (elementMapToChange != null) {
                if (elementMapToChange.keyCode != 0) {
                    string oldId = elementMapToChange.elementIdentifierName;
                    keyboardMap.DeleteElementMap(elementMapToChange.id);
                    keyboardMap.CreateElementMap(elementMapToChange.actionId, elementMapToChange.axisContribution, keyPoll.keyboardKey, 0);
                    string newId = getElementMap(keyPoll.keyboardKey).elementIdentifierName;
                    replaceElementMapIdentifier(oldId, newId);
                } else {
                    string oldId = elementMapToChange.elementIdentifierName;
                    mouseMap.DeleteElementMap(elementMapToChange.id);
                    keyboardMap.CreateElementMap(elementMapToChange.actionId, elementMapToChange.axisContribution, keyPoll.keyboardKey, 0);
                    string newId = getElementMap(keyPoll.keyboardKey).elementIdentifierName;
                    replaceElementMapIdentifier(oldId, newId);
                }
            } else {
                // Empty slot: the action comes from the slot index, for example slot 14 gives 14 %
                // 10 = 4, "Jump", and the new name is stored straight into slot 14.
                string actionName = ACTIONS[rebindIndex % ACTIONS.Length];

                var action = getAction(actionName);
                var axisValue = getElementMapAxisFromAction(action, actionName);
                
                keyboardMap.CreateElementMap(action.id, axisValue, keyPoll.keyboardKey, 0);

                // The new map's identifier name is read back by key, which relies on the duplicate
                // removal above leaving only one keyboard map for this key.
                string identifier = getElementMap(keyPoll.keyboardKey).elementIdentifierName;
                elementMapIdentifiers[rebindIndex] = identifier;
            }
            // Both maps are saved, since a move between devices changes both, and so is the slot
            // array; then capture ends.
            GameSettings.keybindings.keyboardBindings = getKeyboardMapSaveData();
            GameSettings.keybindings.mouseBindings = getMouseMapSaveData();
            GameSettings.keybindings.bindingIdentifiers = elementMapIdentifiers;
            stopPolling();
        } else if (otherPoll.success) {
            var name = otherPoll.elementIdentifierName;
            // Only these mouse buttons and the wheel can be bound.
            if (name == "Left Mouse Button" || name == "Right Mouse Button" || name == "Mouse Wheel" || name == "Mouse Button 3" ||
                name == "Mouse Button 4" || name == "Mouse Button 5" || name == "Mouse Button 6" || name == "Mouse Button 7") {
                // one of these
                AxisRange range = AxisRange.Full;
                // Buttons use the full range; the wheel uses its direction, so scrolling up gives
                // Positive and can bind to a different action than scrolling down.
                if (name == "Mouse Wheel") {
                    range = otherPoll.axisPole == Pole.Positive ? AxisRange.Positive : AxisRange.Negative;
                }

                var existingBinding = getElementMap(otherPoll.elementIdentifierId, range);
                // As with keys, another map on the same mouse element and range is removed before
                // the new one is written, unless it is the map being replaced.
                if (existingBinding != null && (elementMapToChange == null || existingBinding.id != elementMapToChange.id)) {
                    mouseMap.DeleteElementMap(existingBinding.id);
                    removeElementMapIdentifier(existingBinding.elementIdentifierName);
                }
                // A binding moves to the mouse map whichever device it came from; the old name's
                // slot gets the new one.
                if (elementMapToChange != null) {
                    if (elementMapToChange.keyCode != 0) {
                        string oldId = elementMapToChange.elementIdentifierName;
                        keyboardMap.DeleteElementMap(elementMapToChange.id);
                        mouseMap.CreateElementMap(elementMapToChange.actionId, elementMapToChange.axisContribution, otherPoll.elementIdentifierId, otherPoll.elementType, range, false);
                        string newId = getElementMap(otherPoll.elementIdentifierId, range).elementIdentifierName;
                        replaceElementMapIdentifier(oldId, newId);
                    } else {
                        string oldId = elementMapToChange.elementIdentifierName;
                        mouseMap.DeleteElementMap(elementMapToChange.id);
                        mouseMap.CreateElementMap(elementMapToChange.actionId, elementMapToChange.axisContribution, otherPoll.elementIdentifierId, otherPoll.elementType, range, false);
                        string newId = getElementMap(otherPoll.elementIdentifierId, range).elementIdentifierName;
                        replaceElementMapIdentifier(oldId, newId);
                    }
                } else {
                    // Same slot-to-action rule as for keys: the slot index modulo the number of
                    // actions.
                    string actionName = ACTIONS[rebindIndex % ACTIONS.Length];

                    var action = getAction(actionName);
                    var axisValue = getElementMapAxisFromAction(action, actionName);
                    
                    mouseMap.CreateElementMap(action.id, axisValue, otherPoll.elementIdentifierId, otherPoll.elementType, range, false);

                    string identifier = getElementMap(otherPoll.elementIdentifierId, range).elementIdentifierName;
                    elementMapIdentifiers[rebindIndex] = identifier;
                }
                GameSettings.keybindings.keyboardBindings = getKeyboardMapSaveData();
                GameSettings.keybindings.mouseBindings = getMouseMapSaveData();
                GameSettings.keybindings.bindingIdentifiers = elementMapIdentifiers;
                stopPolling();
            }
        }
    }

    /// <summary>
    /// Serializes the player's first keyboard map save data to XML, the form `setKeyboardMapData`
    /// reads back.
    /// </summary>
    static string getKeyboardMapSaveData() {
        return ((ControllerMap) player.GetSaveData(true).keyboardMapSaveData[0].keyboardMap).ToXmlString();
    }

    /// <summary>
    /// Resets keyboard maps to their defaults and then adds the saved XML map.
    /// </summary>
    static void setKeyboardMapData(string data) {
        player.controllers.maps.LoadDefaultMaps(ControllerType.Keyboard);
        player.controllers.maps.AddMapFromXml(ControllerType.Keyboard, 0, data);
    }

    /// <summary>
    /// Serializes the first entry of the mouse save data to XML, in the same way as the keyboard
    /// version.
    /// </summary>
    static string getMouseMapSaveData() {
        return ((ControllerMap) player.GetSaveData(true).mouseMapSaveData[0].keyboardMap).ToXmlString();
    }

    /// <summary>
    /// Resets mouse maps to their defaults and then adds the saved XML map, as `setKeyboardMapData`
    /// does for the keyboard.
    /// </summary>
    static void setMouseMapData(string data) {
        player.controllers.maps.LoadDefaultMaps(ControllerType.Mouse);
        player.controllers.maps.AddMapFromXml(ControllerType.Mouse, 0, data);
    }
    #endregion
}
