/*
 * An immediate-mode GUI toolkit built on Unity's OnGUI. Each control draws itself on Repaint and
 * reacts to MouseDown through the shared Event.current, using layout coordinates on a 1920 by 1080
 * canvas that the cached matrices map onto the real screen. During Repaint, each interactive
 * control records its hit rectangle. update() reads that list to move a gamepad focus with
 * up/down, turns confirm/left/right presses on the focused rectangle into signals, and then
 * empties the list. Controls compare their own rectangle with the focused one, by value, to draw a
 * pulsing focus frame and act on those signals. stashAndReplaceMatrix and unstashMatrix swap
 * GUI.matrix and re-express GameCursor.position in that space, so hit tests and drawing agree.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;


public class SeumUI {
	public const string ColorStandardPositive = "#7CDE75";
	public const string ColorStandardNegative = "#DA5F5F";
	public const string ColorStandardSame = "#CBCBCB";
	/// <summary>
	/// ColorStandard is the same literal as label's default color argument and is the text color of
	/// the shared styles built in init.
	/// </summary>
	public const string ColorStandard = "#debd95";
	public const string ColorHighlight = "#fdb55e";
	public const string ColorQuiet = "#ee9d75";

	/// <summary>
	/// FontSizeProperty is used by the property-row variants (propertyIconButton, propertyCheckbox,
	/// propertyTextField, propertyLabel); FontSizeStandard by the regular controls.
	/// </summary>
	public const int FontSizeStandard = 24;
	public const int FontSizeProperty = 19;
	public const int FontSizeStandardSmaller = 18;
	public const int FontSizeStandardBigger = 30;

	/// <summary>
	/// Built by init and null until then; textArea passes textAreaStyle straight to GUI.TextArea.
	/// </summary>
	public static GUIStyle textFieldStyle;
	public static GUIStyle textAreaStyle;
	public static GUIStyle labelStyle;

	/// <summary>
	/// Non-uniform scale from the 1920 by 1080 layout to the screen, with no translation;
	/// recomputed only by recalculateMatrices.
	/// </summary>
	public static Matrix4x4 stretch;
	/// <summary>
	/// Uniform-scale matrices that keep the layout's aspect ratio and push the leftover screen
	/// space to the named side; see responsiveMatrix for the arithmetic.
	/// </summary>
	public static Matrix4x4 responsiveTopLeft;
	public static Matrix4x4 responsiveTopCenter;
	public static Matrix4x4 responsiveTopRight;
	public static Matrix4x4 responsiveMiddleLeft;
	public static Matrix4x4 responsiveMiddleCenter;
	public static Matrix4x4 responsiveMiddleRight;
	public static Matrix4x4 responsiveBottomLeft;
	public static Matrix4x4 responsiveBottomCenter;
	public static Matrix4x4 responsiveBottomRight;
	/// <summary>
	/// Uses the larger of the two ratios, so the layout covers the whole screen and overflows on
	/// one axis instead of leaving margins.
	/// </summary>
	public static Matrix4x4 responsiveZoomMiddleCenter;
	/// <summary>
	/// Maps screen points back into responsiveMiddleCenter layout coordinates; kept in step with
	/// that matrix by recalculateMatrices.
	/// </summary>
	public static Matrix4x4 responsiveMiddleCenterInverse;
	/// <summary>
	/// While true, area() treats any event with the cursor inside its region as a left click,
	/// whatever the event type or button.
	/// </summary>
	public static bool scrollViewHackMouseDown = false;
	public const string ColorGamepadButton = "#ffdfbb";
	public const int FontSizeGamepadButton = 30;
	/// <summary>
	/// Set by the first initFont call so later calls leave GUI.skin.font unchanged.
	/// </summary>
	static bool fontSet = false;
	/// <summary>
	/// Backing field for interactive; when false, controls neither register for gamepad focus nor
	/// react to mouse presses, and text fields hand back their input unchanged.
	/// </summary>
	static bool _interactive = true;
	/// <summary>
	/// Starts at -1 so the first recalculateMatrices call never matches the real screen size and
	/// always builds the matrices.
	/// </summary>
	static int lastScreenWidth = -1;
	static int lastScreenHeight = -1;
	/// <summary>
	/// A single saved slot: each stash overwrites it, so unstash always restores whatever the
	/// latest stash saved.
	/// </summary>
	private static Matrix4x4 stashedMatrix = Matrix4x4.identity;
	private static Vector2 stashedCursor = Vector2.zero;
	/// <summary>
	/// Counts stashes minus unstashes; only read by the editor-only warning in
	/// stashAndReplaceMatrix.
	/// </summary>
	private static int stashDebugCounter = 0;

	/// <summary>
	/// Only the first font passed in is applied to the skin; any further call does nothing because
	/// fontSet stays true.
	/// </summary>
	public static void initFont(Font font) {
		if (!fontSet) {
			GUI.skin.font = font;
			fontSet = true;
		}
	}

	/// <summary>
	/// Matrices are computed first, then every Psd layout is initialised, then the three shared
	/// styles are created, so these must exist before any control is drawn.
	/// </summary>
	public static void init() {
		recalculateMatrices();

		ButtonPsd.init();
		IconButtonPsd.init();
		SliderPsd.init();
		CheckboxPsd.init();
		ListPsd.init();
		CrosshairSelectorPsd.init();
		CrosshairPsd.init();
		TextFieldPsd.init();
		TextFieldSmallPsd.init();
		TextAreaPsd.init();
		PropertyPsd.init();
		TabPsd.init();

		// Centered, standard-size text in the standard color, with no background.
		textFieldStyle = new GUIStyle();
		textFieldStyle.alignment = TextAnchor.MiddleCenter;
		textFieldStyle.fontSize = FontSizeStandard;
		GUIStyleState textFieldStyleState = new GUIStyleState();
		textFieldStyleState.textColor = UnityUtils.HexToColor(ColorStandard);
		textFieldStyle.normal = textFieldStyleState;

		// Top-left aligned, word-wrapped and clipped at size 20, so long text stays inside the
		// area rect used by textArea.
		textAreaStyle = new GUIStyle();
		textAreaStyle.alignment = TextAnchor.UpperLeft;
		textAreaStyle.fontSize = 20;
		textAreaStyle.wordWrap = true;
		textAreaStyle.clipping = TextClipping.Clip;
		GUIStyleState textAreaStyleState = new GUIStyleState();
		textAreaStyleState.textColor = UnityUtils.HexToColor(ColorStandard);
		textAreaStyle.normal = textAreaStyleState;

		// Only alignment, size and wrapping are set here; no text color is assigned.
		labelStyle = new GUIStyle();
		labelStyle.alignment = TextAnchor.MiddleCenter;
		labelStyle.fontSize = FontSizeStandard;
		labelStyle.wordWrap = true;
	}

	/// <summary>
	/// Toggled by callers around modal or non-interactive states.
	/// </summary>
	public static bool interactive {
		set {
			// In the editor only, setting the same value twice logs an error, so calls are
			// expected to alternate; the value is still assigned afterwards.
			if (_interactive == value && Application.isEditor) {
				Debug.LogError("Setting the interactive to the same value. You have a bug!");
			}

			_interactive = value;
		}
		get {
			return _interactive;
		}
	}

	/// <summary>
	/// Rebuilds all cached matrices from Screen.width/height, so it can be called repeatedly and
	/// only does work after a resolution change.
	/// </summary>
	public static void recalculateMatrices() {
		// Unchanged size means the cached matrices still match the screen.
		if (lastScreenWidth == Screen.width && lastScreenHeight == Screen.height) {
			return;
		}

		lastScreenWidth = Screen.width;
		lastScreenHeight = Screen.height;

		stretch = SeumUI.stretchedMatrix();
		responsiveTopLeft = SeumUI.responsiveMatrix(0.0f, 0.0f, 0.0f, 0.0f);
		responsiveTopCenter = SeumUI.responsiveMatrix(0.5f, 0.0f, 0.0f, 0.0f);
		responsiveTopRight = SeumUI.responsiveMatrix(1.0f, 0.0f, 0.0f, 0.0f);
		responsiveMiddleLeft = SeumUI.responsiveMatrix(0.0f, 0.5f, 0.0f, 0.0f);
		responsiveMiddleCenter = SeumUI.responsiveMatrix(0.5f, 0.5f, 0.0f, 0.0f);
		responsiveMiddleRight = SeumUI.responsiveMatrix(1.0f, 0.5f, 0.0f, 0.0f);
		responsiveBottomLeft = SeumUI.responsiveMatrix(0.0f, 1.0f, 0.0f, 0.0f);
		responsiveBottomCenter = SeumUI.responsiveMatrix(0.5f, 1.0f, 0.0f, 0.0f);
		responsiveBottomRight = SeumUI.responsiveMatrix(1.0f, 1.0f, 0.0f, 0.0f);
		responsiveZoomMiddleCenter = SeumUI.responsiveZoomMatrix(0.5f, 0.5f, 0.0f, 0.0f);
		// Derived from the freshly built responsiveMiddleCenter, so the two always describe the
		// same mapping.
		responsiveMiddleCenterInverse = responsiveMiddleCenter.inverse;
	}

	/// <summary>
	/// Fits the 1920 by 1080 layout uniformly and places the spare space by attachment (0 =
	/// left/top, 1 = right/bottom). Example at 2560 by 1080: xTransform 1.333, yTransform 1, scale
	/// 1; with attachmentX 0.5 the x shift is 0.333 * 1920 * 0.5 = 320, leaving 320 pixels on each
	/// side.
	/// </summary>
	public static Matrix4x4 responsiveMatrix(float attachmentX = 0.5f, float attachmentY = 0.5f, float offsetX = 0.0f, float offsetY = 0.0f) {
		float xTransform = (float)Screen.width / 1920f;
		float yTransform = (float)Screen.height / 1080f;
		// Taking the smaller ratio guarantees the whole layout fits on screen; the other axis gets
		// spare space.
		float scale = Mathf.Min(xTransform, yTransform);

		// The spare space on an axis is (ratio - scale) * reference size, zero on the tighter
		// axis. Offsets are multiplied by scale, so they are in layout units, not pixels.
		Matrix4x4 output = Matrix4x4.TRS(new Vector3((xTransform - scale) * 1920f * attachmentX + offsetX * scale, (yTransform - scale) * 1080f * attachmentY + offsetY * scale, 0), Quaternion.identity, new Vector3(scale, scale, 1));

		return output;
	}

	/// <summary>
	/// Same placement as responsiveMatrix but with the larger ratio, so one axis overflows. At 2560
	/// by 1080 the scale is 1.333 and the y shift with attachmentY 0.5 is (1 - 1.333) * 1080 * 0.5
	/// = -180, cropping 180 layout-scaled pixels at top and bottom.
	/// </summary>
	public static Matrix4x4 responsiveZoomMatrix(float attachmentX = 0.5f, float attachmentY = 0.5f, float offsetX = 0.0f, float offsetY = 0.0f) {
		float xTransform = (float)Screen.width / 1920f;
		float yTransform = (float)Screen.height / 1080f;
		float scale = Mathf.Max(xTransform, yTransform);

		Matrix4x4 output = Matrix4x4.TRS(new Vector3((xTransform - scale) * 1920f * attachmentX + offsetX * scale, (yTransform - scale) * 1080f * attachmentY + offsetY * scale, 0), Quaternion.identity, new Vector3(scale, scale, 1));

		return output;
	}

	/// <summary>
	/// Maps the layout straight onto the screen with independent x and y scales, distorting shapes
	/// when the aspect ratio differs from 16:9.
	/// </summary>
	public static Matrix4x4 stretchedMatrix() {
		float xTransform = (float)Screen.width / 1920f;
		float yTransform = (float)Screen.height / 1080f;

		Matrix4x4 output = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(xTransform, yTransform, 1));

		return output;
	}

	/// <summary>
	/// Uniform width scaling placed by attachmentX, while the height is stretched to fill the
	/// screen exactly, so y needs no translation.
	/// </summary>
	public static Matrix4x4 responsiveStretchedVertically(float attachmentX = 0.5f, float offsetX = 0.0f) {
		float xTransform = (float)Screen.width / 1920f;
		float yTransform = (float)Screen.height / 1080f;
		float scale = Mathf.Min(xTransform, yTransform);

		Matrix4x4 output = Matrix4x4.TRS(new Vector3((xTransform - scale) * 1920f * attachmentX + offsetX * scale, 0.0f, 0), Quaternion.identity, new Vector3(scale, yTransform, 1));

		return output;
	}

	/// <summary>
	/// Mirror of responsiveStretchedVertically: the width is stretched to the full screen and the
	/// height uses the uniform scale placed by attachmentY.
	/// </summary>
	public static Matrix4x4 responsiveStretchedHorizontally(float attachmentY = 0.5f, float offsetY = 0.0f) {
		float xTransform = (float)Screen.width / 1920f;
		float yTransform = (float)Screen.height / 1080f;
		float scale = Mathf.Min(xTransform, yTransform);

		Matrix4x4 output = Matrix4x4.TRS(new Vector3(0.0f, (yTransform - scale) * 1080f * attachmentY + offsetY * scale, 0.0f), Quaternion.identity, new Vector3(xTransform, scale, 1));

		return output;
	}

	/// <summary>
	/// Must be paired with unstashMatrix. Saves the current GUI.matrix and cursor position, applies
	/// transform, and converts the device cursor into the new layout space.
	/// </summary>
	public static void stashAndReplaceMatrix(Matrix4x4 transform) {
		stashedMatrix = GUI.matrix;
		stashedCursor = GameCursor.position;

		GUI.matrix = transform;

		// The check runs before the increment, so in the editor it logs when the counter already
		// exceeds 1.
		if (Application.isEditor && stashDebugCounter > 1) {
			Debug.LogError("stashAndReplaceMatrix can only go one level deep. You have a bug!");
		}
		stashDebugCounter++;

		// The inverse of transform turns the device cursor position into layout coordinates, so
		// Rect.Contains checks against layout rects work under the new matrix.
		GameCursor.position = transform.inverse.MultiplyPoint3x4(new Vector3(GameCursor.positionDevice.x, GameCursor.positionDevice.y, 0.0f));
	}

	/// <summary>
	/// Restores the saved matrix and cursor and returns the matrix that was active until now, which
	/// lets a caller re-apply it later.
	/// </summary>
	public static Matrix4x4 unstashMatrix() {
		Matrix4x4 cache = GUI.matrix;
		GUI.matrix = stashedMatrix;
		GameCursor.position = stashedCursor;

		stashDebugCounter--;

		return cache;
	}

	/// <summary>
	/// Shrinks text that is longer than allowedLength: more than 6 characters over gives 60%, any
	/// smaller overflow gives 80%. Example with allowedLength 10 and size 24: a 17-character text
	/// gets (int)14.4 = 14, a 12-character text gets (int)19.2 = 19.
	/// </summary>
	public static int fontSize(string text, int originalFontSize, int allowedLength) {
		if (text.Length > allowedLength + 6) {
			originalFontSize = (int)(originalFontSize * 0.6f);
		} else if (text.Length > allowedLength) {
			originalFontSize = (int)(originalFontSize * 0.8f);
		}

		return originalFontSize;
	}

	/// <summary>
	/// The two orange tones are blended by the flashing factor in the button text and icon code;
	/// the last two replace the blend for disabled and Green buttons.
	/// </summary>
	private static Color BUTTON_NORMAL_COLOR = new Color(248F / 255F, 175F / 255F, 106F / 255F);
	private static Color BUTTON_HIGLIGHT_COLOR = new Color(1.0F, 224F / 255F, 169F / 255F);
	private static Color BUTTON_NORMAL_DISABLED_COLOR = new Color(220F / 255F, 220F / 255F, 220F / 255F);
	private static Color BUTTON_GREEN_COLOR = new Color(230F / 255F, 230F / 255F, 230F / 255F);

	/// <summary>
	/// Match Event.button values; buttonAdv returns one of them and button/iconButton compare
	/// against LEFT_MOUSE_BUTTON.
	/// </summary>
	public static int LEFT_MOUSE_BUTTON = 0;
	public static int RIGHT_MOUSE_BUTTON = 1;
	public static int MIDDLE_MOUSE_BUTTON = 2;

	/// <summary>
	/// An empty Rect marks "nothing focused"; rects are compared by value, so a control whose rect
	/// equals it could never be told apart from no focus.
	/// </summary>
	private static Rect RECT_UNFOCUSED = new Rect();
	private static Rect focusedRect = RECT_UNFOCUSED;
	/// <summary>
	/// Filled during each Repaint and cleared by update, so it holds at most 1000 registrations
	/// between update calls; one more would throw IndexOutOfRangeException.
	/// </summary>
	private static Rect[] interactiveRects = new Rect[1000];
	/// <summary>
	/// Runs parallel to interactiveRects, holding the title or kind of each registered control at
	/// the same index.
	/// </summary>
	private static string[] interactiveRectsDebug = new string[1000];
	private static int interactiveRectCount = 0;
	/// <summary>
	/// Set only by update, and only while something is focused. They stay true until the next
	/// update call, and focused controls read them during Repaint.
	/// </summary>
	private static bool pressSignal = false;
	private static bool leftSignal = false;
	private static bool rightSignal = false;

	/// <summary>
	/// Clears gamepad focus; update will not restore it until up or down is pressed.
	/// </summary>
	public static void unfocus() {
		focusedRect = RECT_UNFOCUSED;
	}

	/// <summary>
	/// Focuses the first control registered since the last update, but only when nothing is focused
	/// yet.
	/// </summary>
	public static void focus() {
		if (interactiveRectCount > 0 && SeumUI.focusedRect == RECT_UNFOCUSED) {
			focusedRect = interactiveRects[0];
		}
	}

	/// <summary>
	/// Runs between GUI passes. It resolves focus movement against the rectangles registered since
	/// the previous call, computes the signals for the focused control, and then clears the
	/// registration list for the next Repaint.
	/// </summary>
	public static void update(bool useKeyNavigation = true) {
		// Signals last only until the next update, so a held button does not repeat.
		rightSignal = leftSignal = pressSignal = false;
		Rewired.Player p = Rewired.ReInput.players.GetPlayer(0);
		Vector2 movement = Vector2.zero;
		if (useKeyNavigation) {
			// GetButtonDown fires only on the frame the button goes down; up wins if both are
			// pressed.
			if (p.GetButtonDown(RewiredActions.MapUp)) {
				movement.y = -1f;
			} else if (p.GetButtonDown(RewiredActions.MapDown)) {
				movement.y = 1f;
			}
		}

		// No registered controls means no focus target, for example while interactive is false.
		if (interactiveRectCount == 0) {
			SeumUI.focusedRect = RECT_UNFOCUSED;
		}

		int currentSelection = -1;
		// Searches by value. With duplicate rects the first match wins. If the focused rect was
		// not registered this pass, currentSelection stays -1 and focus is dropped below.
		if (focusedRect != RECT_UNFOCUSED) {
			//Find current selection in interactive rects
			for (int i = 0; i < interactiveRectCount; i++) {
				if (interactiveRects[i] == focusedRect) {
					currentSelection = i;
					break;
				}
			}
		}

		// With nothing focused, either direction picks the first registered control.
		if (focusedRect == RECT_UNFOCUSED && interactiveRectCount > 0 && movement.y != 0f) {
			currentSelection = 0;
		} else if (focusedRect != RECT_UNFOCUSED && interactiveRectCount > 0 && movement.y != 0f) {
			if (movement.y > 0.0f) {
				// Down stops at the last control. If the old rect was not found (-1), it lands on
				// 0.
				currentSelection = Mathf.Min(interactiveRectCount - 1, currentSelection + 1);
			} else if (movement.y < 0.0f) {
				// Up from index 0 gives -1, which unfocuses instead of wrapping to the end.
				currentSelection--;
			}
		}

		if (currentSelection < 0) {
			focusedRect = RECT_UNFOCUSED;
		} else {
			focusedRect = interactiveRects[currentSelection];
		}

		// Only one confirm/left/right press per update is exposed, and only when a control is
		// focused.
		pressSignal = focusedRect != RECT_UNFOCUSED && p.GetButtonDown(RewiredActions.MapConfirm);
		leftSignal = focusedRect != RECT_UNFOCUSED && p.GetButtonDown(RewiredActions.MapLeft);
		rightSignal = focusedRect != RECT_UNFOCUSED && p.GetButtonDown(RewiredActions.MapRight);

		// Controls re-register on the next Repaint; until then focus and the signals refer to the
		// rects just cleared.
		interactiveRectCount = 0;
	}

	/// <summary>
	/// Caller decides the hit area via inArea. Returns true only for a left-button MouseDown while
	/// interactive, and consumes the event so later controls do not see the same click.
	/// </summary>
	public static bool areaButton(bool inArea) {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		bool ret = false;

		if (interactive && eventType == EventType.MouseDown && Event.current.button == 0 && inArea) {
			ret = true;
			GUI.changed = true;
			Event.current.Use();
		}
		return ret;
	}

	/// <summary>
	/// Draws a gamepad button glyph with its caption; no input handling.
	/// </summary>
	public static void consoleButton(Rect location, Rect textLocation, string text, Texture xbox, Texture ps4) {
		// Text to the right of the glyph is left-aligned and otherwise right-aligned, so the
		// caption always hugs the glyph.
		TextAnchor textAlignment = location.x < textLocation.x ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
		SeumUI.label(textLocation, text, FontSizeGamepadButton, textAlignment, ColorGamepadButton);

		GUI.DrawTexture(location, xbox);
	}

	/// <summary>
	/// Same drawing, wrapped in a stash/unstash pair so the glyph and text use matrix; the previous
	/// matrix and cursor are restored afterwards.
	/// </summary>
	public static void consoleButton(Matrix4x4 matrix, Rect location, Rect textLocation, string text, Texture xbox, Texture ps4) {
		SeumUI.stashAndReplaceMatrix(matrix);

		TextAnchor textAlignment = location.x < textLocation.x ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
		label(textLocation, text, FontSizeGamepadButton, textAlignment, ColorGamepadButton);

		GUI.DrawTexture(location, xbox);

		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// True only for a left click or a gamepad confirm; right and middle clicks reported by
	/// buttonAdv count as false.
	/// </summary>
	public static bool button(Rect location, string title, ButtonType buttonType = ButtonType.Normal, int fontSize = 26, string hint = "") {
		return SeumUI.buttonAdv(location, title, buttonType, fontSize, hint) == LEFT_MOUSE_BUTTON;
	}

	/// <summary>
	/// Returns -1 when nothing happened, the Event.button index on a mouse press, or
	/// LEFT_MOUSE_BUTTON on a gamepad confirm while focused. The label that draws the title applies
	/// its own language scaling on top of the adjustments here.
	/// </summary>
	public static int buttonAdv(Rect location, string title, ButtonType buttonType = ButtonType.Normal, int fontSize = 26, string hint = "") {
		// These reductions stack with label's: a Russian title at 26 becomes (int)23.4 = 23 here
		// and then (int)17.25 = 17 in label.
		if (GameSettings.isRussianLanguage()) {
			fontSize = (int)(fontSize * 0.9f);
		}

		if (GameSettings.isJapaneseLanguage()) {
			fontSize = (int)(fontSize * 0.9f);
		}

		// Japanese titles longer than 8 characters are shrunk a further 80% on top of the 0.9
		// above.
		if (GameSettings.isJapaneseLanguage() && title.Length > 8) {
			fontSize = (int)(fontSize * 0.8f);
		}

		// The control id keys the per-control UIElementInfo state, so buttons must be drawn in the
		// same order each pass for the hover memory to stay attached to the right button.
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		int ret = -1;

		// The hit area is the Psd click-area rect offset by location; this rect, not location, is
		// what gets registered and compared with focusedRect.
		Rect clickArea = new Rect(location.min + ButtonPsd.click_area_rect.min, ButtonPsd.click_area_rect.size);
		if (eventType == EventType.Repaint) {
			// Only Disabled is excluded: DisabledClicksEnabled buttons still take gamepad focus
			// and mouse clicks while drawing the disabled look.
			if (interactive && buttonType != ButtonType.Disabled) {
				interactiveRectsDebug[interactiveRectCount] = title;
				interactiveRects[interactiveRectCount++] = clickArea;
			}
			bool isHovered = clickArea.Contains(GameCursor.position);

			//Audio hack
			UIElementInfo clean = (UIElementInfo)GUIUtility.GetStateObject(typeof(UIElementInfo), id);
			// The hover sound plays once when the cursor enters, because wasHovered remembers the
			// previous Repaint's state.
			if (!clean.wasHovered && isHovered) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered = isHovered;

			// Hover art is suppressed while another control holds hotControl, such as a slider
			// being dragged.
			if ((interactive && GUIUtility.hotControl == 0) && isHovered) {
				if (buttonType == ButtonType.Selected) {
					ButtonPsd.draw_hoverSelected(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Green) {
					ButtonPsd.draw_hoverGreen(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
					ButtonPsd.draw_hoverDisabled(location.min.x, location.min.y);
				} else {
					ButtonPsd.draw_hover(location.min.x, location.min.y);
				}
			} else {
				if (buttonType == ButtonType.Selected) {
					ButtonPsd.draw_normalSelected(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Green) {
					ButtonPsd.draw_normalGreen(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
					ButtonPsd.draw_normalDisabled(location.min.x, location.min.y);
				} else {
					ButtonPsd.draw_normal(location.min.x, location.min.y);
				}
			}

			// For Flashing buttons the factor swings between 0 and 1 with sin(4t), a period of
			// about 1.57 seconds of unscaled time; other types use 1, which gives pure
			// BUTTON_NORMAL_COLOR.
			float speed = buttonType == ButtonType.Flashing ? (Mathf.Sin(Time.unscaledTime * 4.0f) * 0.5f + 0.5f) : 1.0f;
			Color textColor = BUTTON_NORMAL_COLOR * speed + BUTTON_HIGLIGHT_COLOR * (1f - speed);
			string outlineColor = "#231100";

			// Disabled and Green override the blended color and darken the outline.
			if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
				textColor = BUTTON_NORMAL_DISABLED_COLOR;
				outlineColor = "#151515";
			}

			if (buttonType == ButtonType.Green) {
				textColor = BUTTON_GREEN_COLOR;
				outlineColor = "#151515";
			}

			// Length-based shrink applied after the language factors: over 25 characters 60%, over
			// 15 characters 80%.
			if (title.Length > 25) {
				fontSize = (int)(fontSize * 0.6f);
			} else if (title.Length > 15) {
				fontSize = (int)(fontSize * 0.8f);
			}

			// The title is centered in the normal-art rect and raised by 4 layout pixels.
			SeumUI.label(UnityUtils.moveRect(new Rect(location.min + ButtonPsd.normal_rect.min, ButtonPsd.normal_rect.size), 0f, -4f), title, fontSize, TextAnchor.MiddleCenter, UnityUtils.ColorToHex(textColor), outlineColor);

			// Hints show only while hovered. Longer than 8 characters they are cut to 8 plus "..",
			// then bracketed: "Shortcut1" becomes "[Shortcut..]".
			if (hint != "" && isHovered) {
				if (hint.Length > 8) {
					hint = hint.Substring(0, 8) + "..";
				}

				hint = "[" + hint + "]";

				ButtonPsd.draw_hintBackground(location.x, location.y + -10);
				SeumUI.label(UnityUtils.moveRect(ButtonPsd.hint_area_rect, location.x, location.y + (-10f)), hint, 20, TextAnchor.MiddleCenter, "#f1ae72", "#330000");
			}

			// The focus frame and confirm handling apply only in gamepad mode. The pulse value
			// (sin*0.5+0.5)*0.5+0.5 stays between 0.5 and 1.
			if (clickArea == focusedRect && Game.isGamepad()) {
				ButtonPsd.draw_focused(location.min.x, location.min.y, (Mathf.Sin(Time.time * 4.0f) * 0.5f + 0.5f) * 0.5f + 0.5f);

				if (pressSignal) {
					ret = LEFT_MOUSE_BUTTON;
					GUI.changed = true;
				}
			}
		} else if (interactive && eventType == EventType.MouseDown && buttonType != ButtonType.Disabled && clickArea.Contains(GameCursor.position)) {
			// Any mouse button inside the click area is reported; Use stops later controls from
			// also reacting to the same press.
			ret = Event.current.button;
			GUI.changed = true;
			Event.current.Use();
		}

		// One click sound per activation, mouse or gamepad.
		if (ret != -1) {
			AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks);
		}

		return ret;
	}

	/// <summary>
	/// Draw-only tab: no click handling and no focus registration, so callers must detect presses
	/// separately, for example with area().
	/// </summary>
	public static void tab(Rect location, string title, ButtonType buttonType = ButtonType.Normal, int fontSize = 26) {
		if (GameSettings.isRussianLanguage()) {
			fontSize = (int)(fontSize * 0.9f);
		}

		if (GameSettings.isJapaneseLanguage()) {
			fontSize = (int)(fontSize * 0.9f);
		}

		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);

		// Text color and outline are picked first; Selected then switches to the highlight color.
		if (eventType == EventType.Repaint) {
			string textColor = "#7e7d65";
			string outlineColor = "#231100";
			if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
				textColor = "#888888";
				outlineColor = "#151515";
			}

			// All states reuse the selected graphic, passing 0.05 for disabled, 0.25 for
			// unselected, or the default for Selected as the third argument.
			if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
				TabPsd.draw_selected(location.min.x, location.min.y, 0.05f);
			} else {
				if (buttonType == ButtonType.Selected) {
					textColor = ColorHighlight;
					outlineColor = "#151515";
					TabPsd.draw_selected(location.min.x, location.min.y);
				} else {
					TabPsd.draw_selected(location.min.x, location.min.y, 0.25f);
				}
			}

			// The title is centered inside TabPsd's text area offset by location.
			SeumUI.label(new Rect(location.min + TabPsd.text_area_rect.min, TabPsd.text_area_rect.size), title, fontSize, TextAnchor.MiddleCenter, textColor, outlineColor);
		}
	}

	/// <summary>
	/// Same input, focus, hover sound and coloring rules as buttonAdv, but draws an icon instead of
	/// a label and returns true only for a left click or gamepad confirm.
	/// </summary>
	public static bool iconButton(Rect location, IconButtonType iconType, ButtonType buttonType = ButtonType.Normal) {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		int ret = -1;

		// Hit-tests and registers IconButtonPsd's click area offset by location, not location
		// itself.
		Rect clickArea = new Rect(location.min + IconButtonPsd.click_area_rect.min, IconButtonPsd.click_area_rect.size);
		if (eventType == EventType.Repaint) {
			if (interactive && buttonType != ButtonType.Disabled) {
				interactiveRectsDebug[interactiveRectCount] = "Iconbutton";
				interactiveRects[interactiveRectCount++] = clickArea;
			}
			bool isHovered = clickArea.Contains(GameCursor.position);

			//Audio hack
			UIElementInfo clean = (UIElementInfo)GUIUtility.GetStateObject(typeof(UIElementInfo), id);
			if (!clean.wasHovered && isHovered) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered = isHovered;

			if ((interactive && GUIUtility.hotControl == 0) && isHovered) {
				if (buttonType == ButtonType.Selected) {
					IconButtonPsd.draw_hoverSelected(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
					IconButtonPsd.draw_hoverDisabled(location.min.x, location.min.y);
				} else {
					IconButtonPsd.draw_hover(location.min.x, location.min.y);
				}
			} else {
				if (buttonType == ButtonType.Selected) {
					IconButtonPsd.draw_normalSelected(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
					IconButtonPsd.draw_normalDisabled(location.min.x, location.min.y);
				} else {
					IconButtonPsd.draw_normal(location.min.x, location.min.y);
				}
			}

			float speed = buttonType == ButtonType.Flashing ? (Mathf.Sin(Time.unscaledTime * 4.0f) * 0.5f + 0.5f) : 1.0f;
			Color iconColor = BUTTON_NORMAL_COLOR * speed + BUTTON_HIGLIGHT_COLOR * (1f - speed);

			if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
				iconColor = BUTTON_NORMAL_DISABLED_COLOR;
			}

			// Exactly one branch matches iconType; each draws the icon tinted with the computed
			// color.
			if (iconType == IconButtonType.Settings) {
				IconButtonPsd.draw_icons_settings(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Help) {
				IconButtonPsd.draw_icons_help(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Play) {
				IconButtonPsd.draw_icons_play(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Remove) {
				IconButtonPsd.draw_icons_remove(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.AddWaypoint) {
				IconButtonPsd.draw_icons_addWaypoint(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Target) {
				IconButtonPsd.draw_icons_target(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Origin) {
				IconButtonPsd.draw_icons_origin(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Camera) {
				IconButtonPsd.draw_icons_camera(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			// The focused check compares by value against the same clickArea that was registered
			// above.
			if (clickArea == focusedRect && Game.isGamepad()) {
				IconButtonPsd.draw_focused(location.min.x, location.min.y, (Mathf.Sin(Time.time * 4.0f) * 0.5f + 0.5f) * 0.5f + 0.5f);

				if (pressSignal) {
					ret = LEFT_MOUSE_BUTTON;
					GUI.changed = true;
				}
			}
		} else if (interactive && eventType == EventType.MouseDown && buttonType != ButtonType.Disabled && clickArea.Contains(GameCursor.position)) {
			ret = Event.current.button;
			GUI.changed = true;
			Event.current.Use();
		}

		if (ret != -1) {
			AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks);
		}

		return ret == LEFT_MOUSE_BUTTON;
	}

	/// <summary>
	/// Shared by the property-row icon buttons; mirrors iconButton but uses PropertyPsd's button
	/// art and click area.
	/// </summary>
	static bool propertyIconButtonInternal(Rect location, IconButtonType iconType, ButtonType buttonType) {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		int ret = -1;

		// Two buttons in one row get different click areas because the second location is shifted
		// before this call.
		Rect clickArea = new Rect(location.min + PropertyPsd.button_click_area_rect.min, PropertyPsd.button_click_area_rect.size);
		if (eventType == EventType.Repaint) {
			if (interactive && buttonType != ButtonType.Disabled) {
				interactiveRectsDebug[interactiveRectCount] = "Iconbutton";
				interactiveRects[interactiveRectCount++] = clickArea;
			}
			bool isHovered = clickArea.Contains(GameCursor.position);

			//Audio hack
			UIElementInfo clean = (UIElementInfo)GUIUtility.GetStateObject(typeof(UIElementInfo), id);
			if (!clean.wasHovered && isHovered) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered = isHovered;

			if ((interactive && GUIUtility.hotControl == 0) && isHovered) {
				if (buttonType == ButtonType.Selected) {
					PropertyPsd.draw_button_hoverSelected(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
					PropertyPsd.draw_button_hoverDisabled(location.min.x, location.min.y);
				} else {
					PropertyPsd.draw_button_hover(location.min.x, location.min.y);
				}
			} else {
				if (buttonType == ButtonType.Selected) {
					PropertyPsd.draw_button_normalSelected(location.min.x, location.min.y);
				} else if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
					PropertyPsd.draw_button_normalDisabled(location.min.x, location.min.y);
				} else {
					PropertyPsd.draw_button_normal(location.min.x, location.min.y);
				}
			}

			float speed = buttonType == ButtonType.Flashing ? (Mathf.Sin(Time.unscaledTime * 4.0f) * 0.5f + 0.5f) : 1.0f;
			Color iconColor = BUTTON_NORMAL_COLOR * speed + BUTTON_HIGLIGHT_COLOR * (1f - speed);

			if (buttonType == ButtonType.Disabled || buttonType == ButtonType.DisabledClicksEnabled) {
				iconColor = BUTTON_NORMAL_DISABLED_COLOR;
			}

			if (iconType == IconButtonType.Settings) {
				PropertyPsd.draw_button_settings(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Help) {
				PropertyPsd.draw_button_help(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Play) {
				PropertyPsd.draw_button_play(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Remove) {
				PropertyPsd.draw_button_remove(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.AddWaypoint) {
				PropertyPsd.draw_button_addWaypoint(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Target) {
				PropertyPsd.draw_button_target(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (iconType == IconButtonType.Origin) {
				PropertyPsd.draw_button_origin(location.min.x, location.min.y, 1.0f, iconColor.r, iconColor.g, iconColor.b);
			}

			if (clickArea == focusedRect && Game.isGamepad()) {
				PropertyPsd.draw_button_focused(location.min.x, location.min.y, (Mathf.Sin(Time.time * 4.0f) * 0.5f + 0.5f) * 0.5f + 0.5f);

				if (pressSignal) {
					ret = LEFT_MOUSE_BUTTON;
					GUI.changed = true;
				}
			}
		} else if (interactive && eventType == EventType.MouseDown && buttonType != ButtonType.Disabled && clickArea.Contains(GameCursor.position)) {
			ret = Event.current.button;
			GUI.changed = true;
			Event.current.Use();
		}

		if (ret != -1) {
			AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks);
		}

		return ret == LEFT_MOUSE_BUTTON;
	}

	/// <summary>
	/// Draws the optional left-aligned property caption, then the single icon button at the row's
	/// button position.
	/// </summary>
	public static bool propertyIconButton(Rect location, string text, IconButtonType iconType, ButtonType buttonType = ButtonType.Normal) {
		if (text != "") {
			SeumUI.label(UnityUtils.moveRect(PropertyPsd.text_area_rect, location.x, location.y), text, FontSizeProperty, TextAnchor.MiddleLeft, ColorStandard);
		}

		return propertyIconButtonInternal(location, iconType, buttonType);
	}

	/// <summary>
	/// Returns 1 if the first button fired, 2 if the second did, otherwise -1; the first takes
	/// precedence if both report a press.
	/// </summary>
	public static int propertyTwoIconButtons(Rect location, string text, IconButtonType iconType1, IconButtonType iconType2, ButtonType buttonType1 = ButtonType.Normal, ButtonType buttonType2 = ButtonType.Normal) {
		if (text != "") {
			SeumUI.label(UnityUtils.moveRect(PropertyPsd.text_area_rect, location.x, location.y), text, FontSizeProperty, TextAnchor.MiddleLeft, ColorStandard);
		}

		bool pressed1 = propertyIconButtonInternal(location, iconType1, buttonType1);
		// The second button sits exactly one normal button width to the right of the first.
		bool pressed2 = SeumUI.propertyIconButtonInternal(UnityUtils.moveRect(location, PropertyPsd.button_normal_width, 0f), iconType2, buttonType2);

		if (pressed1) {
			return 1;
		} else if (pressed2) {
			return 2;
		} else {
			return -1;
		}
	}

	/// <summary>
	/// Flags OR-ed into slider's return: CHANGED when value was written this event, ACTIVE while
	/// this slider holds hotControl, for example during a drag.
	/// </summary>
	public static int SLIDER_CHANGED_BIT = 1;
	public static int SLIDER_ACTIVE_BIT = 2;

	/// <summary>
	/// Edits value by mouse drag or by gamepad left/right while focused, and returns the flag bits
	/// above. Unlike the buttons, the whole rect is registered and hit-tested.
	/// </summary>
	public static int slider(Rect rect, ref float value, float min, float max, string text = "", ButtonType sliderType = ButtonType.Normal, string displayValueFormat = "0.00") {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		//Update input
		EventType eventType = Event.current.GetTypeForControl(id);
		int ret = 0;

		if (eventType == EventType.Repaint) {
			if (interactive) {
				interactiveRectsDebug[interactiveRectCount] = "Slider: " + text;
				interactiveRects[interactiveRectCount++] = rect;
			}

			// Gamepad stepping acts on Repaint, when left/right signals from update are available.
			if (rect == focusedRect && Game.isGamepad()) {
				// Step size grows with the range: more than 80 steps 5, more than 20 steps 1,
				// otherwise 0.1. For 0 to 100, each press moves 5 and the result is clamped to the
				// range.
				float sliderRange = 0.1f;
				if (max - min > 80) {
					sliderRange = 5f;
				} else if (max - min > 20) {
					sliderRange = 1f;
				}

				SliderPsd.draw_focused(rect.min.x, rect.min.y, (Mathf.Sin(Time.time * 4.0f) * 0.5f + 0.5f) * 0.5f + 0.5f);

				if (leftSignal) {
					value = Mathf.Clamp(value - sliderRange, min, max);
					GUI.changed = true;
					ret |= SLIDER_CHANGED_BIT;
				}

				if (rightSignal) {
					value = Mathf.Clamp(value + sliderRange, min, max);
					GUI.changed = true;
					ret |= SLIDER_CHANGED_BIT;
				}
			}

			// Background
			SliderPsd.draw_background(rect.x, rect.y);

			// Marker
			float xMarker = (value - min) / (max - min) * SliderPsd.drag_area_width + rect.x + SliderPsd.drag_area_x;
			bool isHoverd = rect.Contains(GameCursor.position);

			//Audio hack
			UIElementInfo clean = (UIElementInfo)GUIUtility.GetStateObject(typeof(UIElementInfo), id);
			if (!clean.wasHovered && isHoverd) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered = isHoverd;

			// xMarker maps (value - min) / (max - min) onto the drag area. With min equal to max,
			// that division is not finite. Each draw call subtracts half the chosen art's width
			// and its x so the art's center lands on xMarker.
			if (interactive && (GUIUtility.hotControl == id)) {
				SliderPsd.draw_markerGrabbed(xMarker - SliderPsd.markerGrabbed_width / 2 - SliderPsd.markerGrabbed_x, rect.y);
			} else if (interactive && isHoverd) {
				if (sliderType == ButtonType.Disabled || sliderType == ButtonType.DisabledClicksEnabled) {
					SliderPsd.draw_markerHoverDisabled(xMarker - SliderPsd.markerHover_width / 2 - SliderPsd.markerHover_x, rect.y);
				} else {
					SliderPsd.draw_markerHover(xMarker - SliderPsd.markerHover_width / 2 - SliderPsd.markerHover_x, rect.y);
				}
			} else {
				if (sliderType == ButtonType.Disabled || sliderType == ButtonType.DisabledClicksEnabled) {
					SliderPsd.draw_markerDisabled(xMarker - SliderPsd.marker_width / 2 - SliderPsd.marker_x, rect.y);
				} else {
					SliderPsd.draw_marker(xMarker - SliderPsd.marker_width / 2 - SliderPsd.marker_x, rect.y);
				}
			}

			// Display
			if (displayValueFormat != "") {
				// An empty format hides the numeric readout; otherwise value is shown with the
				// given ToString format, "0.00" by default.
				SliderPsd.draw_display(rect.x, rect.y);
				SeumUI.label(UnityUtils.moveRect(SliderPsd.display_rect, rect.x, rect.y), value.ToString(displayValueFormat), FontSizeStandard);
			}

			// Text
			SeumUI.label(UnityUtils.moveRect(SliderPsd.text_area_rect, rect.x, rect.y), text, FontSizeStandard, TextAnchor.MiddleRight, ColorStandard);
		} else if (interactive && eventType == EventType.MouseDown) {
			// A left press inside the rect grabs hotControl. The input block below then runs in
			// the same event, so the value jumps to the cursor immediately.
			if (sliderType != ButtonType.Disabled && Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				GUIUtility.hotControl = id;
			}
		} else if (interactive && eventType == EventType.MouseUp && sliderType != ButtonType.Disabled && GUIUtility.hotControl == id) {
			// Releasing only clears the grab; hotControl is reset first, so the mouse-up event
			// itself does not move the value.
			GUIUtility.hotControl = 0;
		}

		// Checked after the press and release handling, so the ACTIVE flag reflects the state left
		// by this event.
		if (GUIUtility.hotControl == id) {
			ret |= SLIDER_ACTIVE_BIT;
		}

		// Check for input
		if (interactive && Event.current.isMouse && GUIUtility.hotControl == id) {
			// While grabbed, every mouse event maps the cursor's x across the drag area to 0..1.
			// Example: a quarter of the way across with min 0 and max 200 gives 50.
			float xClamped = Mathf.Clamp01((GameCursor.position.x - rect.x - SliderPsd.drag_area_x) / SliderPsd.drag_area_width);
			value = xClamped * (max - min) + min;
			GUI.changed = true;
			Event.current.Use();
			ret |= SLIDER_CHANGED_BIT;
		}

		// Returns 0 when nothing happened.
		return ret;
	}

	/// <summary>
	/// Toggles checkedValue by mouse press or gamepad confirm and returns whether it flipped this
	/// event. With reversed, the check mark shows when the value is false.
	/// </summary>
	public static bool checkbox(Rect location, ref bool checkedValue, bool reversed = false, string text = "", ButtonType checkboxType = ButtonType.Normal) {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		// The box art rect offset by location is the hit area and the focus key; the caption is
		// not clickable.
		Rect button = new Rect(location.min + CheckboxPsd.normal_rect.min, CheckboxPsd.normal_rect.size);
		bool changed = false;
		bool forceToggle = false;

		if (eventType == EventType.Repaint) {
			if (interactive) {
				interactiveRectsDebug[interactiveRectCount] = "Checkbox: " + text;
				interactiveRects[interactiveRectCount++] = button;
			}
			bool isHovered = button.Contains(GameCursor.position);

			//Audio hack
			UIElementInfo clean = (UIElementInfo)GUIUtility.GetStateObject(typeof(UIElementInfo), id);
			if (!clean.wasHovered && isHovered) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered = isHovered;

			bool isDisabled = checkboxType == ButtonType.Disabled || checkboxType == ButtonType.DisabledClicksEnabled;
			if ((interactive && GUIUtility.hotControl == 0) && isHovered) {
				if (isDisabled) {
					CheckboxPsd.draw_hoverDisabled(location.min.x, location.min.y);
				} else {
					CheckboxPsd.draw_hover(location.min.x, location.min.y);
				}
			} else {
				if (isDisabled) {
					CheckboxPsd.draw_normalDisabled(location.min.x, location.min.y);
				} else {
					CheckboxPsd.draw_normal(location.min.x, location.min.y);
				}
			}

			// Equivalent to checkedValue != reversed.
			if ((!reversed && checkedValue) || (reversed && !checkedValue)) {
				CheckboxPsd.draw_checkedIcon(location.min.x, location.min.y);
			}

			if (text != "") {
				int fontSize = SeumUI.FontSizeStandard;
				// Japanese captions longer than 5 characters drop to 80% before label applies its
				// own language factor.
				if (text.Length > 5 && GameSettings.isJapaneseLanguage()) {
					fontSize = (int)(fontSize * 0.8f);
				}
				SeumUI.label(UnityUtils.moveRect(CheckboxPsd.text_area_rect, location.x, location.y), text, fontSize, TextAnchor.MiddleRight, ColorStandard);
			}

			// A gamepad confirm toggles during Repaint, since the signal is only examined there.
			if (button == focusedRect && Game.isGamepad()) {
				CheckboxPsd.draw_focused(location.min.x, location.min.y, (Mathf.Sin(Time.time * 4.0f) * 0.5f + 0.5f) * 0.5f + 0.5f);
				forceToggle = pressSignal;
			}
		} else if (interactive && eventType == EventType.MouseDown) {
			// DisabledClicksEnabled still toggles; only Disabled blocks the press.
			forceToggle = checkboxType != ButtonType.Disabled && button.Contains(GameCursor.position);

			if (forceToggle) {
				Event.current.Use();
			}
		}

		// Shared by both paths, so sound, GUI.changed and the flip happen once whichever input
		// caused them.
		if (forceToggle) {
			checkedValue = !checkedValue;

			changed = true;

			AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks);

			GUI.changed = true;
		}

		return changed;
	}

	/// <summary>
	/// Same behavior as checkbox, using PropertyPsd's check art and hit rect and a left-aligned
	/// property-size caption.
	/// </summary>
	public static bool propertyCheckbox(Rect location, ref bool checkedValue, bool reversed = false, string text = "", ButtonType checkboxType = ButtonType.Normal) {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		Rect button = new Rect(location.min + PropertyPsd.check_normal_rect.min, PropertyPsd.check_normal_rect.size);
		bool changed = false;
		bool forceToggle = false;

		if (eventType == EventType.Repaint) {
			if (interactive) {
				interactiveRectsDebug[interactiveRectCount] = "Checkbox: " + text;
				interactiveRects[interactiveRectCount++] = button;
			}
			bool isHovered = button.Contains(GameCursor.position);

			//Audio hack
			UIElementInfo clean = (UIElementInfo)GUIUtility.GetStateObject(typeof(UIElementInfo), id);
			if (!clean.wasHovered && isHovered) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered = isHovered;

			bool isDisabled = checkboxType == ButtonType.Disabled || checkboxType == ButtonType.DisabledClicksEnabled;
			if ((interactive && GUIUtility.hotControl == 0) && isHovered) {
				if (isDisabled) {
					PropertyPsd.draw_check_hoverDisabled(location.min.x, location.min.y);
				} else {
					PropertyPsd.draw_check_hover(location.min.x, location.min.y);
				}
			} else {
				if (isDisabled) {
					PropertyPsd.draw_check_normalDisabled(location.min.x, location.min.y);
				} else {
					PropertyPsd.draw_check_normal(location.min.x, location.min.y);
				}
			}

			if ((!reversed && checkedValue) || (reversed && !checkedValue)) {
				PropertyPsd.draw_check_checkedIcon(location.min.x, location.min.y);
			}

			if (text != "") {
				SeumUI.label(UnityUtils.moveRect(PropertyPsd.text_area_rect, location.x, location.y), text, FontSizeProperty, TextAnchor.MiddleLeft, ColorStandard);
			}

			if (button == focusedRect && Game.isGamepad()) {
				PropertyPsd.draw_check_focused(location.min.x, location.min.y, (Mathf.Sin(Time.time * 4.0f) * 0.5f + 0.5f) * 0.5f + 0.5f);
				forceToggle = pressSignal;
			}
		} else if (interactive && eventType == EventType.MouseDown) {
			forceToggle = checkboxType != ButtonType.Disabled && button.Contains(GameCursor.position);

			if (forceToggle) {
				Event.current.Use();
			}
		}

		if (forceToggle) {
			checkedValue = !checkedValue;

			changed = true;

			AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks);

			GUI.changed = true;
		}

		return changed;
	}

	/// <summary>
	/// Steps selected through elements with prev/next arrows or gamepad left/right and returns true
	/// when it moved. Entries equal to skip are passed over, so at least one element must differ
	/// from skip or the stepping loops never end.
	/// </summary>
	public static bool list(Rect location, ref int selected, string[] elements, string description = "", bool circular = false, ButtonType listType = ButtonType.Normal, int fontSize = 24, string skip = "") {
		// Language shrink for the selected-element text; label applies its own factor on top.
		if (GameSettings.isRussianLanguage()) {
			fontSize = (int)(fontSize * 0.85f);
		}

		if (GameSettings.isJapaneseLanguage()) {
			fontSize = (int)(fontSize * 0.95f);
		}

		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);

		Rect prevButton = new Rect(location.min + ListPsd.prevNormal_rect.min, ListPsd.prevNormal_rect.size);
		Rect nextButton = new Rect(location.min + ListPsd.nextNormal_rect.min, ListPsd.nextNormal_rect.size);
		int elementsLength = elements.Length;
		// Without circular, the arrows stop at the ends: prev is blocked at 0 and next at the last
		// index. With circular, both always work and wrap around below.
		bool canMoveLeft = circular || selected > 0;
		bool canMoveRight = circular || selected < elementsLength - 1;
		bool changed = false;
		bool prevPressed = false;
		bool nextPressed = false;

		if (eventType == EventType.Repaint) {
			if (interactive) {
				interactiveRectsDebug[interactiveRectCount] = "list: " + description;
				// The whole row is the focus target, since gamepad left/right act on the list
				// rather than on one arrow.
				interactiveRects[interactiveRectCount++] = location;
			}
			ListPsd.draw_background(location.min.x, location.min.y);

			//Buttons and audio hack
			UIElementInfo clean = (UIElementInfo)GUIUtility.GetStateObject(typeof(UIElementInfo), id);
			// One UIElementInfo stores both arrows' hover memory: wasHovered for prev and
			// wasHovered2 for next.
			bool isDisabled = listType == ButtonType.Disabled || listType == ButtonType.DisabledClicksEnabled;
			bool isPrevHovered = prevButton.Contains(GameCursor.position);
			if (!clean.wasHovered && isPrevHovered) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered = isPrevHovered;
			if ((interactive && GUIUtility.hotControl == 0) && isPrevHovered) {
				if (!canMoveLeft || isDisabled) {
					ListPsd.draw_prevHoverDisabled(location.min.x, location.min.y);
				} else {
					ListPsd.draw_prevHover(location.min.x, location.min.y);
				}
			} else {
				if (!canMoveLeft || isDisabled) {
					ListPsd.draw_prevNormalDisabled(location.min.x, location.min.y);
				} else {
					ListPsd.draw_prevNormal(location.min.x, location.min.y);
				}
			}

			bool isNextHovered = nextButton.Contains(GameCursor.position);
			if (!clean.wasHovered2 && isNextHovered) {
				AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);
			}
			clean.wasHovered2 = isNextHovered;
			if ((interactive && GUIUtility.hotControl == 0) && isNextHovered) {
				if (!canMoveRight || isDisabled) {
					ListPsd.draw_nextHoverDisabled(location.min.x, location.min.y);
				} else {
					ListPsd.draw_nextHover(location.min.x, location.min.y);
				}
			} else {
				if (!canMoveRight || isDisabled) {
					ListPsd.draw_nextNormalDisabled(location.min.x, location.min.y);
				} else {
					ListPsd.draw_nextNormal(location.min.x, location.min.y);
				}
			}

			//Texts
			if (description != "") {
				SeumUI.label(UnityUtils.moveRect(ListPsd.description_area_rect, location.x, location.y), description, FontSizeStandard, TextAnchor.MiddleRight, ColorStandard);
			}

			// An out-of-range selected draws no element text instead of throwing.
			if (selected >= 0 && selected < elementsLength) {
				string selectedName = elements[selected];
				// Names longer than 15 characters are drawn at 80% of the already adjusted size.
				SeumUI.label(new Rect(location.min + ListPsd.display_area_rect.min, ListPsd.display_area_rect.size), selectedName, selectedName.Length > 15 ? (int)(fontSize * 0.8f) : fontSize, TextAnchor.MiddleCenter, ColorStandard);
			}

			// Gamepad left/right become prev/next here; unlike the mouse path below, they are not
			// filtered by canMoveLeft/canMoveRight.
			if (location == focusedRect && Game.isGamepad()) {
				ListPsd.draw_focused(location.min.x, location.min.y, (Mathf.Sin(Time.time * 4.0f) * 0.5f + 0.5f) * 0.5f + 0.5f);
				prevPressed = leftSignal;
				nextPressed = rightSignal;
			}
		} else if (interactive && eventType == EventType.MouseDown && listType != ButtonType.Disabled) {
			// A mouse press hits at most one arrow, and only when moving in that direction is
			// allowed.
			prevPressed = canMoveLeft && prevButton.Contains(GameCursor.position);
			nextPressed = canMoveRight && nextButton.Contains(GameCursor.position);

			if (prevPressed || nextPressed) {
				Event.current.Use();
			}
		}

		//Input
		if (prevPressed) {
			// Decrements before checking and wraps below 0 to the last index. Example with 3
			// elements: selected 0 becomes 2, then 1 if element 2 equals skip.
			do {
				--selected;
				if (selected < 0) {
					selected = elementsLength - 1;
				}
			} while (elements[selected] == skip);

			changed = true;

			AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks);

			GUI.changed = true;
		}

		// Mirrors the prev loop: 2 + 1 wraps to 0, then continues while the entry equals skip.
		if (nextPressed) {
			do {
				++selected;
				if (selected == elementsLength) {
					selected = 0;
				}
			} while (elements[selected] == skip);

			changed = true;

			AudioManager.playRandom2DSound(AudioManager.soundsUI.buttonClicks);

			GUI.changed = true;
		}

		return changed;
	}

	/// <summary>
	/// Cycles through count crosshair styles on click and previews the current one over a
	/// background; it is not registered for gamepad focus.
	/// </summary>
	public static bool crosshair(Rect location, ref int selected, int count, string description = "", bool circular = false, ButtonType listType = ButtonType.Normal) {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);

		Rect background = new Rect(location.min + CrosshairSelectorPsd.crosshairBackground_rect.min, CrosshairSelectorPsd.crosshairBackground_rect.size);
		bool changed = false;

		if (eventType == EventType.Repaint) {
			//Texts
			if (description != "") {
				SeumUI.label(UnityUtils.moveRect(CrosshairSelectorPsd.description_area_rect, location.x, location.y), description, FontSizeStandard, TextAnchor.MiddleRight, ColorStandard);
			}

			// The preview is drawn only for a selected index within 0..count-1.
			if (selected >= 0 && selected < count) {
				CrosshairSelectorPsd.draw_crosshairBackground(location.min.x, location.min.y);

				Rect rect = CrosshairSelectorPsd.crosshairBackground_rect;
				// Passes the background's center minus half of 1920 by 1080, giving coordinates
				// relative to the center of the layout canvas.
				Crosshair.draw(rect.x + rect.width / 2.0f + location.min.x - 1920 / 2.0f, rect.y + rect.height / 2.0f + location.min.y - 1080.0f / 2.0f);
			}
		} else if (interactive && eventType == EventType.MouseDown && listType != ButtonType.Disabled && background.Contains(GameCursor.position)) {
			// Each click advances by one and wraps to 0 after count - 1. This path plays the hover
			// sound and returns true, but does not consume the event.
			selected = (selected + 1) % count;

			AudioManager.play2DSound(AudioManager.soundsUI.buttonHover);

			changed = true;
		}

		return changed;
	}

	/// <summary>
	/// The text field is built on every event because GUI.TextField handles its own input. The
	/// caller's text is returned unchanged unless interactive and editable, so edits in a locked
	/// field are discarded.
	/// </summary>
	public static string propertyTextField(Rect location, string text, string description = "", bool editable = true, bool small = false, string name = "") {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		if (eventType == EventType.Repaint) {
			PropertyPsd.draw_textField(location.min.x, location.min.y);

			if (description != "") {
				SeumUI.label(UnityUtils.moveRect(PropertyPsd.text_area_rect, location.x, location.y), description, FontSizeProperty, TextAnchor.MiddleLeft, ColorStandard);
			}
		}

		// Naming the next control lets callers target this field with GUI.FocusControl; it must
		// come right before GUI.TextField.
		if (name != "") {
			GUI.SetNextControlName(name);
		}

		// A fresh left-aligned style in the standard color is built on each call, so the field has
		// no background of its own and sits on the Psd art.
		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleLeft;
		style.fontSize = FontSizeProperty;
		GUIStyleState styleState = new GUIStyleState();
		styleState.textColor = UnityUtils.HexToColor(ColorStandard);
		style.normal = styleState;

		// The edit rect is PropertyPsd's field rect offset by location and shrunk horizontally by
		// expandRect with -8.
		string res = GUI.TextField(UnityUtils.expandRect(UnityUtils.moveRect(PropertyPsd.textField_rect, location.x, location.y), -8f, 0f), text, style);

		// The field stays focusable and shows typing for one pass even when locked; returning text
		// discards that input.
		if (interactive && editable) {
			return res;
		}
		return text;
	}

	/// <summary>
	/// Same caption placement, size and color as the other property rows, but with no control
	/// beside it.
	/// </summary>
	public static void propertyLabel(Rect location, string text) {
		SeumUI.label(UnityUtils.moveRect(PropertyPsd.text_area_rect, location.x, location.y), text, SeumUI.FontSizeProperty, TextAnchor.MiddleLeft, ColorStandard);
	}

	/// <summary>
	/// Shared by textField and textFieldSmall. small picks the TextFieldSmallPsd art and rects, and
	/// the same return rule applies: edits count only when interactive and editable.
	/// </summary>
	static string textFieldInternal(Rect location, string text, string description = "", bool editable = true, bool small = false, string name = "") {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		if (eventType == EventType.Repaint) {
			if (small) {
				TextFieldSmallPsd.draw_textField(location.min.x, location.min.y);

				if (description != "") {
					SeumUI.label(UnityUtils.moveRect(TextFieldSmallPsd.text_area_rect, location.x, location.y), description, FontSizeStandard, TextAnchor.MiddleRight, ColorStandard);
				}
			} else {
				TextFieldPsd.draw_textField(location.min.x, location.min.y);

				if (description != "") {
					SeumUI.label(UnityUtils.moveRect(TextFieldPsd.text_area_rect, location.x, location.y), description, FontSizeStandard, TextAnchor.MiddleRight, ColorStandard);
				}
			}
		}

		if (name != "") {
			GUI.SetNextControlName(name);
		}

		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleLeft;
		style.fontSize = FontSizeStandard;
		GUIStyleState styleState = new GUIStyleState();
		styleState.textColor = UnityUtils.HexToColor(ColorStandard);
		style.normal = styleState;

		string res;

		// Both sizes use the Psd field rect shrunk horizontally with -16, then offset by location.
		if (small) {
			res = GUI.TextField(UnityUtils.moveRect(UnityUtils.expandRect(TextFieldSmallPsd.textField_rect, -16f, 0f), location.x, location.y), text, style);
		} else {
			res = GUI.TextField(UnityUtils.moveRect(UnityUtils.expandRect(TextFieldPsd.textField_rect, -16f, 0f), location.x, location.y), text, style);
		}

		if (interactive && editable) {
			return res;
		}
		return text;
	}

	/// <summary>
	/// Small variant of textField.
	/// </summary>
	public static string textFieldSmall(Rect location, string text, string description = "", bool editable = true, string name = "") {
		return textFieldInternal(location, text, description, editable, true, name);
	}

	/// <summary>
	/// Full-size variant of textFieldSmall.
	/// </summary>
	public static string textField(Rect location, string text, string description = "", bool editable = true, string name = "") {
		return textFieldInternal(location, text, description, editable, false, name);
	}

	/// <summary>
	/// Multi-line counterpart of textField. It uses the shared word-wrapping textAreaStyle, so init
	/// must have run, and returns the caller's text when not interactive or not editable.
	/// </summary>
	public static string textArea(Rect location, string text, string description = "", bool editable = true, string name = "") {
		int id = GUIUtility.GetControlID(FocusType.Passive);

		EventType eventType = Event.current.GetTypeForControl(id);
		if (eventType == EventType.Repaint) {
			TextAreaPsd.draw_textField(location.min.x, location.min.y);

			if (description != "") {
				SeumUI.label(UnityUtils.moveRect(TextAreaPsd.text_area_rect, location.x, location.y), description, FontSizeStandard, TextAnchor.MiddleLeft, ColorStandard);
			}
		}

		if (name != "") {
			GUI.SetNextControlName(name);
		}

		// expandRect with -12 on both axes is applied after offsetting the Psd rect by location.
		string res = GUI.TextArea(UnityUtils.expandRect(UnityUtils.moveRect(TextAreaPsd.textField_rect, location.x, location.y), -12f, -12f), text, SeumUI.textAreaStyle);

		if (interactive && editable) {
			return res;
		}
		return text;
	}

	/// <summary>
	/// One shared builder with a maximum capacity of 2048. The markup plus text and suffix must
	/// fit, or Append throws ArgumentOutOfRangeException.
	/// </summary>
	private static StringBuilder labelBuffer = new StringBuilder(2048, 2048);
	/// <summary>
	/// Draws rich-text markup only on Repaint; other event types do nothing. With an outline color,
	/// four copies shifted 2 pixels left, right, up and down are drawn first, and the main text
	/// goes on top.
	/// </summary>
	public static void label(Rect rect, string text, int size = 24, TextAnchor alignment = TextAnchor.MiddleCenter, string color = "#debd95", string outlineColor = "", bool bold = false, string suffix = "") {
		// Every label shrinks in Russian and Japanese, including those whose size was already
		// reduced by the calling control.
		if (GameSettings.isRussianLanguage()) {
			size = (int)(size * 0.75f);
		}

		if (GameSettings.isJapaneseLanguage()) {
			size = (int)(size * 0.9f);
		}

		// Label draws nothing outside Repaint, so it may be called on any event.
		if (Event.current.type == EventType.Repaint) {
			// Writes the shared skin's label alignment, which stays set for any later GUI.Label
			// that does not set its own.
			GUI.skin.label.alignment = alignment;

			// The size and color come from <size> and <color> tags, not from a style; the suffix
			// is appended after the closing tags, so it is not colored or sized by them.
			if (outlineColor != "") {
				labelBuffer.Length = 0;

				if (bold) labelBuffer.Append("<b>");
				labelBuffer.Append("<color=");
				labelBuffer.Append(outlineColor);
				labelBuffer.Append("><size=");
				labelBuffer.Append(size);
				labelBuffer.Append(">");
				labelBuffer.Append(text);
				labelBuffer.Append("</size></color>");
				if (bold) labelBuffer.Append("</b>");
				labelBuffer.Append(suffix);
				string outlineText = labelBuffer.ToString();

				// Each shift is undone right away, so the rect is back at its original position
				// before the main draw below.
				rect.x += 2;
				GUI.Label(rect, outlineText);
				rect.x -= 2;

				rect.x -= 2;
				GUI.Label(rect, outlineText);
				rect.x += 2;

				rect.y += 2;
				GUI.Label(rect, outlineText);
				rect.y -= 2;

				rect.y -= 2;
				GUI.Label(rect, outlineText);
				rect.y += 2;
			}

			// The builder is reset before reuse because the outline pass may have filled it.
			labelBuffer.Length = 0;

			if (bold) labelBuffer.Append("<b>");
			labelBuffer.Append("<color=");
			labelBuffer.Append(color);
			labelBuffer.Append("><size=");
			labelBuffer.Append(size);
			labelBuffer.Append(">");
			labelBuffer.Append(text);
			labelBuffer.Append("</size></color>");
			if (bold) labelBuffer.Append("</b>");
			labelBuffer.Append(suffix);
			GUI.Label(rect, labelBuffer.ToString());
		}
	}

	/// <summary>
	/// Returns true and consumes the event when a left press lands inside region while interactive.
	/// With scrollViewHackMouseDown set, any event with the cursor inside counts.
	/// </summary>
	public static bool area(Rect region) {
		EventType eventType = Event.current.type;
		bool clicked = false;
		if (interactive) {
			// The flag bypasses both the event-type and button checks.
			if (eventType == EventType.MouseDown || SeumUI.scrollViewHackMouseDown) {
				if (Event.current.button == 0 || SeumUI.scrollViewHackMouseDown) {
					if (region.Contains(GameCursor.position)) {
						clicked = true;
						GUI.changed = true;
						Event.current.Use();
					}
				}
			}
		}

		return clicked;
	}

	/// <summary>
	/// Shared overlay tints for quad and fullscreenQuad callers; the alpha values 0.75 and 0.95
	/// control how much shows through.
	/// </summary>
	public static Color transparentBlack = new Color(0, 0, 0, 0.75f);
	public static Color transparentBlackDarker = new Color(0, 0, 0, 0.95f);
	/// <summary>
	/// Tints a plain GUI.Box with color via GUI.color, then restores the previous tint so later
	/// drawing is unaffected.
	/// </summary>
	public static void quad(Rect position, Color color) {
		Color c = GUI.color;
		GUI.color = color;
		GUI.Box(position, "");
		GUI.color = c;
	}

	/// <summary>
	/// Under the stretch matrix, the 1920 by 1080 rect covers the whole screen at any aspect ratio;
	/// the caller's matrix and cursor are restored afterwards.
	/// </summary>
	public static void fullscreenQuad(Color color) {
		stashAndReplaceMatrix(stretch);
		quad(new Rect(0, 0, 1920f, 1080f), color);
		unstashMatrix();
	}

	/// <summary>
	/// Id of the float field currently being edited, or -1. Only one float field can hold an edit
	/// session at a time.
	/// </summary>
	static int activeFloatField = -1;
	/// <summary>
	/// The value the edit session last agreed with, used to notice when the caller changed value
	/// from outside while the field is focused.
	/// </summary>
	static float activeFloatFieldLastValue = 0;
	/// <summary>
	/// Text typed into the active field, kept across passes so input that does not parse, such as
	/// "-", survives until focus leaves.
	/// </summary>
	static string activeFloatFieldString = "";
	/// <summary>
	/// Edits a float through a text field and returns the current value. Text that parses updates
	/// the value right away, while unparseable text is kept in activeFloatFieldString and converted
	/// with StringExt.ForceParse only when focus leaves.
	/// </summary>
	public static float textFieldFloat(Rect location, float value) {
		// The + 1 makes id comparable with GUIUtility.keyboardControl, which holds the id of the
		// focused text field drawn below.
		int id = GUIUtility.GetControlID("FloatField".GetHashCode(), FocusType.Keyboard) + 1;

		// A zero here means GetControlID returned -1, so the field is skipped and value returned
		// unchanged.
		if (id == 0) {
			return value;
		}

		// True when this field owns the edit session, even if it has just lost keyboard focus this
		// pass.
		bool isNotForceDeselected = activeFloatField == id;
		bool isSelected = id == GUIUtility.keyboardControl;

		// An outside change to value during editing replaces the typed text with the new value's
		// string.
		if (isSelected && isNotForceDeselected && activeFloatFieldLastValue != value) {
			activeFloatFieldLastValue = value;
			activeFloatFieldString = value.ToString();
		}

		if (Event.current.GetTypeForControl(id) == EventType.Repaint) {
			TextFieldPsd.draw_textField(location.min.x, location.min.y);
		}

		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleLeft;
		style.fontSize = FontSizeStandard;
		GUIStyleState styleState = new GUIStyleState();
		styleState.textColor = UnityUtils.HexToColor(ColorStandard);
		style.normal = styleState;

		// The session owner shows the text being typed; every other field shows the live value.
		string text = isNotForceDeselected ? activeFloatFieldString : value.ToString();
		string newText = GUI.TextField(UnityUtils.moveRect(UnityUtils.expandRect(TextFieldPsd.textField_rect, -16F, 0F), location.x, location.y), text, style);

		// Stores the latest keystrokes before parsing, so text that fails to parse still shows on
		// the next pass.
		if (isNotForceDeselected) {
			activeFloatFieldString = newText;
		}

		// Parsing is attempted only when the text differs from value's own string. On failure
		// value stays as it was and canParse records the failure for the focus-loss handling
		// below.
		bool canParse = true;
		if (newText != value.ToString()) {
			float newFloatValue;
			canParse = float.TryParse(newText, out newFloatValue);
			if (canParse) {
				value = activeFloatFieldLastValue = newFloatValue;
			}
		}

		// On gaining focus, this field takes over the session. The single static state means
		// another field's session is dropped.
		if (isSelected && !isNotForceDeselected) {
			activeFloatField = id;
			activeFloatFieldString = newText;
			activeFloatFieldLastValue = value;
		} else if (!isSelected && isNotForceDeselected) {
			activeFloatField = -1;
			if (!canParse) {
				value = StringExt.ForceParse(newText);
			}
		}

		return value;
	}
}
