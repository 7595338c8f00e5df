/*
 * Holds the fixed layout of an options screen as public static numbers and textures, and draws or
 * hit-tests each element with Unity's immediate-mode GUI. init loads every texture once from
 * Resources. After that, the draw_ methods paint one element, one tab group or the whole layout,
 * each shifted by an offset and tinted by an RGBA color. The button_ methods all follow one
 * pattern: on Repaint they call the matching draw_ method, and on a left MouseDown inside the
 * element's stored Rect, shifted by the same offset, they return true and consume the event.
 * Drawing reads the separate x, y, width and height floats, while clicks read the _rect fields, so
 * the two copies of each position are independent. Every call has to run from OnGUI, and init has
 * to run before any textured element is drawn.
 */
using UnityEngine;

/// <summary>
/// Every layout element repeats one block of fields: an optional Texture, then x, y, width and
/// height floats, a string, and a Rect built from the same four literals. The Rect is its own value
/// and is not computed from the floats. Setting box_x at run time therefore moves the drawn image
/// while box_rect, and so the click area, stays where it was; keep both copies in step when you
/// move an element. Elements without a Texture field are drawn as empty GUI.Box shapes.
/// </summary>
public class OptionsPsd {
	/// <summary>
	/// Guards init so resources load on the first call only. It is set before any load runs and
	/// nothing in this class clears it, so a later call never retries a texture that came back
	/// null.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Background panel image, loaded from OptionsPsd/box. Its rectangle spans x 117 to 1799 and y
	/// 47 to 1015. Every other element in this class lies inside that span, and draw_document
	/// paints this panel first, so all later elements appear over it.
	/// </summary>
	public static Texture box;
	public static float box_x = 117;
	public static float box_y = 47;
	public static float box_width = 1682;
	public static float box_height = 968;
	public static string box_value = ""; // NOT BOUND
	/// <summary>
	/// Click area for button_box. Rect.Contains counts the left and top edges as inside and the
	/// right and bottom edges as outside, so a cursor at x = 117 hits and one at x = 1799 misses.
	/// </summary>
	public static Rect box_rect = new Rect( 117, 47, 1682, 968 );

	/// <summary>
	/// Texture for the hands strip; its placement floats come after the tabBonus bounds below. init
	/// loads it from OptionsPsd/tabBonus_hands, the same path it uses for tabBonus_language and
	/// tabBonus_difficultySettings, so all three strips show one image.
	/// </summary>
	public static Texture tabBonus_hands;
	/// <summary>
	/// Bounds of the bonus tab, x 550 to 1741 and y 272 to 620, which is the union of its pieces.
	/// The left edge and bottom come from the hands strip (550, and 514 + 106 = 620), the top from
	/// bonus1 at 272, and the right edge from the F6 area (1064 + 677 = 1741). The tab has no
	/// texture of its own; draw_tabBonus paints only its pieces.
	/// </summary>
	public static float tabBonus_x = 550;
	public static float tabBonus_y = 272;
	public static float tabBonus_width = 1191;
	public static float tabBonus_height = 348;
	public static string tabBonus_value = ""; // NOT BOUND
	/// <summary>
	/// Hit area for button_tabBonus. It covers the whole tab, including the apply-language button,
	/// so a left click on that button also lies inside this Rect. Whichever of the two button_
	/// methods runs first on that MouseDown consumes it.
	/// </summary>
	public static Rect tabBonus_rect = new Rect( 550, 272, 1191, 348 );

	/// <summary>
	/// Strip from x 550 to 1311 and y 514 to 620, the lowest of three 761-wide strips. Its last 124
	/// units (x 1187 to 1311) lie under the bonus3 box, which draw_tabBonus paints after it.
	/// </summary>
	public static float tabBonus_hands_x = 550;
	public static float tabBonus_hands_y = 514;
	public static float tabBonus_hands_width = 761;
	public static float tabBonus_hands_height = 106;
	public static string tabBonus_hands_value = ""; // NOT BOUND
	public static Rect tabBonus_hands_rect = new Rect( 550, 514, 761, 106 );

	/// <summary>
	/// Button from x 1241 to 1525 and y 358 to 499, loaded from
	/// OptionsPsd/tabBonus_buttonApplyLanguage, an image that init gives to sixteen fields. It
	/// overlaps the language strip (x 1241 to 1311), bonus2 (y 392 to 498) and bonus1 (y 358 to
	/// 378). draw_tabBonus paints all three of those after it, so they are layered above the button
	/// wherever they meet.
	/// </summary>
	public static Texture tabBonus_buttonApplyLanguage;
	public static float tabBonus_buttonApplyLanguage_x = 1241;
	public static float tabBonus_buttonApplyLanguage_y = 358;
	public static float tabBonus_buttonApplyLanguage_width = 284;
	public static float tabBonus_buttonApplyLanguage_height = 141;
	public static string tabBonus_buttonApplyLanguage_value = ""; // NOT BOUND
	/// <summary>
	/// Hit area for button_tabBonus_buttonApplyLanguage. A click in the band shared with bonus1
	/// still counts for the button, because bonus1 has no button_ method of its own.
	/// </summary>
	public static Rect tabBonus_buttonApplyLanguage_rect = new Rect( 1241, 358, 284, 141 );

	/// <summary>
	/// Middle strip, x 550 to 1311 and y 392 to 498, drawn with the hands image. The strips are
	/// spaced 118 apart from difficultySettings (274) to language (392), and 122 apart from
	/// language to hands (514).
	/// </summary>
	public static Texture tabBonus_language;
	public static float tabBonus_language_x = 550;
	public static float tabBonus_language_y = 392;
	public static float tabBonus_language_width = 761;
	public static float tabBonus_language_height = 106;
	public static string tabBonus_language_value = ""; // NOT BOUND
	public static Rect tabBonus_language_rect = new Rect( 550, 392, 761, 106 );

	/// <summary>
	/// Top strip, y 274 to 380, two units below the tab's top edge at 272. It also shows the hands
	/// image.
	/// </summary>
	public static Texture tabBonus_difficultySettings;
	public static float tabBonus_difficultySettings_x = 550;
	public static float tabBonus_difficultySettings_y = 274;
	public static float tabBonus_difficultySettings_width = 761;
	public static float tabBonus_difficultySettings_height = 106;
	public static string tabBonus_difficultySettings_value = ""; // NOT BOUND
	public static Rect tabBonus_difficultySettings_rect = new Rect( 550, 274, 761, 106 );

	/// <summary>
	/// Bottom box of the right-hand column, x 1187 to 1560 and y 512 to 618. init gives bonus2 and
	/// bonus1 this same OptionsPsd/tabBonus_bonus3 image.
	/// </summary>
	public static Texture tabBonus_bonus3;
	public static float tabBonus_bonus3_x = 1187;
	public static float tabBonus_bonus3_y = 512;
	public static float tabBonus_bonus3_width = 373;
	public static float tabBonus_bonus3_height = 106;
	public static string tabBonus_bonus3_value = ""; // NOT BOUND
	public static Rect tabBonus_bonus3_rect = new Rect( 1187, 512, 373, 106 );

	/// <summary>
	/// Middle box, x 1189 to 1562. It is shifted two units right of bonus1 and bonus3, and its y
	/// range of 392 to 498 matches the language strip's row.
	/// </summary>
	public static Texture tabBonus_bonus2;
	public static float tabBonus_bonus2_x = 1189;
	public static float tabBonus_bonus2_y = 392;
	public static float tabBonus_bonus2_width = 373;
	public static float tabBonus_bonus2_height = 106;
	public static string tabBonus_bonus2_value = ""; // NOT BOUND
	public static Rect tabBonus_bonus2_rect = new Rect( 1189, 392, 373, 106 );

	/// <summary>
	/// Top box, x 1187 to 1560 and y 272 to 378. Its top sets the tab's upper bound of 272.
	/// </summary>
	public static Texture tabBonus_bonus1;
	public static float tabBonus_bonus1_x = 1187;
	public static float tabBonus_bonus1_y = 272;
	public static float tabBonus_bonus1_width = 373;
	public static float tabBonus_bonus1_height = 106;
	public static string tabBonus_bonus1_value = ""; // NOT BOUND
	public static Rect tabBonus_bonus1_rect = new Rect( 1187, 272, 373, 106 );

	/// <summary>
	/// Empty box with no texture, x 1064 to 1741 and y 289 to 353. It lies over the bonus1 box (289
	/// to 353 falls inside 272 to 378) and ends 5 units above the apply-language button at 358. Its
	/// right end fixes the tab's right bound.
	/// </summary>
	public static float tabBonus_pressF6_area_x = 1064;
	public static float tabBonus_pressF6_area_y = 289;
	public static float tabBonus_pressF6_area_width = 677;
	public static float tabBonus_pressF6_area_height = 64;
	public static string tabBonus_pressF6_area_value = ""; // NOT BOUND
	public static Rect tabBonus_pressF6_area_rect = new Rect( 1064, 289, 677, 64 );

	/// <summary>
	/// Bounds of the audio tab, x 575 to 1355 and y 267 to 817. The right and bottom edges equal
	/// those of the test-subtitles button (1071 + 284, 676 + 141), the left edge is the slider
	/// column, and the top is the global mute box.
	/// </summary>
	public static float tabAudio_x = 575;
	public static float tabAudio_y = 267;
	public static float tabAudio_width = 780;
	public static float tabAudio_height = 550;
	public static string tabAudio_value = ""; // NOT BOUND
	public static Rect tabAudio_rect = new Rect( 575, 267, 780, 550 );

	/// <summary>
	/// Button at the tab's lower-right corner, x 1071 to 1355 and y 676 to 817, drawn with the
	/// shared apply-language image. It overlaps the voices mute box in y 676 to 705, and the
	/// subtitles box ends at x 1052, 19 units to its left.
	/// </summary>
	public static Texture tabAudio_buttonTestSubtitles;
	public static float tabAudio_buttonTestSubtitles_x = 1071;
	public static float tabAudio_buttonTestSubtitles_y = 676;
	public static float tabAudio_buttonTestSubtitles_width = 284;
	public static float tabAudio_buttonTestSubtitles_height = 141;
	public static string tabAudio_buttonTestSubtitles_value = ""; // NOT BOUND
	/// <summary>
	/// Hit area for button_tabAudio_buttonTestSubtitles. Like every button_ method, it adds the
	/// offset to a copy of this Rect and never to the field itself.
	/// </summary>
	public static Rect tabAudio_buttonTestSubtitles_rect = new Rect( 1071, 676, 284, 141 );

	/// <summary>
	/// Empty box, x 679 to 1052 and y 711 to 817, sharing its bottom edge with the tab.
	/// </summary>
	public static float tabAudio_subtitles_area_x = 679;
	public static float tabAudio_subtitles_area_y = 711;
	public static float tabAudio_subtitles_area_width = 373;
	public static float tabAudio_subtitles_area_height = 106;
	public static string tabAudio_subtitles_area_value = ""; // NOT BOUND
	public static Rect tabAudio_subtitles_area_rect = new Rect( 679, 711, 373, 106 );

	/// <summary>
	/// The four mute boxes form a column at x 976 to 1349 (373 wide); voices is the lowest, at y
	/// 599 to 705. Each mute box overlaps the right end of its slider row by 204 units (x 976 to
	/// 1180).
	/// </summary>
	public static float tabAudio_muteVoicesVolume_area_x = 976;
	public static float tabAudio_muteVoicesVolume_area_y = 599;
	public static float tabAudio_muteVoicesVolume_area_width = 373;
	public static float tabAudio_muteVoicesVolume_area_height = 106;
	public static string tabAudio_muteVoicesVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_muteVoicesVolume_area_rect = new Rect( 976, 599, 373, 106 );

	/// <summary>
	/// Slider box, x 575 to 1180 and y 607 to 693. Slider rows are 86 high and start at 275, 386,
	/// 496 and 607, which leaves gaps of 25, 24 and 25 units between them.
	/// </summary>
	public static float tabAudio_sliderVoicesVolume_area_x = 575;
	public static float tabAudio_sliderVoicesVolume_area_y = 607;
	public static float tabAudio_sliderVoicesVolume_area_width = 605;
	public static float tabAudio_sliderVoicesVolume_area_height = 86;
	public static string tabAudio_sliderVoicesVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_sliderVoicesVolume_area_rect = new Rect( 575, 607, 605, 86 );

	/// <summary>
	/// Mute box, y 489 to 595, whose top is 7 units above its slider row's top at 496.
	/// </summary>
	public static float tabAudio_muteSoundsVolume_area_x = 976;
	public static float tabAudio_muteSoundsVolume_area_y = 489;
	public static float tabAudio_muteSoundsVolume_area_width = 373;
	public static float tabAudio_muteSoundsVolume_area_height = 106;
	public static string tabAudio_muteSoundsVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_muteSoundsVolume_area_rect = new Rect( 976, 489, 373, 106 );

	/// <summary>
	/// Sounds slider row, y 496 to 582. It lies inside the sounds mute box's span of 489 to 595, so
	/// together with the 204-unit horizontal overlap the two boxes share a 204 by 86 region.
	/// </summary>
	public static float tabAudio_sliderSoundsVolume_area_x = 575;
	public static float tabAudio_sliderSoundsVolume_area_y = 496;
	public static float tabAudio_sliderSoundsVolume_area_width = 605;
	public static float tabAudio_sliderSoundsVolume_area_height = 86;
	public static string tabAudio_sliderSoundsVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_sliderSoundsVolume_area_rect = new Rect( 575, 496, 605, 86 );

	/// <summary>
	/// Music mute box, y 377 to 483, 9 units above its slider's top at 386. The global and voices
	/// mute boxes sit 8 units above theirs, and the sounds mute box 7.
	/// </summary>
	public static float tabAudio_muteMusicVolume_area_x = 976;
	public static float tabAudio_muteMusicVolume_area_y = 377;
	public static float tabAudio_muteMusicVolume_area_width = 373;
	public static float tabAudio_muteMusicVolume_area_height = 106;
	public static string tabAudio_muteMusicVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_muteMusicVolume_area_rect = new Rect( 976, 377, 373, 106 );

	/// <summary>
	/// Music slider row, y 386 to 472, entirely inside the music mute box's vertical span.
	/// </summary>
	public static float tabAudio_sliderMusicVolume_area_x = 575;
	public static float tabAudio_sliderMusicVolume_area_y = 386;
	public static float tabAudio_sliderMusicVolume_area_width = 605;
	public static float tabAudio_sliderMusicVolume_area_height = 86;
	public static string tabAudio_sliderMusicVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_sliderMusicVolume_area_rect = new Rect( 575, 386, 605, 86 );

	/// <summary>
	/// Top mute box, y 267 to 373. Its top edge sets the tab's upper bound of 267.
	/// </summary>
	public static float tabAudio_muteGlobalVolume_area_x = 976;
	public static float tabAudio_muteGlobalVolume_area_y = 267;
	public static float tabAudio_muteGlobalVolume_area_width = 373;
	public static float tabAudio_muteGlobalVolume_area_height = 106;
	public static string tabAudio_muteGlobalVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_muteGlobalVolume_area_rect = new Rect( 976, 267, 373, 106 );

	/// <summary>
	/// Top slider row, y 275 to 361. draw_tabAudio paints the rows from voices up to global and
	/// paints each mute box before its slider, so each slider is drawn over the mute box it
	/// overlaps.
	/// </summary>
	public static float tabAudio_sliderGlobalVolume_area_x = 575;
	public static float tabAudio_sliderGlobalVolume_area_y = 275;
	public static float tabAudio_sliderGlobalVolume_area_width = 605;
	public static float tabAudio_sliderGlobalVolume_area_height = 86;
	public static string tabAudio_sliderGlobalVolume_area_value = ""; // NOT BOUND
	public static Rect tabAudio_sliderGlobalVolume_area_rect = new Rect( 575, 275, 605, 86 );

	/// <summary>
	/// Bounds of the desktop graphics tab, x 194 to 1659 and y 266 to 829. The left and top edges
	/// come from the displayMode strip, the right edge from the two sliders (1054 + 605 = 1659),
	/// and the bottom from the fullscreen-effects box (723 + 106 = 829).
	/// </summary>
	public static float tabGraphics_x = 194;
	public static float tabGraphics_y = 266;
	public static float tabGraphics_width = 1465;
	public static float tabGraphics_height = 563;
	public static string tabGraphics_value = ""; // NOT BOUND
	public static Rect tabGraphics_rect = new Rect( 194, 266, 1465, 563 );

	/// <summary>
	/// Slider box, x 1054 to 1659 and y 389 to 475, the lower of the two sliders in the right
	/// column.
	/// </summary>
	public static float tabGraphics_sliderFov_area_x = 1054;
	public static float tabGraphics_sliderFov_area_y = 389;
	public static float tabGraphics_sliderFov_area_width = 605;
	public static float tabGraphics_sliderFov_area_height = 86;
	public static string tabGraphics_sliderFov_area_value = ""; // NOT BOUND
	public static Rect tabGraphics_sliderFov_area_rect = new Rect( 1054, 389, 605, 86 );

	/// <summary>
	/// Upper slider, y 272 to 358, with a 31-unit gap before the FOV slider at 389.
	/// </summary>
	public static float tabGraphics_sliderBrightness_area_x = 1054;
	public static float tabGraphics_sliderBrightness_area_y = 272;
	public static float tabGraphics_sliderBrightness_area_width = 605;
	public static float tabGraphics_sliderBrightness_area_height = 86;
	public static string tabGraphics_sliderBrightness_area_value = ""; // NOT BOUND
	public static Rect tabGraphics_sliderBrightness_area_rect = new Rect( 1054, 272, 605, 86 );

	/// <summary>
	/// Lowest of three toggle boxes at x 1191 to 1564, here y 723 to 829. The toggles start at 503,
	/// 613 and 723 and are 106 high, which leaves 4 units between them.
	/// </summary>
	public static float tabGraphics_fullscreenEffects_area_x = 1191;
	public static float tabGraphics_fullscreenEffects_area_y = 723;
	public static float tabGraphics_fullscreenEffects_area_width = 373;
	public static float tabGraphics_fullscreenEffects_area_height = 106;
	public static string tabGraphics_fullscreenEffects_area_value = ""; // NOT BOUND
	public static Rect tabGraphics_fullscreenEffects_area_rect = new Rect( 1191, 723, 373, 106 );

	/// <summary>
	/// Middle toggle, y 613 to 719.
	/// </summary>
	public static float tabGraphics_screenshake_area_x = 1191;
	public static float tabGraphics_screenshake_area_y = 613;
	public static float tabGraphics_screenshake_area_width = 373;
	public static float tabGraphics_screenshake_area_height = 106;
	public static string tabGraphics_screenshake_area_value = ""; // NOT BOUND
	public static Rect tabGraphics_screenshake_area_rect = new Rect( 1191, 613, 373, 106 );

	/// <summary>
	/// Top toggle, y 503 to 609, 28 units below the FOV slider's bottom at 475.
	/// </summary>
	public static float tabGraphics_vsync_area_x = 1191;
	public static float tabGraphics_vsync_area_y = 503;
	public static float tabGraphics_vsync_area_width = 373;
	public static float tabGraphics_vsync_area_height = 106;
	public static string tabGraphics_vsync_area_value = ""; // NOT BOUND
	public static Rect tabGraphics_vsync_area_rect = new Rect( 1191, 503, 373, 106 );

	/// <summary>
	/// Empty box, x 341 to 1018 and y 718 to 782. It overlaps the last six units of the monitors
	/// strip (718 to 724). Where x runs from 882 to 1018, it also overlaps the last five units of
	/// the apply-monitor button (718 to 723).
	/// </summary>
	public static float tabGraphics_monitorChangeHint_area_x = 341;
	public static float tabGraphics_monitorChangeHint_area_y = 718;
	public static float tabGraphics_monitorChangeHint_area_width = 677;
	public static float tabGraphics_monitorChangeHint_area_height = 64;
	public static string tabGraphics_monitorChangeHint_area_value = ""; // NOT BOUND
	public static Rect tabGraphics_monitorChangeHint_area_rect = new Rect( 341, 718, 677, 64 );

	/// <summary>
	/// Button, x 882 to 1166 and y 582 to 723, drawn with the shared apply-language image. It
	/// overlaps the apply-resolution button above it by 25 units (582 to 607) and the 761-wide
	/// strips by 73 units (x 882 to 955).
	/// </summary>
	public static Texture tabGraphics_buttonApplyMonitor;
	public static float tabGraphics_buttonApplyMonitor_x = 882;
	public static float tabGraphics_buttonApplyMonitor_y = 582;
	public static float tabGraphics_buttonApplyMonitor_width = 284;
	public static float tabGraphics_buttonApplyMonitor_height = 141;
	public static string tabGraphics_buttonApplyMonitor_value = ""; // NOT BOUND
	/// <summary>
	/// Hit area for button_tabGraphics_buttonApplyMonitor. A click in the band shared with
	/// apply-resolution is taken by whichever of the two button_ methods runs first in that
	/// MouseDown pass.
	/// </summary>
	public static Rect tabGraphics_buttonApplyMonitor_rect = new Rect( 882, 582, 284, 141 );

	/// <summary>
	/// Button, x 882 to 1166 and y 466 to 607, beside the resolution strip (502 to 608). Because of
	/// its 25-unit vertical overlap with apply-monitor, a click at y 590 lies inside both Rects.
	/// </summary>
	public static Texture tabGraphics_buttonApplyResolution;
	public static float tabGraphics_buttonApplyResolution_x = 882;
	public static float tabGraphics_buttonApplyResolution_y = 466;
	public static float tabGraphics_buttonApplyResolution_width = 284;
	public static float tabGraphics_buttonApplyResolution_height = 141;
	public static string tabGraphics_buttonApplyResolution_value = ""; // NOT BOUND
	public static Rect tabGraphics_buttonApplyResolution_rect = new Rect( 882, 466, 284, 141 );

	/// <summary>
	/// Strip, x 194 to 955 and y 618 to 724, the lowest of four 761-wide strips. All four use the
	/// OptionsPsd/tabGraphics_monitors image.
	/// </summary>
	public static Texture tabGraphics_monitors;
	public static float tabGraphics_monitors_x = 194;
	public static float tabGraphics_monitors_y = 618;
	public static float tabGraphics_monitors_width = 761;
	public static float tabGraphics_monitors_height = 106;
	public static string tabGraphics_monitors_value = ""; // NOT BOUND
	public static Rect tabGraphics_monitors_rect = new Rect( 194, 618, 761, 106 );

	/// <summary>
	/// Strip, y 502 to 608. Going down from displayMode, the strips start at 266, 384, 502 and 618,
	/// so they are 118, 118 and 116 apart.
	/// </summary>
	public static Texture tabGraphics_resolution;
	public static float tabGraphics_resolution_x = 194;
	public static float tabGraphics_resolution_y = 502;
	public static float tabGraphics_resolution_width = 761;
	public static float tabGraphics_resolution_height = 106;
	public static string tabGraphics_resolution_value = ""; // NOT BOUND
	public static Rect tabGraphics_resolution_rect = new Rect( 194, 502, 761, 106 );

	/// <summary>
	/// Strip, y 384 to 490, between displayMode and resolution.
	/// </summary>
	public static Texture tabGraphics_qualityLevel;
	public static float tabGraphics_qualityLevel_x = 194;
	public static float tabGraphics_qualityLevel_y = 384;
	public static float tabGraphics_qualityLevel_width = 761;
	public static float tabGraphics_qualityLevel_height = 106;
	public static string tabGraphics_qualityLevel_value = ""; // NOT BOUND
	public static Rect tabGraphics_qualityLevel_rect = new Rect( 194, 384, 761, 106 );

	/// <summary>
	/// Top strip, y 266 to 372. Its corner (194, 266) is the tab's top-left.
	/// </summary>
	public static Texture tabGraphics_displayMode;
	public static float tabGraphics_displayMode_x = 194;
	public static float tabGraphics_displayMode_y = 266;
	public static float tabGraphics_displayMode_width = 761;
	public static float tabGraphics_displayMode_height = 106;
	public static string tabGraphics_displayMode_value = ""; // NOT BOUND
	public static Rect tabGraphics_displayMode_rect = new Rect( 194, 266, 761, 106 );

	/// <summary>
	/// Bounds of a second graphics layout, x 640 to 1245 and y 270 to 706. It holds only empty
	/// boxes, so draw_tabGraphicsConsole draws nothing that needs init. It overlaps the desktop
	/// graphics tab, and nothing in this class chooses between the two; the caller decides which
	/// draw or button method to call.
	/// </summary>
	public static float tabGraphicsConsole_x = 640;
	public static float tabGraphicsConsole_y = 270;
	public static float tabGraphicsConsole_width = 605;
	public static float tabGraphicsConsole_height = 436;
	public static string tabGraphicsConsole_value = ""; // NOT BOUND
	public static Rect tabGraphicsConsole_rect = new Rect( 640, 270, 605, 436 );

	/// <summary>
	/// Slider, x 640 to 1245 and y 387 to 473. Its width alone sets the tab's width of 605.
	/// </summary>
	public static float tabGraphicsConsole_sliderFov_area_x = 640;
	public static float tabGraphicsConsole_sliderFov_area_y = 387;
	public static float tabGraphicsConsole_sliderFov_area_width = 605;
	public static float tabGraphicsConsole_sliderFov_area_height = 86;
	public static string tabGraphicsConsole_sliderFov_area_value = ""; // NOT BOUND
	public static Rect tabGraphicsConsole_sliderFov_area_rect = new Rect( 640, 387, 605, 86 );

	/// <summary>
	/// Top slider, y 270 to 356. Its top edge is the tab's top.
	/// </summary>
	public static float tabGraphicsConsole_sliderBrightness_area_x = 640;
	public static float tabGraphicsConsole_sliderBrightness_area_y = 270;
	public static float tabGraphicsConsole_sliderBrightness_area_width = 605;
	public static float tabGraphicsConsole_sliderBrightness_area_height = 86;
	public static string tabGraphicsConsole_sliderBrightness_area_value = ""; // NOT BOUND
	public static Rect tabGraphicsConsole_sliderBrightness_area_rect = new Rect( 640, 270, 605, 86 );

	/// <summary>
	/// Toggle, x 745 to 1118 and y 600 to 706. Its bottom is the tab's bottom.
	/// </summary>
	public static float tabGraphicsConsole_fullscreenEffects_area_x = 745;
	public static float tabGraphicsConsole_fullscreenEffects_area_y = 600;
	public static float tabGraphicsConsole_fullscreenEffects_area_width = 373;
	public static float tabGraphicsConsole_fullscreenEffects_area_height = 106;
	public static string tabGraphicsConsole_fullscreenEffects_area_value = ""; // NOT BOUND
	public static Rect tabGraphicsConsole_fullscreenEffects_area_rect = new Rect( 745, 600, 373, 106 );

	/// <summary>
	/// Toggle, y 490 to 596, starting 110 above fullscreenEffects, the same toggle spacing as the
	/// desktop tab.
	/// </summary>
	public static float tabGraphicsConsole_screenshake_area_x = 745;
	public static float tabGraphicsConsole_screenshake_area_y = 490;
	public static float tabGraphicsConsole_screenshake_area_width = 373;
	public static float tabGraphicsConsole_screenshake_area_height = 106;
	public static string tabGraphicsConsole_screenshake_area_value = ""; // NOT BOUND
	public static Rect tabGraphicsConsole_screenshake_area_rect = new Rect( 745, 490, 373, 106 );

	/// <summary>
	/// Bounds of the key-binding tab, x 193 to 1700 and y 235 to 820. It has four button columns
	/// starting at x 367, 658, 1125 and 1416, each 284 wide, and five rows starting at y 235, 346,
	/// 457, 568 and 679, each 141 high. Two columns of 164-wide text boxes sit at x 193 and x 951.
	/// Rows are 111 apart but 141 high, so vertically neighbouring button Rects overlap by 30
	/// units.
	/// </summary>
	public static float tabKeyboard_x = 193;
	public static float tabKeyboard_y = 235;
	public static float tabKeyboard_width = 1507;
	public static float tabKeyboard_height = 585;
	public static string tabKeyboard_value = ""; // NOT BOUND
	public static Rect tabKeyboard_rect = new Rect( 193, 235, 1507, 585 );

	/// <summary>
	/// Right-most column, bottom row: x 1416 to 1700 and y 679 to 820. Its corner fixes the tab's
	/// right and bottom bounds. init loads it from OptionsPsd/tabKeyboard_buttonFire22, the image
	/// every keyboard button uses except the four in the top row.
	/// </summary>
	public static Texture tabKeyboard_buttonFire22;
	public static float tabKeyboard_buttonFire22_x = 1416;
	public static float tabKeyboard_buttonFire22_y = 679;
	public static float tabKeyboard_buttonFire22_width = 284;
	public static float tabKeyboard_buttonFire22_height = 141;
	public static string tabKeyboard_buttonFire22_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonFire22_rect = new Rect( 1416, 679, 284, 141 );

	/// <summary>
	/// Column four, row four, y 568 to 709. A click at y 690 falls inside both this Rect and
	/// Fire22's (679 to 820), and the first of the two button_ methods called while that MouseDown
	/// is pending takes it.
	/// </summary>
	public static Texture tabKeyboard_buttonFire12;
	public static float tabKeyboard_buttonFire12_x = 1416;
	public static float tabKeyboard_buttonFire12_y = 568;
	public static float tabKeyboard_buttonFire12_width = 284;
	public static float tabKeyboard_buttonFire12_height = 141;
	public static string tabKeyboard_buttonFire12_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonFire12_rect = new Rect( 1416, 568, 284, 141 );

	/// <summary>
	/// Column four, row three, y 457 to 598.
	/// </summary>
	public static Texture tabKeyboard_buttonHand2;
	public static float tabKeyboard_buttonHand2_x = 1416;
	public static float tabKeyboard_buttonHand2_y = 457;
	public static float tabKeyboard_buttonHand2_width = 284;
	public static float tabKeyboard_buttonHand2_height = 141;
	public static string tabKeyboard_buttonHand2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonHand2_rect = new Rect( 1416, 457, 284, 141 );

	/// <summary>
	/// Column four, row two, y 346 to 487.
	/// </summary>
	public static Texture tabKeyboard_buttonScores2;
	public static float tabKeyboard_buttonScores2_x = 1416;
	public static float tabKeyboard_buttonScores2_y = 346;
	public static float tabKeyboard_buttonScores2_width = 284;
	public static float tabKeyboard_buttonScores2_height = 141;
	public static string tabKeyboard_buttonScores2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonScores2_rect = new Rect( 1416, 346, 284, 141 );

	/// <summary>
	/// Column four, top row, y 235 to 376. Unlike rows two to five, it is loaded from the shared
	/// apply-language image, as are the other three top-row buttons.
	/// </summary>
	public static Texture tabKeyboard_buttonRestart2;
	public static float tabKeyboard_buttonRestart2_x = 1416;
	public static float tabKeyboard_buttonRestart2_y = 235;
	public static float tabKeyboard_buttonRestart2_width = 284;
	public static float tabKeyboard_buttonRestart2_height = 141;
	public static string tabKeyboard_buttonRestart2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonRestart2_rect = new Rect( 1416, 235, 284, 141 );

	/// <summary>
	/// Column three, bottom row, x 1125 to 1409 and y 679 to 820. There is a 7-unit gap to column
	/// four (1409 to 1416).
	/// </summary>
	public static Texture tabKeyboard_buttonFire2;
	public static float tabKeyboard_buttonFire2_x = 1125;
	public static float tabKeyboard_buttonFire2_y = 679;
	public static float tabKeyboard_buttonFire2_width = 284;
	public static float tabKeyboard_buttonFire2_height = 141;
	public static string tabKeyboard_buttonFire2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonFire2_rect = new Rect( 1125, 679, 284, 141 );

	/// <summary>
	/// Text box, x 951 to 1115 and y 747 to 786, 10 units left of the Fire2 button (1115 to 1125).
	/// Each label in this grid starts 68 or 69 units below its row's top; here 679 + 68 = 747.
	/// </summary>
	public static float tabKeyboard_fire2_area_x = 951;
	public static float tabKeyboard_fire2_area_y = 747;
	public static float tabKeyboard_fire2_area_width = 164;
	public static float tabKeyboard_fire2_area_height = 39;
	public static string tabKeyboard_fire2_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_fire2_area_rect = new Rect( 951, 747, 164, 39 );

	/// <summary>
	/// Column three, row four, y 568 to 709.
	/// </summary>
	public static Texture tabKeyboard_buttonFire1;
	public static float tabKeyboard_buttonFire1_x = 1125;
	public static float tabKeyboard_buttonFire1_y = 568;
	public static float tabKeyboard_buttonFire1_width = 284;
	public static float tabKeyboard_buttonFire1_height = 141;
	public static string tabKeyboard_buttonFire1_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonFire1_rect = new Rect( 1125, 568, 284, 141 );

	/// <summary>
	/// Label, y 637 to 676. It starts 69 units below its row's top at 568, one more than the labels
	/// of most rows.
	/// </summary>
	public static float tabKeyboard_fire1_area_x = 951;
	public static float tabKeyboard_fire1_area_y = 637;
	public static float tabKeyboard_fire1_area_width = 164;
	public static float tabKeyboard_fire1_area_height = 39;
	public static string tabKeyboard_fire1_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_fire1_area_rect = new Rect( 951, 637, 164, 39 );

	/// <summary>
	/// Column three, row three, y 457 to 598.
	/// </summary>
	public static Texture tabKeyboard_buttonHand;
	public static float tabKeyboard_buttonHand_x = 1125;
	public static float tabKeyboard_buttonHand_y = 457;
	public static float tabKeyboard_buttonHand_width = 284;
	public static float tabKeyboard_buttonHand_height = 141;
	public static string tabKeyboard_buttonHand_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonHand_rect = new Rect( 1125, 457, 284, 141 );

	/// <summary>
	/// Label, y 525 to 564, 68 below row three's top.
	/// </summary>
	public static float tabKeyboard_hand_area_x = 951;
	public static float tabKeyboard_hand_area_y = 525;
	public static float tabKeyboard_hand_area_width = 164;
	public static float tabKeyboard_hand_area_height = 39;
	public static string tabKeyboard_hand_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_hand_area_rect = new Rect( 951, 525, 164, 39 );

	/// <summary>
	/// Column three, row two, y 346 to 487.
	/// </summary>
	public static Texture tabKeyboard_buttonScores;
	public static float tabKeyboard_buttonScores_x = 1125;
	public static float tabKeyboard_buttonScores_y = 346;
	public static float tabKeyboard_buttonScores_width = 284;
	public static float tabKeyboard_buttonScores_height = 141;
	public static string tabKeyboard_buttonScores_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonScores_rect = new Rect( 1125, 346, 284, 141 );

	/// <summary>
	/// Label, y 414 to 453.
	/// </summary>
	public static float tabKeyboard_scores_area_x = 951;
	public static float tabKeyboard_scores_area_y = 414;
	public static float tabKeyboard_scores_area_width = 164;
	public static float tabKeyboard_scores_area_height = 39;
	public static string tabKeyboard_scores_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_scores_area_rect = new Rect( 951, 414, 164, 39 );

	/// <summary>
	/// Column three, top row, y 235 to 376, drawn with the shared apply-language image.
	/// </summary>
	public static Texture tabKeyboard_buttonRestart;
	public static float tabKeyboard_buttonRestart_x = 1125;
	public static float tabKeyboard_buttonRestart_y = 235;
	public static float tabKeyboard_buttonRestart_width = 284;
	public static float tabKeyboard_buttonRestart_height = 141;
	public static string tabKeyboard_buttonRestart_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonRestart_rect = new Rect( 1125, 235, 284, 141 );

	/// <summary>
	/// Label, y 303 to 342, the top label of the right-hand text column.
	/// </summary>
	public static float tabKeyboard_restart_area_x = 951;
	public static float tabKeyboard_restart_area_y = 303;
	public static float tabKeyboard_restart_area_width = 164;
	public static float tabKeyboard_restart_area_height = 39;
	public static string tabKeyboard_restart_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_restart_area_rect = new Rect( 951, 303, 164, 39 );

	/// <summary>
	/// Header box, x 1461 to 1649 and y 243 to 282, inside the Restart2 button (1416 to 1700, 235
	/// to 376). draw_tabKeyboard paints it after column four's buttons, so it appears over that
	/// button.
	/// </summary>
	public static float tabKeyboard_secondaryKeyLabel2_area_x = 1461;
	public static float tabKeyboard_secondaryKeyLabel2_area_y = 243;
	public static float tabKeyboard_secondaryKeyLabel2_area_width = 188;
	public static float tabKeyboard_secondaryKeyLabel2_area_height = 39;
	public static string tabKeyboard_secondaryKeyLabel2_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_secondaryKeyLabel2_area_rect = new Rect( 1461, 243, 188, 39 );

	/// <summary>
	/// Header box, x 1171 to 1359, inside the Restart button (1125 to 1409). Both right-hand
	/// headers share y 243 to 282, 8 units below the top row's top edge.
	/// </summary>
	public static float tabKeyboard_primaryKeyLabel2_area_x = 1171;
	public static float tabKeyboard_primaryKeyLabel2_area_y = 243;
	public static float tabKeyboard_primaryKeyLabel2_area_width = 188;
	public static float tabKeyboard_primaryKeyLabel2_area_height = 39;
	public static string tabKeyboard_primaryKeyLabel2_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_primaryKeyLabel2_area_rect = new Rect( 1171, 243, 188, 39 );

	/// <summary>
	/// Column two, bottom row, x 658 to 942 and y 679 to 820. Its right edge at 942 leaves 9 units
	/// before the right-hand label column at 951.
	/// </summary>
	public static Texture tabKeyboard_buttonJump2;
	public static float tabKeyboard_buttonJump2_x = 658;
	public static float tabKeyboard_buttonJump2_y = 679;
	public static float tabKeyboard_buttonJump2_width = 284;
	public static float tabKeyboard_buttonJump2_height = 141;
	public static string tabKeyboard_buttonJump2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonJump2_rect = new Rect( 658, 679, 284, 141 );

	/// <summary>
	/// Column two, row four, y 568 to 709.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveRight2;
	public static float tabKeyboard_buttonMoveRight2_x = 658;
	public static float tabKeyboard_buttonMoveRight2_y = 568;
	public static float tabKeyboard_buttonMoveRight2_width = 284;
	public static float tabKeyboard_buttonMoveRight2_height = 141;
	public static string tabKeyboard_buttonMoveRight2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveRight2_rect = new Rect( 658, 568, 284, 141 );

	/// <summary>
	/// Column two, row three, y 457 to 598.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveLeft2;
	public static float tabKeyboard_buttonMoveLeft2_x = 658;
	public static float tabKeyboard_buttonMoveLeft2_y = 457;
	public static float tabKeyboard_buttonMoveLeft2_width = 284;
	public static float tabKeyboard_buttonMoveLeft2_height = 141;
	public static string tabKeyboard_buttonMoveLeft2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveLeft2_rect = new Rect( 658, 457, 284, 141 );

	/// <summary>
	/// Column two, row two, y 346 to 487.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveBack2;
	public static float tabKeyboard_buttonMoveBack2_x = 658;
	public static float tabKeyboard_buttonMoveBack2_y = 346;
	public static float tabKeyboard_buttonMoveBack2_width = 284;
	public static float tabKeyboard_buttonMoveBack2_height = 141;
	public static string tabKeyboard_buttonMoveBack2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveBack2_rect = new Rect( 658, 346, 284, 141 );

	/// <summary>
	/// Column two, top row, y 235 to 376, drawn with the shared apply-language image.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveForward2;
	public static float tabKeyboard_buttonMoveForward2_x = 658;
	public static float tabKeyboard_buttonMoveForward2_y = 235;
	public static float tabKeyboard_buttonMoveForward2_width = 284;
	public static float tabKeyboard_buttonMoveForward2_height = 141;
	public static string tabKeyboard_buttonMoveForward2_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveForward2_rect = new Rect( 658, 235, 284, 141 );

	/// <summary>
	/// Column one, bottom row, x 367 to 651 and y 679 to 820. A 7-unit gap separates it from column
	/// two at 658.
	/// </summary>
	public static Texture tabKeyboard_buttonJump;
	public static float tabKeyboard_buttonJump_x = 367;
	public static float tabKeyboard_buttonJump_y = 679;
	public static float tabKeyboard_buttonJump_width = 284;
	public static float tabKeyboard_buttonJump_height = 141;
	public static string tabKeyboard_buttonJump_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonJump_rect = new Rect( 367, 679, 284, 141 );

	/// <summary>
	/// Left label column, x 193 to 357, here y 747 to 786. The column's left edge sets the tab's
	/// left bound at 193, 10 units before the buttons at 367.
	/// </summary>
	public static float tabKeyboard_jump_area_x = 193;
	public static float tabKeyboard_jump_area_y = 747;
	public static float tabKeyboard_jump_area_width = 164;
	public static float tabKeyboard_jump_area_height = 39;
	public static string tabKeyboard_jump_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_jump_area_rect = new Rect( 193, 747, 164, 39 );

	/// <summary>
	/// Column one, row four, y 568 to 709.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveRight;
	public static float tabKeyboard_buttonMoveRight_x = 367;
	public static float tabKeyboard_buttonMoveRight_y = 568;
	public static float tabKeyboard_buttonMoveRight_width = 284;
	public static float tabKeyboard_buttonMoveRight_height = 141;
	public static string tabKeyboard_buttonMoveRight_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveRight_rect = new Rect( 367, 568, 284, 141 );

	/// <summary>
	/// Label, y 637 to 676. Like fire1_area, it is the row-four label that starts 69 units down.
	/// </summary>
	public static float tabKeyboard_moveRight_area_x = 193;
	public static float tabKeyboard_moveRight_area_y = 637;
	public static float tabKeyboard_moveRight_area_width = 164;
	public static float tabKeyboard_moveRight_area_height = 39;
	public static string tabKeyboard_moveRight_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_moveRight_area_rect = new Rect( 193, 637, 164, 39 );

	/// <summary>
	/// Column one, row three, y 457 to 598.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveLeft;
	public static float tabKeyboard_buttonMoveLeft_x = 367;
	public static float tabKeyboard_buttonMoveLeft_y = 457;
	public static float tabKeyboard_buttonMoveLeft_width = 284;
	public static float tabKeyboard_buttonMoveLeft_height = 141;
	public static string tabKeyboard_buttonMoveLeft_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveLeft_rect = new Rect( 367, 457, 284, 141 );

	/// <summary>
	/// Label, y 525 to 564.
	/// </summary>
	public static float tabKeyboard_moveLeft_area_x = 193;
	public static float tabKeyboard_moveLeft_area_y = 525;
	public static float tabKeyboard_moveLeft_area_width = 164;
	public static float tabKeyboard_moveLeft_area_height = 39;
	public static string tabKeyboard_moveLeft_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_moveLeft_area_rect = new Rect( 193, 525, 164, 39 );

	/// <summary>
	/// Column one, row two, y 346 to 487.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveBack;
	public static float tabKeyboard_buttonMoveBack_x = 367;
	public static float tabKeyboard_buttonMoveBack_y = 346;
	public static float tabKeyboard_buttonMoveBack_width = 284;
	public static float tabKeyboard_buttonMoveBack_height = 141;
	public static string tabKeyboard_buttonMoveBack_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveBack_rect = new Rect( 367, 346, 284, 141 );

	/// <summary>
	/// Label, y 414 to 453.
	/// </summary>
	public static float tabKeyboard_moveBack_area_x = 193;
	public static float tabKeyboard_moveBack_area_y = 414;
	public static float tabKeyboard_moveBack_area_width = 164;
	public static float tabKeyboard_moveBack_area_height = 39;
	public static string tabKeyboard_moveBack_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_moveBack_area_rect = new Rect( 193, 414, 164, 39 );

	/// <summary>
	/// Column one, top row, y 235 to 376, drawn with the shared apply-language image.
	/// </summary>
	public static Texture tabKeyboard_buttonMoveForward;
	public static float tabKeyboard_buttonMoveForward_x = 367;
	public static float tabKeyboard_buttonMoveForward_y = 235;
	public static float tabKeyboard_buttonMoveForward_width = 284;
	public static float tabKeyboard_buttonMoveForward_height = 141;
	public static string tabKeyboard_buttonMoveForward_value = ""; // NOT BOUND
	public static Rect tabKeyboard_buttonMoveForward_rect = new Rect( 367, 235, 284, 141 );

	/// <summary>
	/// Label, y 303 to 342, the top label of the left text column.
	/// </summary>
	public static float tabKeyboard_moveForward_area_x = 193;
	public static float tabKeyboard_moveForward_area_y = 303;
	public static float tabKeyboard_moveForward_area_width = 164;
	public static float tabKeyboard_moveForward_area_height = 39;
	public static string tabKeyboard_moveForward_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_moveForward_area_rect = new Rect( 193, 303, 164, 39 );

	/// <summary>
	/// Header box, x 703 to 891, over MoveForward2 (658 to 942). It sits 45 units in from that
	/// button's left edge and 51 from its right.
	/// </summary>
	public static float tabKeyboard_secondaryKeyLabel_area_x = 703;
	public static float tabKeyboard_secondaryKeyLabel_area_y = 243;
	public static float tabKeyboard_secondaryKeyLabel_area_width = 188;
	public static float tabKeyboard_secondaryKeyLabel_area_height = 39;
	public static string tabKeyboard_secondaryKeyLabel_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_secondaryKeyLabel_area_rect = new Rect( 703, 243, 188, 39 );

	/// <summary>
	/// Header box, x 413 to 601, over MoveForward (367 to 651). draw_tabKeyboard paints it last of
	/// all the keyboard pieces.
	/// </summary>
	public static float tabKeyboard_primaryKeyLabel_area_x = 413;
	public static float tabKeyboard_primaryKeyLabel_area_y = 243;
	public static float tabKeyboard_primaryKeyLabel_area_width = 188;
	public static float tabKeyboard_primaryKeyLabel_area_height = 39;
	public static string tabKeyboard_primaryKeyLabel_area_value = ""; // NOT BOUND
	public static Rect tabKeyboard_primaryKeyLabel_area_rect = new Rect( 413, 243, 188, 39 );

	/// <summary>
	/// Bounds of the mouse tab, x 640 to 1506 and y 290 to 624. The sensitivity slider gives the
	/// top-left corner, and the crosshair strip gives the right and bottom edges (745 + 761, 518 +
	/// 106).
	/// </summary>
	public static float tabMouse_x = 640;
	public static float tabMouse_y = 290;
	public static float tabMouse_width = 866;
	public static float tabMouse_height = 334;
	public static string tabMouse_value = ""; // NOT BOUND
	public static Rect tabMouse_rect = new Rect( 640, 290, 866, 334 );

	/// <summary>
	/// Strip, x 745 to 1506 and y 518 to 624, with its own image from
	/// OptionsPsd/tabMouse_crosshair.
	/// </summary>
	public static Texture tabMouse_crosshair;
	public static float tabMouse_crosshair_x = 745;
	public static float tabMouse_crosshair_y = 518;
	public static float tabMouse_crosshair_width = 761;
	public static float tabMouse_crosshair_height = 106;
	public static string tabMouse_crosshair_value = ""; // NOT BOUND
	public static Rect tabMouse_crosshair_rect = new Rect( 745, 518, 761, 106 );

	/// <summary>
	/// Box, x 744 to 1117 and y 397 to 503, one unit left of the crosshair strip's edge. It is
	/// loaded from OptionsPsd/tabMouse_mouseY.
	/// </summary>
	public static Texture tabMouse_mouseY;
	public static float tabMouse_mouseY_x = 744;
	public static float tabMouse_mouseY_y = 397;
	public static float tabMouse_mouseY_width = 373;
	public static float tabMouse_mouseY_height = 106;
	public static string tabMouse_mouseY_value = ""; // NOT BOUND
	public static Rect tabMouse_mouseY_rect = new Rect( 744, 397, 373, 106 );

	/// <summary>
	/// Empty slider box, x 640 to 1245 and y 290 to 376, 21 units above mouseY.
	/// </summary>
	public static float tabMouse_sliderMouseSensitivity_area_x = 640;
	public static float tabMouse_sliderMouseSensitivity_area_y = 290;
	public static float tabMouse_sliderMouseSensitivity_area_width = 605;
	public static float tabMouse_sliderMouseSensitivity_area_height = 86;
	public static string tabMouse_sliderMouseSensitivity_area_value = ""; // NOT BOUND
	public static Rect tabMouse_sliderMouseSensitivity_area_rect = new Rect( 640, 290, 605, 86 );

	/// <summary>
	/// Bounds of the controller tab, x 640 to 1245 and y 270 to 812. It holds only empty boxes, so
	/// draw_tabController needs no textures. It has the same left edge and width as the console
	/// graphics tab but is 106 units taller.
	/// </summary>
	public static float tabController_x = 640;
	public static float tabController_y = 270;
	public static float tabController_width = 605;
	public static float tabController_height = 542;
	public static string tabController_value = ""; // NOT BOUND
	public static Rect tabController_rect = new Rect( 640, 270, 605, 542 );

	/// <summary>
	/// Toggle, x 744 to 1117 and y 706 to 812, at the bottom of a column whose tops step 109 apart
	/// (488, 597, 706).
	/// </summary>
	public static float tabController_forceFeedback_area_x = 744;
	public static float tabController_forceFeedback_area_y = 706;
	public static float tabController_forceFeedback_area_width = 373;
	public static float tabController_forceFeedback_area_height = 106;
	public static string tabController_forceFeedback_area_value = ""; // NOT BOUND
	public static Rect tabController_forceFeedback_area_rect = new Rect( 744, 706, 373, 106 );

	/// <summary>
	/// Toggle, y 597 to 703.
	/// </summary>
	public static float tabController_bulletTime_area_x = 744;
	public static float tabController_bulletTime_area_y = 597;
	public static float tabController_bulletTime_area_width = 373;
	public static float tabController_bulletTime_area_height = 106;
	public static string tabController_bulletTime_area_value = ""; // NOT BOUND
	public static Rect tabController_bulletTime_area_rect = new Rect( 744, 597, 373, 106 );

	/// <summary>
	/// Toggle, y 488 to 594, 25 units below speedY's bottom at 463.
	/// </summary>
	public static float tabController_invertY_area_x = 744;
	public static float tabController_invertY_area_y = 488;
	public static float tabController_invertY_area_width = 373;
	public static float tabController_invertY_area_height = 106;
	public static string tabController_invertY_area_value = ""; // NOT BOUND
	public static Rect tabController_invertY_area_rect = new Rect( 744, 488, 373, 106 );

	/// <summary>
	/// Slider, y 377 to 463, 21 units below speedX.
	/// </summary>
	public static float tabController_speedY_area_x = 640;
	public static float tabController_speedY_area_y = 377;
	public static float tabController_speedY_area_width = 605;
	public static float tabController_speedY_area_height = 86;
	public static string tabController_speedY_area_value = ""; // NOT BOUND
	public static Rect tabController_speedY_area_rect = new Rect( 640, 377, 605, 86 );

	/// <summary>
	/// Top slider, y 270 to 356, sharing the corner (640, 270) with the tab.
	/// </summary>
	public static float tabController_speedX_area_x = 640;
	public static float tabController_speedX_area_y = 270;
	public static float tabController_speedX_area_width = 605;
	public static float tabController_speedX_area_height = 86;
	public static string tabController_speedX_area_value = ""; // NOT BOUND
	public static Rect tabController_speedX_area_rect = new Rect( 640, 270, 605, 86 );

	/// <summary>
	/// Bottom-right button, x 1436 to 1720 and y 816 to 957. The three bottom buttons share these y
	/// values and the shared apply-language image. Restore's right edge at 1720 reaches past the
	/// keyboard tab's right edge at 1700.
	/// </summary>
	public static Texture buttonRestore;
	public static float buttonRestore_x = 1436;
	public static float buttonRestore_y = 816;
	public static float buttonRestore_width = 284;
	public static float buttonRestore_height = 141;
	public static string buttonRestore_value = ""; // NOT BOUND
	public static Rect buttonRestore_rect = new Rect( 1436, 816, 284, 141 );

	/// <summary>
	/// Bottom-left button, x 197 to 481 and y 816 to 957.
	/// </summary>
	public static Texture buttonBack;
	public static float buttonBack_x = 197;
	public static float buttonBack_y = 816;
	public static float buttonBack_width = 284;
	public static float buttonBack_height = 141;
	public static string buttonBack_value = ""; // NOT BOUND
	public static Rect buttonBack_rect = new Rect( 197, 816, 284, 141 );

	/// <summary>
	/// Bottom-centre button, x 817 to 1101. Its midpoint at 959 sits half a unit right of the
	/// midpoint between back and restore, (197 + 1720) / 2 = 958.5.
	/// </summary>
	public static Texture buttonGameProgress;
	public static float buttonGameProgress_x = 817;
	public static float buttonGameProgress_y = 816;
	public static float buttonGameProgress_width = 284;
	public static float buttonGameProgress_height = 141;
	public static string buttonGameProgress_value = ""; // NOT BOUND
	public static Rect buttonGameProgress_rect = new Rect( 817, 816, 284, 141 );

	/// <summary>
	/// Right-most of five top buttons, x 1416 to 1700 and y 80 to 221, all drawn with the shared
	/// apply-language image. Their left edges are 302 or 303 apart (206, 509, 811, 1114, 1416),
	/// which leaves 18 or 19 units between buttons.
	/// </summary>
	public static Texture buttonBonus;
	public static float buttonBonus_x = 1416;
	public static float buttonBonus_y = 80;
	public static float buttonBonus_width = 284;
	public static float buttonBonus_height = 141;
	public static string buttonBonus_value = ""; // NOT BOUND
	public static Rect buttonBonus_rect = new Rect( 1416, 80, 284, 141 );

	/// <summary>
	/// Top button, x 1114 to 1398.
	/// </summary>
	public static Texture buttonAudio;
	public static float buttonAudio_x = 1114;
	public static float buttonAudio_y = 80;
	public static float buttonAudio_width = 284;
	public static float buttonAudio_height = 141;
	public static string buttonAudio_value = ""; // NOT BOUND
	public static Rect buttonAudio_rect = new Rect( 1114, 80, 284, 141 );

	/// <summary>
	/// Top button, x 811 to 1095.
	/// </summary>
	public static Texture buttonGraphics;
	public static float buttonGraphics_x = 811;
	public static float buttonGraphics_y = 80;
	public static float buttonGraphics_width = 284;
	public static float buttonGraphics_height = 141;
	public static string buttonGraphics_value = ""; // NOT BOUND
	public static Rect buttonGraphics_rect = new Rect( 811, 80, 284, 141 );

	/// <summary>
	/// Top button, x 509 to 793.
	/// </summary>
	public static Texture buttonKeyboard;
	public static float buttonKeyboard_x = 509;
	public static float buttonKeyboard_y = 80;
	public static float buttonKeyboard_width = 284;
	public static float buttonKeyboard_height = 141;
	public static string buttonKeyboard_value = ""; // NOT BOUND
	public static Rect buttonKeyboard_rect = new Rect( 509, 80, 284, 141 );

	/// <summary>
	/// Left-most top button, x 206 to 490. None of the five top buttons leads to the controller or
	/// console graphics layouts; the controller group has its own smaller tab buttons.
	/// </summary>
	public static Texture buttonMouse;
	public static float buttonMouse_x = 206;
	public static float buttonMouse_y = 80;
	public static float buttonMouse_width = 284;
	public static float buttonMouse_height = 141;
	public static string buttonMouse_value = ""; // NOT BOUND
	public static Rect buttonMouse_rect = new Rect( 206, 80, 284, 141 );

	/// <summary>
	/// Bounds of the controller-mode overlay, x 200 to 1712 and y 124 to 942. It spans the top tab
	/// strip and the bottom key hints. Several pieces come in an Xbox and a PS variant placed at
	/// the same spot or nearly the same spot.
	/// </summary>
	public static float controller_x = 200;
	public static float controller_y = 124;
	public static float controller_width = 1512;
	public static float controller_height = 818;
	public static string controller_value = ""; // NOT BOUND
	public static Rect controller_rect = new Rect( 200, 124, 1512, 818 );

	/// <summary>
	/// Hint strip, x 225 to 1692 and y 141 to 188, with its own image.
	/// </summary>
	public static Texture controller_hintsXbox;
	public static float controller_hintsXbox_x = 225;
	public static float controller_hintsXbox_y = 141;
	public static float controller_hintsXbox_width = 1467;
	public static float controller_hintsXbox_height = 47;
	public static string controller_hintsXbox_value = ""; // NOT BOUND
	public static Rect controller_hintsXbox_rect = new Rect( 225, 141, 1467, 47 );

	/// <summary>
	/// Hint strip, x 225 to 1690 and y 135 to 193. It is 11 units taller than the Xbox strip and
	/// centred on almost the same line (midpoint 164 against 164.5).
	/// </summary>
	public static Texture controller_hintsPS;
	public static float controller_hintsPS_x = 225;
	public static float controller_hintsPS_y = 135;
	public static float controller_hintsPS_width = 1465;
	public static float controller_hintsPS_height = 58;
	public static string controller_hintsPS_value = ""; // NOT BOUND
	public static Rect controller_hintsPS_rect = new Rect( 225, 135, 1465, 58 );

	/// <summary>
	/// Tab button, x 1272 to 1542 and y 124 to 211. init gives all four controller tab buttons the
	/// OptionsPsd/controller_buttonBonus image. They step 297 apart (381, 678, 975, 1272) with
	/// 27-unit gaps, and they overlap the hint strips vertically.
	/// </summary>
	public static Texture controller_buttonBonus;
	public static float controller_buttonBonus_x = 1272;
	public static float controller_buttonBonus_y = 124;
	public static float controller_buttonBonus_width = 270;
	public static float controller_buttonBonus_height = 87;
	public static string controller_buttonBonus_value = ""; // NOT BOUND
	public static Rect controller_buttonBonus_rect = new Rect( 1272, 124, 270, 87 );

	/// <summary>
	/// Tab button, x 975 to 1245.
	/// </summary>
	public static Texture controller_buttonGraphics;
	public static float controller_buttonGraphics_x = 975;
	public static float controller_buttonGraphics_y = 124;
	public static float controller_buttonGraphics_width = 270;
	public static float controller_buttonGraphics_height = 87;
	public static string controller_buttonGraphics_value = ""; // NOT BOUND
	public static Rect controller_buttonGraphics_rect = new Rect( 975, 124, 270, 87 );

	/// <summary>
	/// Tab button, x 678 to 948.
	/// </summary>
	public static Texture controller_buttonAudio;
	public static float controller_buttonAudio_x = 678;
	public static float controller_buttonAudio_y = 124;
	public static float controller_buttonAudio_width = 270;
	public static float controller_buttonAudio_height = 87;
	public static string controller_buttonAudio_value = ""; // NOT BOUND
	public static Rect controller_buttonAudio_rect = new Rect( 678, 124, 270, 87 );

	/// <summary>
	/// Left-most tab button, x 381 to 651.
	/// </summary>
	public static Texture controller_buttonController;
	public static float controller_buttonController_x = 381;
	public static float controller_buttonController_y = 124;
	public static float controller_buttonController_width = 270;
	public static float controller_buttonController_height = 87;
	public static string controller_buttonController_value = ""; // NOT BOUND
	public static Rect controller_buttonController_rect = new Rect( 381, 124, 270, 87 );

	/// <summary>
	/// Text box, x 1338 to 1629 and y 878 to 936. It is the only text area placed to the left of
	/// its key icon, which starts 11 units to the right at 1640.
	/// </summary>
	public static float controller_textRestore_area_x = 1338;
	public static float controller_textRestore_area_y = 878;
	public static float controller_textRestore_area_width = 291;
	public static float controller_textRestore_area_height = 58;
	public static string controller_textRestore_area_value = ""; // NOT BOUND
	public static Rect controller_textRestore_area_rect = new Rect( 1338, 878, 291, 58 );

	/// <summary>
	/// Icon, x 1640 to 1712 and y 871 to 942. Its right and bottom edges are the overlay's bounds,
	/// and the PS icon uses exactly the same rectangle.
	/// </summary>
	public static Texture controller_keyRestoreXbox;
	public static float controller_keyRestoreXbox_x = 1640;
	public static float controller_keyRestoreXbox_y = 871;
	public static float controller_keyRestoreXbox_width = 72;
	public static float controller_keyRestoreXbox_height = 71;
	public static string controller_keyRestoreXbox_value = ""; // NOT BOUND
	public static Rect controller_keyRestoreXbox_rect = new Rect( 1640, 871, 72, 71 );

	/// <summary>
	/// Same rectangle as the Xbox restore icon, with its own image.
	/// </summary>
	public static Texture controller_keyRestorePS;
	public static float controller_keyRestorePS_x = 1640;
	public static float controller_keyRestorePS_y = 871;
	public static float controller_keyRestorePS_width = 72;
	public static float controller_keyRestorePS_height = 71;
	public static string controller_keyRestorePS_value = ""; // NOT BOUND
	public static Rect controller_keyRestorePS_rect = new Rect( 1640, 871, 72, 71 );

	/// <summary>
	/// Text box, x 285 to 576 and y 878 to 936, 19 units right of the Xbox back icon. It runs past
	/// the menu icon's left edge at 512, so the two overlap by 64 units.
	/// </summary>
	public static float controller_textBack_area_x = 285;
	public static float controller_textBack_area_y = 878;
	public static float controller_textBack_area_width = 291;
	public static float controller_textBack_area_height = 58;
	public static string controller_textBack_area_value = ""; // NOT BOUND
	public static Rect controller_textBack_area_rect = new Rect( 285, 878, 291, 58 );

	/// <summary>
	/// Icon, x 200 to 266 and y 874 to 940. Its left edge is the overlay's left bound.
	/// </summary>
	public static Texture controller_keyBackXbox;
	public static float controller_keyBackXbox_x = 200;
	public static float controller_keyBackXbox_y = 874;
	public static float controller_keyBackXbox_width = 66;
	public static float controller_keyBackXbox_height = 66;
	public static string controller_keyBackXbox_value = ""; // NOT BOUND
	public static Rect controller_keyBackXbox_rect = new Rect( 200, 874, 66, 66 );

	/// <summary>
	/// Icon, x 203 to 269, three units right of the Xbox version.
	/// </summary>
	public static Texture controller_keyBackPS;
	public static float controller_keyBackPS_x = 203;
	public static float controller_keyBackPS_y = 874;
	public static float controller_keyBackPS_width = 66;
	public static float controller_keyBackPS_height = 66;
	public static string controller_keyBackPS_value = ""; // NOT BOUND
	public static Rect controller_keyBackPS_rect = new Rect( 203, 874, 66, 66 );

	/// <summary>
	/// Text box, x 595 to 886, 17 units right of the menu icon. Like textBack, it reaches 64 units
	/// past the next icon's left edge at 822.
	/// </summary>
	public static float controller_textMenu_area_x = 595;
	public static float controller_textMenu_area_y = 878;
	public static float controller_textMenu_area_width = 291;
	public static float controller_textMenu_area_height = 58;
	public static string controller_textMenu_area_value = ""; // NOT BOUND
	public static Rect controller_textMenu_area_rect = new Rect( 595, 878, 291, 58 );

	/// <summary>
	/// Icon, x 512 to 578 and y 874 to 940, the same rectangle as the PS menu icon.
	/// </summary>
	public static Texture controller_keyMenuXbox;
	public static float controller_keyMenuXbox_x = 512;
	public static float controller_keyMenuXbox_y = 874;
	public static float controller_keyMenuXbox_width = 66;
	public static float controller_keyMenuXbox_height = 66;
	public static string controller_keyMenuXbox_value = ""; // NOT BOUND
	public static Rect controller_keyMenuXbox_rect = new Rect( 512, 874, 66, 66 );

	/// <summary>
	/// Same rectangle as the Xbox menu icon, with its own image.
	/// </summary>
	public static Texture controller_keyMenuPS;
	public static float controller_keyMenuPS_x = 512;
	public static float controller_keyMenuPS_y = 874;
	public static float controller_keyMenuPS_width = 66;
	public static float controller_keyMenuPS_height = 66;
	public static string controller_keyMenuPS_value = ""; // NOT BOUND
	public static Rect controller_keyMenuPS_rect = new Rect( 512, 874, 66, 66 );

	/// <summary>
	/// Text box, x 903 to 1194, 15 units right of the restart icon. It ends 144 units before the
	/// restore text at 1338.
	/// </summary>
	public static float controller_textRestart_area_x = 903;
	public static float controller_textRestart_area_y = 878;
	public static float controller_textRestart_area_width = 291;
	public static float controller_textRestart_area_height = 58;
	public static string controller_textRestart_area_value = ""; // NOT BOUND
	public static Rect controller_textRestart_area_rect = new Rect( 903, 878, 291, 58 );

	/// <summary>
	/// Icon, x 822 to 888 and y 874 to 940. The PS version shares this rectangle.
	/// </summary>
	public static Texture controller_keyRestartXbox;
	public static float controller_keyRestartXbox_x = 822;
	public static float controller_keyRestartXbox_y = 874;
	public static float controller_keyRestartXbox_width = 66;
	public static float controller_keyRestartXbox_height = 66;
	public static string controller_keyRestartXbox_value = ""; // NOT BOUND
	public static Rect controller_keyRestartXbox_rect = new Rect( 822, 874, 66, 66 );

	/// <summary>
	/// Same rectangle as the Xbox restart icon, with its own image.
	/// </summary>
	public static Texture controller_keyRestartPS;
	public static float controller_keyRestartPS_x = 822;
	public static float controller_keyRestartPS_y = 874;
	public static float controller_keyRestartPS_width = 66;
	public static float controller_keyRestartPS_height = 66;
	public static string controller_keyRestartPS_value = ""; // NOT BOUND
	public static Rect controller_keyRestartPS_rect = new Rect( 822, 874, 66, 66 );

	/// <summary>
	/// Assigns each of the 59 Texture fields once with Resources.Load&lt;Texture&gt;, using 19
	/// distinct paths under OptionsPsd. Many fields name the same path; for example, all 16
	/// keyboard buttons outside the top row load tabKeyboard_buttonFire22. Resources.Load returns
	/// null when no asset matches a path, which leaves that field null. Call init before any draw_
	/// or button_ method that paints a texture. The console graphics and controller tab groups are
	/// empty boxes only and draw without it.
	/// </summary>
	public static void init() {
		// Every call after the first returns here, so init can be called from each OnGUI without
		// reloading.
		if ( inited ) return;
		inited = true;

		box = Resources.Load<Texture>( "OptionsPsd/box" );
		tabBonus_hands = Resources.Load<Texture>( "OptionsPsd/tabBonus_hands" );
		// Sixteen fields load this one path: the bonus, audio and graphics apply-style buttons,
		// the four top-row keyboard buttons, the three bottom buttons and the five top buttons.
		tabBonus_buttonApplyLanguage = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabBonus_language = Resources.Load<Texture>( "OptionsPsd/tabBonus_hands" );
		tabBonus_difficultySettings = Resources.Load<Texture>( "OptionsPsd/tabBonus_hands" );
		tabBonus_bonus3 = Resources.Load<Texture>( "OptionsPsd/tabBonus_bonus3" );
		tabBonus_bonus2 = Resources.Load<Texture>( "OptionsPsd/tabBonus_bonus3" );
		tabBonus_bonus1 = Resources.Load<Texture>( "OptionsPsd/tabBonus_bonus3" );
		tabAudio_buttonTestSubtitles = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabGraphics_buttonApplyMonitor = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabGraphics_buttonApplyResolution = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabGraphics_monitors = Resources.Load<Texture>( "OptionsPsd/tabGraphics_monitors" );
		tabGraphics_resolution = Resources.Load<Texture>( "OptionsPsd/tabGraphics_monitors" );
		tabGraphics_qualityLevel = Resources.Load<Texture>( "OptionsPsd/tabGraphics_monitors" );
		tabGraphics_displayMode = Resources.Load<Texture>( "OptionsPsd/tabGraphics_monitors" );
		tabKeyboard_buttonFire22 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonFire12 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonHand2 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonScores2 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonRestart2 = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabKeyboard_buttonFire2 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonFire1 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonHand = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonScores = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonRestart = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabKeyboard_buttonJump2 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveRight2 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveLeft2 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveBack2 = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveForward2 = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabKeyboard_buttonJump = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveRight = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveLeft = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveBack = Resources.Load<Texture>( "OptionsPsd/tabKeyboard_buttonFire22" );
		tabKeyboard_buttonMoveForward = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		tabMouse_crosshair = Resources.Load<Texture>( "OptionsPsd/tabMouse_crosshair" );
		tabMouse_mouseY = Resources.Load<Texture>( "OptionsPsd/tabMouse_mouseY" );
		buttonRestore = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		buttonBack = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		buttonGameProgress = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		buttonBonus = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		buttonAudio = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		buttonGraphics = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		buttonKeyboard = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		buttonMouse = Resources.Load<Texture>( "OptionsPsd/tabBonus_buttonApplyLanguage" );
		// Each Xbox and PS image has its own path, so both families are loaded even though a
		// caller will usually show one of them.
		controller_hintsXbox = Resources.Load<Texture>( "OptionsPsd/controller_hintsXbox" );
		controller_hintsPS = Resources.Load<Texture>( "OptionsPsd/controller_hintsPS" );
		controller_buttonBonus = Resources.Load<Texture>( "OptionsPsd/controller_buttonBonus" );
		controller_buttonGraphics = Resources.Load<Texture>( "OptionsPsd/controller_buttonBonus" );
		controller_buttonAudio = Resources.Load<Texture>( "OptionsPsd/controller_buttonBonus" );
		controller_buttonController = Resources.Load<Texture>( "OptionsPsd/controller_buttonBonus" );
		controller_keyRestoreXbox = Resources.Load<Texture>( "OptionsPsd/controller_keyRestoreXbox" );
		controller_keyRestorePS = Resources.Load<Texture>( "OptionsPsd/controller_keyRestorePS" );
		controller_keyBackXbox = Resources.Load<Texture>( "OptionsPsd/controller_keyBackXbox" );
		controller_keyBackPS = Resources.Load<Texture>( "OptionsPsd/controller_keyBackPS" );
		controller_keyMenuXbox = Resources.Load<Texture>( "OptionsPsd/controller_keyMenuXbox" );
		controller_keyMenuPS = Resources.Load<Texture>( "OptionsPsd/controller_keyMenuPS" );
		controller_keyRestartXbox = Resources.Load<Texture>( "OptionsPsd/controller_keyRestartXbox" );
		controller_keyRestartPS = Resources.Load<Texture>( "OptionsPsd/controller_keyRestartPS" );
	}

	/// <summary>
	/// Paints the background texture at its stored floats, shifted by the offset. GUI.color is set
	/// to the given tint rather than multiplied with the caller's color, so an outer GUI.color fade
	/// is ignored for this call and put back afterwards. For example, alpha 0.5 with r = 1, g = 0
	/// and b = 0 draws the image half transparent with its green and blue channels removed.
	/// </summary>
	public static void draw_box( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		// Saving and restoring GUI.color keeps this tint from leaking into later GUI calls in the
		// same pass; every draw_ method for a single element follows the same save, set, draw,
		// restore steps.
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		// Only the position moves with offsetX and offsetY; width and height are never scaled.
		GUI.DrawTexture( new Rect( box_x + offsetX , box_y + offsetY , box_width, box_height ), box );
		GUI.color = col;
	}

	/// <summary>
	/// Immediate-mode button over the background. It has to be called in the same order on every
	/// OnGUI event, because GUIUtility.GetControlID hands out IDs by call order. On Repaint it only
	/// draws, and on MouseDown it only hit-tests. Every other event, MouseUp included, returns
	/// false, so a press reports true on the mouse-down itself.
	/// </summary>
	public static bool button_box( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		// FocusType.Passive means the control never takes keyboard focus; the ID serves only to
		// ask for this control's event type.
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		// After another control has called Use() on this event, the type reads as Used, so both
		// branches below are skipped and the method returns false.
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_box( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			// Rect is a struct, so this is a copy; adding the offset here leaves box_rect
			// unchanged for the next call.
			Rect clickState = box_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			// Only button 0, the left button, counts, and the position is taken from
			// GameCursor.position rather than from the event. With no offset, a cursor at (117,
			// 47) hits and one at (1799, 500) misses.
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				// Lets enclosing code that reads GUI.changed see that a control reacted to input.
				GUI.changed = true;
				// Consuming the event stops later controls in the same pass from treating this
				// click as their own.
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Paints the bonus tab's eight pieces in a fixed order with one shared offset and tint, so
	/// later pieces cover earlier ones where they overlap. It does not paint the background box.
	/// </summary>
	public static void draw_tabBonus( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_tabBonus_hands( offsetX, offsetY, alpha, r, g, b );
		draw_tabBonus_buttonApplyLanguage( offsetX, offsetY, alpha, r, g, b );
		draw_tabBonus_language( offsetX, offsetY, alpha, r, g, b );
		draw_tabBonus_difficultySettings( offsetX, offsetY, alpha, r, g, b );
		draw_tabBonus_bonus3( offsetX, offsetY, alpha, r, g, b );
		draw_tabBonus_bonus2( offsetX, offsetY, alpha, r, g, b );
		draw_tabBonus_bonus1( offsetX, offsetY, alpha, r, g, b );
		draw_tabBonus_pressF6_area( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the whole bonus tab on Repaint and hit-tests tabBonus_rect on MouseDown. Any left
	/// click from x 550 up to 1741 and y 272 up to 620, before the offset, returns true, including
	/// clicks on gaps and on the apply-language button. If that button must get its own clicks,
	/// call its button_ method before this one.
	/// </summary>
	public static bool button_tabBonus( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabBonus( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabBonus_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the hands image at (550 + offsetX, 514 + offsetY), 761 by 106; with offsetX = -50 the
	/// strip starts at x 500.
	/// </summary>
	public static void draw_tabBonus_hands( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabBonus_hands_x + offsetX , tabBonus_hands_y + offsetY , tabBonus_hands_width, tabBonus_hands_height ), tabBonus_hands );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the apply-language image at (1241 + offsetX, 358 + offsetY), 284 by 141.
	/// </summary>
	public static void draw_tabBonus_buttonApplyLanguage( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabBonus_buttonApplyLanguage_x + offsetX , tabBonus_buttonApplyLanguage_y + offsetY , tabBonus_buttonApplyLanguage_width, tabBonus_buttonApplyLanguage_height ), tabBonus_buttonApplyLanguage );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable version of the apply-language image. With offsetY = 20, the hit area becomes y 378
	/// to 519 and the drawn image moves down by the same 20, because both branches receive the
	/// offset.
	/// </summary>
	public static bool button_tabBonus_buttonApplyLanguage( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabBonus_buttonApplyLanguage( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabBonus_buttonApplyLanguage_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the hands image again at the language strip's place, (550, 392) plus the offset.
	/// </summary>
	public static void draw_tabBonus_language( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabBonus_language_x + offsetX , tabBonus_language_y + offsetY , tabBonus_language_width, tabBonus_language_height ), tabBonus_language );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the hands image at the difficulty strip's place, (550, 274) plus the offset, which is
	/// the topmost of the three strips.
	/// </summary>
	public static void draw_tabBonus_difficultySettings( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabBonus_difficultySettings_x + offsetX , tabBonus_difficultySettings_y + offsetY , tabBonus_difficultySettings_width, tabBonus_difficultySettings_height ), tabBonus_difficultySettings );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the bonus3 image at (1187, 512) plus the offset, over the right end of the hands strip
	/// painted earlier.
	/// </summary>
	public static void draw_tabBonus_bonus3( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabBonus_bonus3_x + offsetX , tabBonus_bonus3_y + offsetY , tabBonus_bonus3_width, tabBonus_bonus3_height ), tabBonus_bonus3 );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the bonus3 image at (1189, 392) plus the offset, over the right end of the language
	/// strip.
	/// </summary>
	public static void draw_tabBonus_bonus2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabBonus_bonus2_x + offsetX , tabBonus_bonus2_y + offsetY , tabBonus_bonus2_width, tabBonus_bonus2_height ), tabBonus_bonus2 );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the bonus3 image at (1187, 272) plus the offset, over the difficulty strip's right end
	/// and the top of the apply-language button.
	/// </summary>
	public static void draw_tabBonus_bonus1( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabBonus_bonus1_x + offsetX , tabBonus_bonus1_y + offsetY , tabBonus_bonus1_width, tabBonus_bonus1_height ), tabBonus_bonus1 );
		GUI.color = col;
	}

	/// <summary>
	/// Draws an empty GUI.Box in the current skin's box style at (1064, 289) plus the offset. The
	/// empty string means no text is drawn and no texture is needed.
	/// </summary>
	public static void draw_tabBonus_pressF6_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabBonus_pressF6_area_x + offsetX , tabBonus_pressF6_area_y + offsetY , tabBonus_pressF6_area_width, tabBonus_pressF6_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Paints the audio tab's ten pieces with one offset and tint: the subtitles button and box,
	/// then each mute box followed by its slider, from voices up to global.
	/// </summary>
	public static void draw_tabAudio( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_tabAudio_buttonTestSubtitles( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_subtitles_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_muteVoicesVolume_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_sliderVoicesVolume_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_muteSoundsVolume_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_sliderSoundsVolume_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_muteMusicVolume_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_sliderMusicVolume_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_muteGlobalVolume_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabAudio_sliderGlobalVolume_area( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the whole audio tab on Repaint and hit-tests tabAudio_rect on MouseDown. Because that
	/// Rect contains the test-subtitles button, this method and button_tabAudio_buttonTestSubtitles
	/// both accept a click there, and the first one called consumes it.
	/// </summary>
	public static bool button_tabAudio( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabAudio( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabAudio_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (1071, 676) plus the offset, 284 by 141.
	/// </summary>
	public static void draw_tabAudio_buttonTestSubtitles( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabAudio_buttonTestSubtitles_x + offsetX , tabAudio_buttonTestSubtitles_y + offsetY , tabAudio_buttonTestSubtitles_width, tabAudio_buttonTestSubtitles_height ), tabAudio_buttonTestSubtitles );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable test-subtitles button. With no offset, a left click at (1354, 816) hits and one at
	/// (1355, 816) misses, because the right edge is excluded.
	/// </summary>
	public static bool button_tabAudio_buttonTestSubtitles( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabAudio_buttonTestSubtitles( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabAudio_buttonTestSubtitles_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box, 373 by 106, at (679, 711) plus the offset.
	/// </summary>
	public static void draw_tabAudio_subtitles_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_subtitles_area_x + offsetX , tabAudio_subtitles_area_y + offsetY , tabAudio_subtitles_area_width, tabAudio_subtitles_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (976, 599) plus the offset; it is the lowest mute box.
	/// </summary>
	public static void draw_tabAudio_muteVoicesVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_muteVoicesVolume_area_x + offsetX , tabAudio_muteVoicesVolume_area_y + offsetY , tabAudio_muteVoicesVolume_area_width, tabAudio_muteVoicesVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box, 605 by 86, at (575, 607) plus the offset, painted right after the voices mute box
	/// so it covers their shared region.
	/// </summary>
	public static void draw_tabAudio_sliderVoicesVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_sliderVoicesVolume_area_x + offsetX , tabAudio_sliderVoicesVolume_area_y + offsetY , tabAudio_sliderVoicesVolume_area_width, tabAudio_sliderVoicesVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (976, 489) plus the offset.
	/// </summary>
	public static void draw_tabAudio_muteSoundsVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_muteSoundsVolume_area_x + offsetX , tabAudio_muteSoundsVolume_area_y + offsetY , tabAudio_muteSoundsVolume_area_width, tabAudio_muteSoundsVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (575, 496) plus the offset, painted over the sounds mute box's left end.
	/// </summary>
	public static void draw_tabAudio_sliderSoundsVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_sliderSoundsVolume_area_x + offsetX , tabAudio_sliderSoundsVolume_area_y + offsetY , tabAudio_sliderSoundsVolume_area_width, tabAudio_sliderSoundsVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (976, 377) plus the offset.
	/// </summary>
	public static void draw_tabAudio_muteMusicVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_muteMusicVolume_area_x + offsetX , tabAudio_muteMusicVolume_area_y + offsetY , tabAudio_muteMusicVolume_area_width, tabAudio_muteMusicVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (575, 386) plus the offset.
	/// </summary>
	public static void draw_tabAudio_sliderMusicVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_sliderMusicVolume_area_x + offsetX , tabAudio_sliderMusicVolume_area_y + offsetY , tabAudio_sliderMusicVolume_area_width, tabAudio_sliderMusicVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (976, 267) plus the offset; it is the topmost mute box.
	/// </summary>
	public static void draw_tabAudio_muteGlobalVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_muteGlobalVolume_area_x + offsetX , tabAudio_muteGlobalVolume_area_y + offsetY , tabAudio_muteGlobalVolume_area_width, tabAudio_muteGlobalVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (575, 275) plus the offset, the last piece draw_tabAudio paints.
	/// </summary>
	public static void draw_tabAudio_sliderGlobalVolume_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabAudio_sliderGlobalVolume_area_x + offsetX , tabAudio_sliderGlobalVolume_area_y + offsetY , tabAudio_sliderGlobalVolume_area_width, tabAudio_sliderGlobalVolume_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Paints the desktop graphics tab's twelve pieces with one offset and tint. The sliders and
	/// toggles come first, then the hint, the two apply buttons and finally the four strips, so the
	/// strips are drawn over the 73-unit-wide parts of the apply buttons they share.
	/// </summary>
	public static void draw_tabGraphics( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_tabGraphics_sliderFov_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_sliderBrightness_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_fullscreenEffects_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_screenshake_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_vsync_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_monitorChangeHint_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_buttonApplyMonitor( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_buttonApplyResolution( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_monitors( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_resolution( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_qualityLevel( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphics_displayMode( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the whole desktop graphics tab on Repaint and hit-tests tabGraphics_rect on MouseDown.
	/// The two apply buttons lie inside that Rect, so the order of the button_ calls decides which
	/// one receives a click there.
	/// </summary>
	public static bool button_tabGraphics( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabGraphics( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabGraphics_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box, 605 by 86, at (1054, 389) plus the offset.
	/// </summary>
	public static void draw_tabGraphics_sliderFov_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphics_sliderFov_area_x + offsetX , tabGraphics_sliderFov_area_y + offsetY , tabGraphics_sliderFov_area_width, tabGraphics_sliderFov_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (1054, 272) plus the offset.
	/// </summary>
	public static void draw_tabGraphics_sliderBrightness_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphics_sliderBrightness_area_x + offsetX , tabGraphics_sliderBrightness_area_y + offsetY , tabGraphics_sliderBrightness_area_width, tabGraphics_sliderBrightness_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box, 373 by 106, at (1191, 723) plus the offset; with offsetY = 0 its bottom is 829.
	/// </summary>
	public static void draw_tabGraphics_fullscreenEffects_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphics_fullscreenEffects_area_x + offsetX , tabGraphics_fullscreenEffects_area_y + offsetY , tabGraphics_fullscreenEffects_area_width, tabGraphics_fullscreenEffects_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (1191, 613) plus the offset.
	/// </summary>
	public static void draw_tabGraphics_screenshake_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphics_screenshake_area_x + offsetX , tabGraphics_screenshake_area_y + offsetY , tabGraphics_screenshake_area_width, tabGraphics_screenshake_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (1191, 503) plus the offset.
	/// </summary>
	public static void draw_tabGraphics_vsync_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphics_vsync_area_x + offsetX , tabGraphics_vsync_area_y + offsetY , tabGraphics_vsync_area_width, tabGraphics_vsync_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box, 677 by 64, at (341, 718) plus the offset. It is painted before the apply buttons
	/// and the monitors strip, which therefore cover its overlapping top few units.
	/// </summary>
	public static void draw_tabGraphics_monitorChangeHint_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphics_monitorChangeHint_area_x + offsetX , tabGraphics_monitorChangeHint_area_y + offsetY , tabGraphics_monitorChangeHint_area_width, tabGraphics_monitorChangeHint_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the shared apply-language image at (882, 582) plus the offset.
	/// </summary>
	public static void draw_tabGraphics_buttonApplyMonitor( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabGraphics_buttonApplyMonitor_x + offsetX , tabGraphics_buttonApplyMonitor_y + offsetY , tabGraphics_buttonApplyMonitor_width, tabGraphics_buttonApplyMonitor_height ), tabGraphics_buttonApplyMonitor );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable apply-monitor button. With no offset, a left click at (900, 600) lies in this Rect
	/// and in apply-resolution's (466 to 607), and the first of the two called on that MouseDown
	/// wins.
	/// </summary>
	public static bool button_tabGraphics_buttonApplyMonitor( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabGraphics_buttonApplyMonitor( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabGraphics_buttonApplyMonitor_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (882, 466) plus the offset. draw_tabGraphics paints
	/// it after apply-monitor, so it covers the 25-unit band they share.
	/// </summary>
	public static void draw_tabGraphics_buttonApplyResolution( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabGraphics_buttonApplyResolution_x + offsetX , tabGraphics_buttonApplyResolution_y + offsetY , tabGraphics_buttonApplyResolution_width, tabGraphics_buttonApplyResolution_height ), tabGraphics_buttonApplyResolution );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable apply-resolution button. Its hit area runs from y 466 up to 607, not reaching 607
	/// itself; apply-monitor's area starts at 582.
	/// </summary>
	public static bool button_tabGraphics_buttonApplyResolution( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabGraphics_buttonApplyResolution( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabGraphics_buttonApplyResolution_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the monitors image at (194, 618) plus the offset, 761 by 106.
	/// </summary>
	public static void draw_tabGraphics_monitors( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabGraphics_monitors_x + offsetX , tabGraphics_monitors_y + offsetY , tabGraphics_monitors_width, tabGraphics_monitors_height ), tabGraphics_monitors );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the monitors image at (194, 502) plus the offset.
	/// </summary>
	public static void draw_tabGraphics_resolution( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabGraphics_resolution_x + offsetX , tabGraphics_resolution_y + offsetY , tabGraphics_resolution_width, tabGraphics_resolution_height ), tabGraphics_resolution );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the monitors image at (194, 384) plus the offset.
	/// </summary>
	public static void draw_tabGraphics_qualityLevel( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabGraphics_qualityLevel_x + offsetX , tabGraphics_qualityLevel_y + offsetY , tabGraphics_qualityLevel_width, tabGraphics_qualityLevel_height ), tabGraphics_qualityLevel );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the monitors image at (194, 266) plus the offset; it is the last piece painted for
	/// this tab.
	/// </summary>
	public static void draw_tabGraphics_displayMode( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabGraphics_displayMode_x + offsetX , tabGraphics_displayMode_y + offsetY , tabGraphics_displayMode_width, tabGraphics_displayMode_height ), tabGraphics_displayMode );
		GUI.color = col;
	}

	/// <summary>
	/// Paints the console graphics layout's four empty boxes with one offset and tint; no textures
	/// are involved.
	/// </summary>
	public static void draw_tabGraphicsConsole( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_tabGraphicsConsole_sliderFov_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphicsConsole_sliderBrightness_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphicsConsole_fullscreenEffects_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabGraphicsConsole_screenshake_area( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the console graphics layout on Repaint and hit-tests tabGraphicsConsole_rect, x 640 to
	/// 1245 and y 270 to 706, on MouseDown. That area also lies inside the desktop graphics tab's
	/// Rect, so calling both button_tab methods in one pass gives the click to whichever runs
	/// first.
	/// </summary>
	public static bool button_tabGraphicsConsole( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabGraphicsConsole( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabGraphicsConsole_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box, 605 by 86, at (640, 387) plus the offset.
	/// </summary>
	public static void draw_tabGraphicsConsole_sliderFov_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphicsConsole_sliderFov_area_x + offsetX , tabGraphicsConsole_sliderFov_area_y + offsetY , tabGraphicsConsole_sliderFov_area_width, tabGraphicsConsole_sliderFov_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (640, 270) plus the offset.
	/// </summary>
	public static void draw_tabGraphicsConsole_sliderBrightness_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphicsConsole_sliderBrightness_area_x + offsetX , tabGraphicsConsole_sliderBrightness_area_y + offsetY , tabGraphicsConsole_sliderBrightness_area_width, tabGraphicsConsole_sliderBrightness_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box, 373 by 106, at (745, 600) plus the offset.
	/// </summary>
	public static void draw_tabGraphicsConsole_fullscreenEffects_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphicsConsole_fullscreenEffects_area_x + offsetX , tabGraphicsConsole_fullscreenEffects_area_y + offsetY , tabGraphicsConsole_fullscreenEffects_area_width, tabGraphicsConsole_fullscreenEffects_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (745, 490) plus the offset.
	/// </summary>
	public static void draw_tabGraphicsConsole_screenshake_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabGraphicsConsole_screenshake_area_x + offsetX , tabGraphicsConsole_screenshake_area_y + offsetY , tabGraphicsConsole_screenshake_area_width, tabGraphicsConsole_screenshake_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Paints all 34 keyboard pieces with one offset and tint. Column four goes first from the
	/// bottom row up, then column three interleaved with its labels, the right headers, column two,
	/// column one with its labels, and the left headers. Within a column each upper row is painted
	/// after the row below it, so in the 30-unit overlap the upper button covers the lower one's
	/// top.
	/// </summary>
	public static void draw_tabKeyboard( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_tabKeyboard_buttonFire22( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonFire12( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonHand2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonScores2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonRestart2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonFire2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_fire2_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonFire1( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_fire1_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonHand( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_hand_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonScores( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_scores_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonRestart( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_restart_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_secondaryKeyLabel2_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_primaryKeyLabel2_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonJump2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveRight2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveLeft2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveBack2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveForward2( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonJump( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_jump_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveRight( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_moveRight_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveLeft( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_moveLeft_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveBack( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_moveBack_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_buttonMoveForward( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_moveForward_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_secondaryKeyLabel_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabKeyboard_primaryKeyLabel_area( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the whole keyboard grid on Repaint and hit-tests tabKeyboard_rect on MouseDown. Every
	/// keyboard button lies inside that Rect, so calling this method before the per-key button_
	/// methods would consume clicks meant for them.
	/// </summary>
	public static bool button_tabKeyboard( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared Fire22 image at (1416, 679) plus the offset, the first keyboard piece
	/// painted.
	/// </summary>
	public static void draw_tabKeyboard_buttonFire22( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonFire22_x + offsetX , tabKeyboard_buttonFire22_y + offsetY , tabKeyboard_buttonFire22_width, tabKeyboard_buttonFire22_height ), tabKeyboard_buttonFire22 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Fire22 button. With offsetX = 100, its hit area becomes x 1516 to 1800, moving it
	/// past the unshifted tab bounds.
	/// </summary>
	public static bool button_tabKeyboard_buttonFire22( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonFire22( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonFire22_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (1416, 568) plus the offset, over the top 30 units of Fire22.
	/// </summary>
	public static void draw_tabKeyboard_buttonFire12( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonFire12_x + offsetX , tabKeyboard_buttonFire12_y + offsetY , tabKeyboard_buttonFire12_width, tabKeyboard_buttonFire12_height ), tabKeyboard_buttonFire12 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Fire12 button, y 568 to 709, which overlaps Fire22 below it and Hand2 above it,
	/// each by 30 units.
	/// </summary>
	public static bool button_tabKeyboard_buttonFire12( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonFire12( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonFire12_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (1416, 457) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonHand2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonHand2_x + offsetX , tabKeyboard_buttonHand2_y + offsetY , tabKeyboard_buttonHand2_width, tabKeyboard_buttonHand2_height ), tabKeyboard_buttonHand2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Hand2 button. A click at y 580 is inside both this Rect (457 to 598) and Fire12's
	/// (568 to 709).
	/// </summary>
	public static bool button_tabKeyboard_buttonHand2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonHand2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonHand2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (1416, 346) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonScores2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonScores2_x + offsetX , tabKeyboard_buttonScores2_y + offsetY , tabKeyboard_buttonScores2_width, tabKeyboard_buttonScores2_height ), tabKeyboard_buttonScores2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Scores2 button. A left click at (1500, 360) lies in both this Rect (346 to 487)
	/// and Restart2's (235 to 376).
	/// </summary>
	public static bool button_tabKeyboard_buttonScores2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonScores2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonScores2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (1416, 235) plus the offset, the top of column
	/// four.
	/// </summary>
	public static void draw_tabKeyboard_buttonRestart2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonRestart2_x + offsetX , tabKeyboard_buttonRestart2_y + offsetY , tabKeyboard_buttonRestart2_width, tabKeyboard_buttonRestart2_height ), tabKeyboard_buttonRestart2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Restart2 button. Its hit area includes the secondaryKeyLabel2 header box, which
	/// has no button_ method, so clicks on the header count for this button.
	/// </summary>
	public static bool button_tabKeyboard_buttonRestart2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonRestart2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonRestart2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (1125, 679) plus the offset, followed at once by its label.
	/// </summary>
	public static void draw_tabKeyboard_buttonFire2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonFire2_x + offsetX , tabKeyboard_buttonFire2_y + offsetY , tabKeyboard_buttonFire2_width, tabKeyboard_buttonFire2_height ), tabKeyboard_buttonFire2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Fire2 button, x 1125 to 1409 and y 679 to 820. The fire2 label beside it is not
	/// part of its hit area.
	/// </summary>
	public static bool button_tabKeyboard_buttonFire2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonFire2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonFire2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box, 164 by 39, at (951, 747) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_fire2_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_fire2_area_x + offsetX , tabKeyboard_fire2_area_y + offsetY , tabKeyboard_fire2_area_width, tabKeyboard_fire2_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Fire22 image at (1125, 568) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonFire1( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonFire1_x + offsetX , tabKeyboard_buttonFire1_y + offsetY , tabKeyboard_buttonFire1_width, tabKeyboard_buttonFire1_height ), tabKeyboard_buttonFire1 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Fire1 button, y 568 to 709, sharing 30-unit bands with Fire2 and Hand.
	/// </summary>
	public static bool button_tabKeyboard_buttonFire1( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonFire1( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonFire1_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (951, 637) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_fire1_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_fire1_area_x + offsetX , tabKeyboard_fire1_area_y + offsetY , tabKeyboard_fire1_area_width, tabKeyboard_fire1_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Fire22 image at (1125, 457) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonHand( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonHand_x + offsetX , tabKeyboard_buttonHand_y + offsetY , tabKeyboard_buttonHand_width, tabKeyboard_buttonHand_height ), tabKeyboard_buttonHand );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Hand button, y 457 to 598.
	/// </summary>
	public static bool button_tabKeyboard_buttonHand( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonHand( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonHand_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (951, 525) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_hand_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_hand_area_x + offsetX , tabKeyboard_hand_area_y + offsetY , tabKeyboard_hand_area_width, tabKeyboard_hand_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Fire22 image at (1125, 346) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonScores( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonScores_x + offsetX , tabKeyboard_buttonScores_y + offsetY , tabKeyboard_buttonScores_width, tabKeyboard_buttonScores_height ), tabKeyboard_buttonScores );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Scores button, y 346 to 487.
	/// </summary>
	public static bool button_tabKeyboard_buttonScores( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonScores( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonScores_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (951, 414) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_scores_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_scores_area_x + offsetX , tabKeyboard_scores_area_y + offsetY , tabKeyboard_scores_area_width, tabKeyboard_scores_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the shared apply-language image at (1125, 235) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonRestart( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonRestart_x + offsetX , tabKeyboard_buttonRestart_y + offsetY , tabKeyboard_buttonRestart_width, tabKeyboard_buttonRestart_height ), tabKeyboard_buttonRestart );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Restart button. Its hit area contains the primaryKeyLabel2 header box (1171 to
	/// 1359, 243 to 282).
	/// </summary>
	public static bool button_tabKeyboard_buttonRestart( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonRestart( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonRestart_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (951, 303) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_restart_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_restart_area_x + offsetX , tabKeyboard_restart_area_y + offsetY , tabKeyboard_restart_area_width, tabKeyboard_restart_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty header box, 188 by 39, at (1461, 243) plus the offset, painted over Restart2.
	/// </summary>
	public static void draw_tabKeyboard_secondaryKeyLabel2_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_secondaryKeyLabel2_area_x + offsetX , tabKeyboard_secondaryKeyLabel2_area_y + offsetY , tabKeyboard_secondaryKeyLabel2_area_width, tabKeyboard_secondaryKeyLabel2_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty header box at (1171, 243) plus the offset, painted over Restart.
	/// </summary>
	public static void draw_tabKeyboard_primaryKeyLabel2_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_primaryKeyLabel2_area_x + offsetX , tabKeyboard_primaryKeyLabel2_area_y + offsetY , tabKeyboard_primaryKeyLabel2_area_width, tabKeyboard_primaryKeyLabel2_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Fire22 image at (658, 679) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonJump2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonJump2_x + offsetX , tabKeyboard_buttonJump2_y + offsetY , tabKeyboard_buttonJump2_width, tabKeyboard_buttonJump2_height ), tabKeyboard_buttonJump2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Jump2 button, x 658 to 942 and y 679 to 820.
	/// </summary>
	public static bool button_tabKeyboard_buttonJump2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonJump2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonJump2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (658, 568) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveRight2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveRight2_x + offsetX , tabKeyboard_buttonMoveRight2_y + offsetY , tabKeyboard_buttonMoveRight2_width, tabKeyboard_buttonMoveRight2_height ), tabKeyboard_buttonMoveRight2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveRight2 button, y 568 to 709.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveRight2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveRight2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveRight2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (658, 457) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveLeft2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveLeft2_x + offsetX , tabKeyboard_buttonMoveLeft2_y + offsetY , tabKeyboard_buttonMoveLeft2_width, tabKeyboard_buttonMoveLeft2_height ), tabKeyboard_buttonMoveLeft2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveLeft2 button, y 457 to 598.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveLeft2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveLeft2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveLeft2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (658, 346) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveBack2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveBack2_x + offsetX , tabKeyboard_buttonMoveBack2_y + offsetY , tabKeyboard_buttonMoveBack2_width, tabKeyboard_buttonMoveBack2_height ), tabKeyboard_buttonMoveBack2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveBack2 button, y 346 to 487.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveBack2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveBack2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveBack2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (658, 235) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveForward2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveForward2_x + offsetX , tabKeyboard_buttonMoveForward2_y + offsetY , tabKeyboard_buttonMoveForward2_width, tabKeyboard_buttonMoveForward2_height ), tabKeyboard_buttonMoveForward2 );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveForward2 button, whose hit area contains the secondaryKeyLabel header box.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveForward2( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveForward2( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveForward2_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the Fire22 image at (367, 679) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonJump( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonJump_x + offsetX , tabKeyboard_buttonJump_y + offsetY , tabKeyboard_buttonJump_width, tabKeyboard_buttonJump_height ), tabKeyboard_buttonJump );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable Jump button, x 367 to 651 and y 679 to 820. The jump label to its left (193 to
	/// 357) is outside it.
	/// </summary>
	public static bool button_tabKeyboard_buttonJump( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonJump( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonJump_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box, 164 by 39, at (193, 747) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_jump_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_jump_area_x + offsetX , tabKeyboard_jump_area_y + offsetY , tabKeyboard_jump_area_width, tabKeyboard_jump_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Fire22 image at (367, 568) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveRight( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveRight_x + offsetX , tabKeyboard_buttonMoveRight_y + offsetY , tabKeyboard_buttonMoveRight_width, tabKeyboard_buttonMoveRight_height ), tabKeyboard_buttonMoveRight );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveRight button, y 568 to 709.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveRight( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveRight( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveRight_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (193, 637) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_moveRight_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_moveRight_area_x + offsetX , tabKeyboard_moveRight_area_y + offsetY , tabKeyboard_moveRight_area_width, tabKeyboard_moveRight_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Fire22 image at (367, 457) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveLeft( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveLeft_x + offsetX , tabKeyboard_buttonMoveLeft_y + offsetY , tabKeyboard_buttonMoveLeft_width, tabKeyboard_buttonMoveLeft_height ), tabKeyboard_buttonMoveLeft );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveLeft button, y 457 to 598.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveLeft( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveLeft( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveLeft_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (193, 525) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_moveLeft_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_moveLeft_area_x + offsetX , tabKeyboard_moveLeft_area_y + offsetY , tabKeyboard_moveLeft_area_width, tabKeyboard_moveLeft_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Fire22 image at (367, 346) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveBack( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveBack_x + offsetX , tabKeyboard_buttonMoveBack_y + offsetY , tabKeyboard_buttonMoveBack_width, tabKeyboard_buttonMoveBack_height ), tabKeyboard_buttonMoveBack );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveBack button, y 346 to 487.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveBack( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveBack( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveBack_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (193, 414) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_moveBack_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_moveBack_area_x + offsetX , tabKeyboard_moveBack_area_y + offsetY , tabKeyboard_moveBack_area_width, tabKeyboard_moveBack_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the shared apply-language image at (367, 235) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_buttonMoveForward( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabKeyboard_buttonMoveForward_x + offsetX , tabKeyboard_buttonMoveForward_y + offsetY , tabKeyboard_buttonMoveForward_width, tabKeyboard_buttonMoveForward_height ), tabKeyboard_buttonMoveForward );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable MoveForward button, whose hit area contains the primaryKeyLabel header box.
	/// </summary>
	public static bool button_tabKeyboard_buttonMoveForward( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabKeyboard_buttonMoveForward( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabKeyboard_buttonMoveForward_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box at (193, 303) plus the offset.
	/// </summary>
	public static void draw_tabKeyboard_moveForward_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_moveForward_area_x + offsetX , tabKeyboard_moveForward_area_y + offsetY , tabKeyboard_moveForward_area_width, tabKeyboard_moveForward_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty header box, 188 by 39, at (703, 243) plus the offset, painted over MoveForward2.
	/// </summary>
	public static void draw_tabKeyboard_secondaryKeyLabel_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_secondaryKeyLabel_area_x + offsetX , tabKeyboard_secondaryKeyLabel_area_y + offsetY , tabKeyboard_secondaryKeyLabel_area_width, tabKeyboard_secondaryKeyLabel_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty header box at (413, 243) plus the offset, painted over MoveForward.
	/// </summary>
	public static void draw_tabKeyboard_primaryKeyLabel_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabKeyboard_primaryKeyLabel_area_x + offsetX , tabKeyboard_primaryKeyLabel_area_y + offsetY , tabKeyboard_primaryKeyLabel_area_width, tabKeyboard_primaryKeyLabel_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Paints the mouse tab's three pieces with one offset and tint: crosshair strip, mouseY box,
	/// then the sensitivity slider box.
	/// </summary>
	public static void draw_tabMouse( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_tabMouse_crosshair( offsetX, offsetY, alpha, r, g, b );
		draw_tabMouse_mouseY( offsetX, offsetY, alpha, r, g, b );
		draw_tabMouse_sliderMouseSensitivity_area( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the mouse tab on Repaint and hit-tests tabMouse_rect on MouseDown; none of its pieces
	/// has a button_ method of its own. A left click at (700, 600), inside the Rect but outside
	/// every piece, still returns true.
	/// </summary>
	public static bool button_tabMouse( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabMouse( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabMouse_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the crosshair image at (745, 518) plus the offset, 761 by 106.
	/// </summary>
	public static void draw_tabMouse_crosshair( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabMouse_crosshair_x + offsetX , tabMouse_crosshair_y + offsetY , tabMouse_crosshair_width, tabMouse_crosshair_height ), tabMouse_crosshair );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the mouseY image at (744, 397) plus the offset, 373 by 106.
	/// </summary>
	public static void draw_tabMouse_mouseY( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( tabMouse_mouseY_x + offsetX , tabMouse_mouseY_y + offsetY , tabMouse_mouseY_width, tabMouse_mouseY_height ), tabMouse_mouseY );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box, 605 by 86, at (640, 290) plus the offset.
	/// </summary>
	public static void draw_tabMouse_sliderMouseSensitivity_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabMouse_sliderMouseSensitivity_area_x + offsetX , tabMouse_sliderMouseSensitivity_area_y + offsetY , tabMouse_sliderMouseSensitivity_area_width, tabMouse_sliderMouseSensitivity_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Paints the controller tab's five empty boxes from the bottom toggle up to the top slider; no
	/// textures are needed.
	/// </summary>
	public static void draw_tabController( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_tabController_forceFeedback_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabController_bulletTime_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabController_invertY_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabController_speedY_area( offsetX, offsetY, alpha, r, g, b );
		draw_tabController_speedX_area( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the controller tab on Repaint and hit-tests tabController_rect, x 640 to 1245 and y
	/// 270 to 812, on MouseDown. Clicks in the shared area also lie inside the console graphics
	/// tab's Rect.
	/// </summary>
	public static bool button_tabController( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_tabController( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = tabController_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Empty box, 373 by 106, at (744, 706) plus the offset.
	/// </summary>
	public static void draw_tabController_forceFeedback_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabController_forceFeedback_area_x + offsetX , tabController_forceFeedback_area_y + offsetY , tabController_forceFeedback_area_width, tabController_forceFeedback_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (744, 597) plus the offset.
	/// </summary>
	public static void draw_tabController_bulletTime_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabController_bulletTime_area_x + offsetX , tabController_bulletTime_area_y + offsetY , tabController_bulletTime_area_width, tabController_bulletTime_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (744, 488) plus the offset.
	/// </summary>
	public static void draw_tabController_invertY_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabController_invertY_area_x + offsetX , tabController_invertY_area_y + offsetY , tabController_invertY_area_width, tabController_invertY_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box, 605 by 86, at (640, 377) plus the offset.
	/// </summary>
	public static void draw_tabController_speedY_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabController_speedY_area_x + offsetX , tabController_speedY_area_y + offsetY , tabController_speedY_area_width, tabController_speedY_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Empty box at (640, 270) plus the offset.
	/// </summary>
	public static void draw_tabController_speedX_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( tabController_speedX_area_x + offsetX , tabController_speedX_area_y + offsetY , tabController_speedX_area_width, tabController_speedX_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the shared apply-language image at (1436, 816) plus the offset.
	/// </summary>
	public static void draw_buttonRestore( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonRestore_x + offsetX , buttonRestore_y + offsetY , buttonRestore_width, buttonRestore_height ), buttonRestore );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable restore button, x 1436 to 1720 and y 816 to 957. No tab Rect reaches down to 816,
	/// so a click here can only be taken by this method or by button_box.
	/// </summary>
	public static bool button_buttonRestore( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonRestore( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonRestore_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (197, 816) plus the offset.
	/// </summary>
	public static void draw_buttonBack( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonBack_x + offsetX , buttonBack_y + offsetY , buttonBack_width, buttonBack_height ), buttonBack );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable back button, x 197 to 481 and y 816 to 957. It also lies inside box_rect, so
	/// calling button_box first would take its clicks.
	/// </summary>
	public static bool button_buttonBack( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonBack( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonBack_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (817, 816) plus the offset.
	/// </summary>
	public static void draw_buttonGameProgress( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonGameProgress_x + offsetX , buttonGameProgress_y + offsetY , buttonGameProgress_width, buttonGameProgress_height ), buttonGameProgress );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable game-progress button, x 817 to 1101 and y 816 to 957.
	/// </summary>
	public static bool button_buttonGameProgress( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonGameProgress( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonGameProgress_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (1416, 80) plus the offset.
	/// </summary>
	public static void draw_buttonBonus( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonBonus_x + offsetX , buttonBonus_y + offsetY , buttonBonus_width, buttonBonus_height ), buttonBonus );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable bonus tab button, x 1416 to 1700 and y 80 to 221, above every tab Rect, since the
	/// highest tab top is 235.
	/// </summary>
	public static bool button_buttonBonus( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonBonus( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonBonus_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (1114, 80) plus the offset.
	/// </summary>
	public static void draw_buttonAudio( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonAudio_x + offsetX , buttonAudio_y + offsetY , buttonAudio_width, buttonAudio_height ), buttonAudio );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable audio tab button, x 1114 to 1398 and y 80 to 221.
	/// </summary>
	public static bool button_buttonAudio( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonAudio( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonAudio_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (811, 80) plus the offset.
	/// </summary>
	public static void draw_buttonGraphics( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonGraphics_x + offsetX , buttonGraphics_y + offsetY , buttonGraphics_width, buttonGraphics_height ), buttonGraphics );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable graphics tab button, x 811 to 1095 and y 80 to 221.
	/// </summary>
	public static bool button_buttonGraphics( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonGraphics( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonGraphics_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (509, 80) plus the offset.
	/// </summary>
	public static void draw_buttonKeyboard( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonKeyboard_x + offsetX , buttonKeyboard_y + offsetY , buttonKeyboard_width, buttonKeyboard_height ), buttonKeyboard );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable keyboard tab button, x 509 to 793 and y 80 to 221.
	/// </summary>
	public static bool button_buttonKeyboard( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonKeyboard( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonKeyboard_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Draws the shared apply-language image at (206, 80) plus the offset.
	/// </summary>
	public static void draw_buttonMouse( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( buttonMouse_x + offsetX , buttonMouse_y + offsetY , buttonMouse_width, buttonMouse_height ), buttonMouse );
		GUI.color = col;
	}

	/// <summary>
	/// Clickable mouse tab button, x 206 to 490 and y 80 to 221. With offsetX = -9, it starts at
	/// 197, lining up with the back button's left edge.
	/// </summary>
	public static bool button_buttonMouse( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var get_id = GUIUtility.GetControlID( FocusType.Passive );
		EventType eventType = Event.current.GetTypeForControl( get_id );
		bool return_is_pressed = false;
		if ( eventType == EventType.Repaint ) {
			draw_buttonMouse( offsetX , offsetY , alpha, r, g, b );
		} else if ( eventType == EventType.MouseDown ) {
			Rect clickState = buttonMouse_rect;
			clickState.x += offsetX;
			clickState.y += offsetY;
			if ( Event.current.button == 0 && clickState.Contains( GameCursor.position ) ) {
				return_is_pressed = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return return_is_pressed;
	}

	/// <summary>
	/// Paints all 18 controller-overlay pieces with one offset and tint, each Xbox image
	/// immediately followed by its PS counterpart. With the default arguments both families appear
	/// stacked, so showing only one family needs the per-element methods instead. There is no
	/// button_controller method, so this overlay has no click handling in this class.
	/// </summary>
	public static void draw_controller( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		draw_controller_hintsXbox( offsetX, offsetY, alpha, r, g, b );
		draw_controller_hintsPS( offsetX, offsetY, alpha, r, g, b );
		draw_controller_buttonBonus( offsetX, offsetY, alpha, r, g, b );
		draw_controller_buttonGraphics( offsetX, offsetY, alpha, r, g, b );
		draw_controller_buttonAudio( offsetX, offsetY, alpha, r, g, b );
		draw_controller_buttonController( offsetX, offsetY, alpha, r, g, b );
		draw_controller_textRestore_area( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyRestoreXbox( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyRestorePS( offsetX, offsetY, alpha, r, g, b );
		draw_controller_textBack_area( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyBackXbox( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyBackPS( offsetX, offsetY, alpha, r, g, b );
		draw_controller_textMenu_area( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyMenuXbox( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyMenuPS( offsetX, offsetY, alpha, r, g, b );
		draw_controller_textRestart_area( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyRestartXbox( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyRestartPS( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// Draws the Xbox hint strip at (225, 141) plus the offset, 1467 by 47.
	/// </summary>
	public static void draw_controller_hintsXbox( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_hintsXbox_x + offsetX , controller_hintsXbox_y + offsetY , controller_hintsXbox_width, controller_hintsXbox_height ), controller_hintsXbox );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the PS hint strip at (225, 135) plus the offset, 1465 by 58, right after and over the
	/// Xbox strip.
	/// </summary>
	public static void draw_controller_hintsPS( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_hintsPS_x + offsetX , controller_hintsPS_y + offsetY , controller_hintsPS_width, controller_hintsPS_height ), controller_hintsPS );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the controller tab-button image at (1272, 124) plus the offset, 270 by 87, over the
	/// right part of both hint strips.
	/// </summary>
	public static void draw_controller_buttonBonus( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_buttonBonus_x + offsetX , controller_buttonBonus_y + offsetY , controller_buttonBonus_width, controller_buttonBonus_height ), controller_buttonBonus );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the same tab-button image at (975, 124) plus the offset.
	/// </summary>
	public static void draw_controller_buttonGraphics( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_buttonGraphics_x + offsetX , controller_buttonGraphics_y + offsetY , controller_buttonGraphics_width, controller_buttonGraphics_height ), controller_buttonGraphics );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the same tab-button image at (678, 124) plus the offset.
	/// </summary>
	public static void draw_controller_buttonAudio( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_buttonAudio_x + offsetX , controller_buttonAudio_y + offsetY , controller_buttonAudio_width, controller_buttonAudio_height ), controller_buttonAudio );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the same tab-button image at (381, 124) plus the offset.
	/// </summary>
	public static void draw_controller_buttonController( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_buttonController_x + offsetX , controller_buttonController_y + offsetY , controller_buttonController_width, controller_buttonController_height ), controller_buttonController );
		GUI.color = col;
	}

	/// <summary>
	/// Empty text box, 291 by 58, at (1338, 878) plus the offset.
	/// </summary>
	public static void draw_controller_textRestore_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( controller_textRestore_area_x + offsetX , controller_textRestore_area_y + offsetY , controller_textRestore_area_width, controller_textRestore_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Xbox restore icon at (1640, 871) plus the offset, 72 by 71.
	/// </summary>
	public static void draw_controller_keyRestoreXbox( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyRestoreXbox_x + offsetX , controller_keyRestoreXbox_y + offsetY , controller_keyRestoreXbox_width, controller_keyRestoreXbox_height ), controller_keyRestoreXbox );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the PS restore icon in the same rectangle, so when both are drawn it covers the Xbox
	/// icon.
	/// </summary>
	public static void draw_controller_keyRestorePS( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyRestorePS_x + offsetX , controller_keyRestorePS_y + offsetY , controller_keyRestorePS_width, controller_keyRestorePS_height ), controller_keyRestorePS );
		GUI.color = col;
	}

	/// <summary>
	/// Empty text box at (285, 878) plus the offset.
	/// </summary>
	public static void draw_controller_textBack_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( controller_textBack_area_x + offsetX , controller_textBack_area_y + offsetY , controller_textBack_area_width, controller_textBack_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Xbox back icon, 66 by 66, at (200, 874) plus the offset.
	/// </summary>
	public static void draw_controller_keyBackXbox( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyBackXbox_x + offsetX , controller_keyBackXbox_y + offsetY , controller_keyBackXbox_width, controller_keyBackXbox_height ), controller_keyBackXbox );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the PS back icon at (203, 874) plus the offset, three units right of the Xbox one.
	/// </summary>
	public static void draw_controller_keyBackPS( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyBackPS_x + offsetX , controller_keyBackPS_y + offsetY , controller_keyBackPS_width, controller_keyBackPS_height ), controller_keyBackPS );
		GUI.color = col;
	}

	/// <summary>
	/// Empty text box at (595, 878) plus the offset.
	/// </summary>
	public static void draw_controller_textMenu_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( controller_textMenu_area_x + offsetX , controller_textMenu_area_y + offsetY , controller_textMenu_area_width, controller_textMenu_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Xbox menu icon at (512, 874) plus the offset, after the back text box and so over
	/// its right end.
	/// </summary>
	public static void draw_controller_keyMenuXbox( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyMenuXbox_x + offsetX , controller_keyMenuXbox_y + offsetY , controller_keyMenuXbox_width, controller_keyMenuXbox_height ), controller_keyMenuXbox );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the PS menu icon in the same rectangle as the Xbox one.
	/// </summary>
	public static void draw_controller_keyMenuPS( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyMenuPS_x + offsetX , controller_keyMenuPS_y + offsetY , controller_keyMenuPS_width, controller_keyMenuPS_height ), controller_keyMenuPS );
		GUI.color = col;
	}

	/// <summary>
	/// Empty text box at (903, 878) plus the offset.
	/// </summary>
	public static void draw_controller_textRestart_area( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.Box( new Rect( controller_textRestart_area_x + offsetX , controller_textRestart_area_y + offsetY , controller_textRestart_area_width, controller_textRestart_area_height ), "" );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the Xbox restart icon at (822, 874) plus the offset, over the menu text's right end.
	/// </summary>
	public static void draw_controller_keyRestartXbox( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyRestartXbox_x + offsetX , controller_keyRestartXbox_y + offsetY , controller_keyRestartXbox_width, controller_keyRestartXbox_height ), controller_keyRestartXbox );
		GUI.color = col;
	}

	/// <summary>
	/// Draws the PS restart icon in the same rectangle; it is the last piece of the controller
	/// overlay.
	/// </summary>
	public static void draw_controller_keyRestartPS( float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1 ) {
		var col = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
		GUI.DrawTexture( new Rect( controller_keyRestartPS_x + offsetX , controller_keyRestartPS_y + offsetY , controller_keyRestartPS_width, controller_keyRestartPS_height ), controller_keyRestartPS );
		GUI.color = col;
	}

	/// <summary>
	/// Paints every element once at offset zero and untinted, in declaration order, starting with
	/// the background. It draws all tabs at once, both graphics layouts and both Xbox and PS
	/// variants, so it shows the whole layout stacked rather than any single screen. It has no
	/// click handling and needs init first for the textured pieces.
	/// </summary>
	public static void draw_document() {
		// Background first, so everything after it is painted over it.
		draw_box( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_hands( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_buttonApplyLanguage( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_language( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_difficultySettings( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_bonus3( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_bonus2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_bonus1( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabBonus_pressF6_area( 0f, 0f, 1f, 1f, 1f, 1f );
		// The audio tab follows the bonus tab; their areas overlap from x 575 to 1355 and y 272 to
		// 620, so audio pieces land over bonus pieces there.
		draw_tabAudio_buttonTestSubtitles( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_subtitles_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_muteVoicesVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_sliderVoicesVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_muteSoundsVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_sliderSoundsVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_muteMusicVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_sliderMusicVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_muteGlobalVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabAudio_sliderGlobalVolume_area( 0f, 0f, 1f, 1f, 1f, 1f );
		// The desktop graphics pieces cover much of the bonus and audio areas painted above.
		draw_tabGraphics_sliderFov_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_sliderBrightness_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_fullscreenEffects_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_screenshake_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_vsync_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_monitorChangeHint_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_buttonApplyMonitor( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_buttonApplyResolution( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_monitors( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_resolution( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_qualityLevel( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphics_displayMode( 0f, 0f, 1f, 1f, 1f, 1f );
		// The console graphics boxes land on top of the desktop graphics pieces, since both
		// layouts are drawn.
		draw_tabGraphicsConsole_sliderFov_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphicsConsole_sliderBrightness_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphicsConsole_fullscreenEffects_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabGraphicsConsole_screenshake_area( 0f, 0f, 1f, 1f, 1f, 1f );
		// The keyboard pieces use the same column-by-column order as draw_tabKeyboard.
		draw_tabKeyboard_buttonFire22( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonFire12( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonHand2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonScores2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonRestart2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonFire2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_fire2_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonFire1( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_fire1_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonHand( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_hand_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonScores( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_scores_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonRestart( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_restart_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_secondaryKeyLabel2_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_primaryKeyLabel2_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonJump2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveRight2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveLeft2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveBack2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveForward2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonJump( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_jump_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveRight( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_moveRight_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveLeft( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_moveLeft_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveBack( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_moveBack_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_buttonMoveForward( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_moveForward_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_secondaryKeyLabel_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabKeyboard_primaryKeyLabel_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabMouse_crosshair( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabMouse_mouseY( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabMouse_sliderMouseSensitivity_area( 0f, 0f, 1f, 1f, 1f, 1f );
		// The controller tab's boxes are painted over the mouse and console pieces that share x
		// 640 to 1245.
		draw_tabController_forceFeedback_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabController_bulletTime_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabController_invertY_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabController_speedY_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_tabController_speedX_area( 0f, 0f, 1f, 1f, 1f, 1f );
		// The bottom and top buttons come after all tab content, so none of the tab pieces covers
		// them.
		draw_buttonRestore( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonBack( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonGameProgress( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonBonus( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonAudio( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonGraphics( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonKeyboard( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonMouse( 0f, 0f, 1f, 1f, 1f, 1f );
		// In each Xbox and PS pair the PS image is painted second, over its Xbox counterpart.
		draw_controller_hintsXbox( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_hintsPS( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_buttonBonus( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_buttonGraphics( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_buttonAudio( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_buttonController( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_textRestore_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyRestoreXbox( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyRestorePS( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_textBack_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyBackXbox( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyBackPS( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_textMenu_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyMenuXbox( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyMenuPS( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_textRestart_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyRestartXbox( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_controller_keyRestartPS( 0f, 0f, 1f, 1f, 1f, 1f );
	}

}
