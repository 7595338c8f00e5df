/*
 * Holds one fixed screen layout, sized by its 1920 by 1080 background, as static positions and
 * sizes. init loads three images once, and each element can be drawn with an offset and a tint
 * during IMGUI calls. The three areas have no image and are drawn as empty GUI boxes.
 * button_buttonBack combines drawing with a left-click test, and draw_document paints all elements
 * from back to front. Callers must run init before drawing, and the draw calls belong inside
 * OnGUI.
 */
using UnityEngine;

public class PitOfInfamyPsd{
	/// <summary>
	/// Set by the first init call, so later calls return at once and the textures load only once.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Positions are pixels from the top-left corner. The draw methods read the separate x, y,
	/// width and height floats, while the _rect field keeps its own copy of those numbers, so
	/// editing one leaves the other unchanged.
	/// </summary>
	public static float background_x = 0.000000f;
	public static float background_y = 0.000000f;
	public static float background_width = 1920.000000f;
	public static float background_height = 1080.000000f;
	public static string background_value = "";
	public static Rect background_rect = new Rect(0.000000f, 0.000000f, 1920.000000f, 1080.000000f);

	/// <summary>
	/// The three areas share a 520 by 699 size. The middle one starts at y 189, which is 39 pixels
	/// above the outer two at 228.
	/// </summary>
	public static float individual_area_x = 115.000000f;
	public static float individual_area_y = 228.000000f;
	public static float individual_area_width = 520.000000f;
	public static float individual_area_height = 699.000000f;
	public static string individual_area_value = "";
	public static Rect individual_area_rect = new Rect(115.000000f, 228.000000f, 520.000000f, 699.000000f);

	public static float speedrun_area_x = 687.000000f;
	public static float speedrun_area_y = 189.000000f;
	public static float speedrun_area_width = 520.000000f;
	public static float speedrun_area_height = 699.000000f;
	public static string speedrun_area_value = "";
	public static Rect speedrun_area_rect = new Rect(687.000000f, 189.000000f, 520.000000f, 699.000000f);

	public static float endless_area_x = 1249.000000f;
	public static float endless_area_y = 228.000000f;
	public static float endless_area_width = 520.000000f;
	public static float endless_area_height = 699.000000f;
	public static string endless_area_value = "";
	public static Rect endless_area_rect = new Rect(1249.000000f, 228.000000f, 520.000000f, 699.000000f);

	/// <summary>
	/// button_buttonBack tests clicks against buttonBack_rect but draws from these floats, so
	/// moving the button means changing both.
	/// </summary>
	public static float buttonBack_x = 815.000000f;
	public static float buttonBack_y = 908.000000f;
	public static float buttonBack_width = 284.000000f;
	public static float buttonBack_height = 141.000000f;
	public static string buttonBack_value = "";
	public static Rect buttonBack_rect = new Rect(815.000000f, 908.000000f, 284.000000f, 141.000000f);

	public static float seasonSelector_x = 476.000000f;
	public static float seasonSelector_y = 35.000000f;
	public static float seasonSelector_width = 761.000000f;
	public static float seasonSelector_height = 106.000000f;
	public static string seasonSelector_value = "";
	public static Rect seasonSelector_rect = new Rect(476.000000f, 35.000000f, 761.000000f, 106.000000f);

	public static Texture background;
	public static Texture buttonBack;
	public static Texture seasonSelector;
	public static void init(){
		if(inited) return;
		inited = true;
		background = Resources.Load<Texture>("PitOfInfamyPsd/background");
		buttonBack = Resources.Load<Texture>("PitOfInfamyPsd/buttonBack");
		seasonSelector = Resources.Load<Texture>("PitOfInfamyPsd/seasonSelector");
	}
	/// <summary>
	/// Saves GUI.color, applies the given tint, draws at the layout position shifted by the offset,
	/// then restores the color so later controls are not tinted. An offset moves an element but
	/// never resizes it: offsetX 10 puts the background at x 10, still 1920 wide.
	/// </summary>
	public static void draw_background(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(background_x+offsetX, background_y+offsetY, background_width, background_height), background);
		GUI.color = c;
	}
	/// <summary>
	/// Draws an unlabeled GUI.Box over the area's rectangle, with the same tint-and-restore steps.
	/// </summary>
	public static void draw_individual_area(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(individual_area_x+offsetX, individual_area_y+offsetY, individual_area_width, individual_area_height), "");
		GUI.color = c;
	}
	public static void draw_speedrun_area(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(speedrun_area_x+offsetX, speedrun_area_y+offsetY, speedrun_area_width, speedrun_area_height), "");
		GUI.color = c;
	}
	public static void draw_endless_area(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(endless_area_x+offsetX, endless_area_y+offsetY, endless_area_width, endless_area_height), "");
		GUI.color = c;
	}
	public static void draw_buttonBack(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonBack_x+offsetX, buttonBack_y+offsetY, buttonBack_width, buttonBack_height), buttonBack);
		GUI.color = c;
	}
	/// <summary>
	/// Returns true only during the MouseDown pass that hits the button. On every other event it
	/// returns false, including the Repaint pass that draws it.
	/// </summary>
	public static bool button_buttonBack(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		// Requesting an ID on every event keeps this control's ID aligned across passes.
		// GetTypeForControl reports the event as it applies to this control.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if(eventType == EventType.Repaint){
			draw_buttonBack(offsetX, offsetY, alpha, r, g, b);
		}else if(eventType == EventType.MouseDown){
			Rect rect = buttonBack_rect;
			rect.x += offsetX;rect.y += offsetY;
			// Only the left button counts, and the point tested is GameCursor.position inside
			// buttonBack_rect moved by the same offsets. With no offset, a click at (900, 950)
			// hits, because 815 <= 900 < 1099 and 908 <= 950 < 1049.
			if(Event.current.button == 0 && rect.Contains(GameCursor.position)){
				result = true;
				GUI.changed = true;
				// Using the event keeps controls handled later in this OnGUI pass from also
				// reacting to the click. GUI.changed lets enclosing change checks see it.
				Event.current.Use();
			}
		}
		return result;
	}
	public static void draw_seasonSelector(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(seasonSelector_x+offsetX, seasonSelector_y+offsetY, seasonSelector_width, seasonSelector_height), seasonSelector);
		GUI.color = c;
	}
	/// <summary>
	/// Draws at zero offset, full opacity and white tint. Later calls paint over earlier ones, so
	/// the background goes first and the season selector ends on top.
	/// </summary>
	public static void draw_document(){
		draw_background(0f,0f, 1f, 1f, 1f, 1f);
		draw_individual_area(0f,0f, 1f, 1f, 1f, 1f);
		draw_speedrun_area(0f,0f, 1f, 1f, 1f, 1f);
		draw_endless_area(0f,0f, 1f, 1f, 1f, 1f);
		draw_buttonBack(0f,0f, 1f, 1f, 1f, 1f);
		draw_seasonSelector(0f,0f, 1f, 1f, 1f, 1f);
	}
}
