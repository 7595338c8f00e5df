using UnityEngine;

// Token: 0x02000283 RID: 643
public class QuitDialogPsd
{
	// Token: 0x06000143 RID: 323 RVA: 0x001F6E18 File Offset: 0x001F5018
	public static void init()
	{
		// Loading runs once per process; any call after the first returns here without touching
		// the textures.
		if (QuitDialogPsd.inited)
		{
			return;
		}
		// The flag is set before the loads, so a second call never reloads the textures, even if a
		// load returned null.
		QuitDialogPsd.inited = true;
		// Paths are relative to a Resources folder. The draw methods read these fields on every
		// call, so init must run before the first draw.
		QuitDialogPsd.box = Resources.Load<Texture>("QuitDialogPsd/box");
		QuitDialogPsd.no = Resources.Load<Texture>("QuitDialogPsd/no");
		QuitDialogPsd.yes = Resources.Load<Texture>("QuitDialogPsd/yes");
	}

	// Token: 0x04000357 RID: 855
	private static bool inited = false;

	// Token: 0x04000358 RID: 856
	public static float box_x = 487f;

	// Token: 0x04000359 RID: 857
	public static float box_y = 248f;

	// Token: 0x0400035A RID: 858
	public static float box_width = 946f;

	// Token: 0x0400035B RID: 859
	public static float box_height = 584f;

	// Token: 0x0400035C RID: 860
	public static string box_value = "";

	// Token: 0x0400035D RID: 861
	public static Rect box_rect = new Rect(QuitDialogPsd.box_x, QuitDialogPsd.box_y, QuitDialogPsd.box_width, QuitDialogPsd.box_height);

	// Token: 0x0400035E RID: 862
	public static Texture box;

	// Token: 0x0400035F RID: 863
	public static float no_x = 634f;

	// Token: 0x04000360 RID: 864
	public static float no_y = 615f;

	// Token: 0x04000361 RID: 865
	public static float no_width = 284f;

	// Token: 0x04000362 RID: 866
	public static float no_height = 141f;

	// Token: 0x04000363 RID: 867
	public static string no_value = "";

	// Token: 0x04000364 RID: 868
	public static Rect no_rect = new Rect(QuitDialogPsd.no_x, QuitDialogPsd.no_y, QuitDialogPsd.no_width, QuitDialogPsd.no_height);

	// Token: 0x04000365 RID: 869
	public static Texture no;

	// Token: 0x04000366 RID: 870
	public static float yes_x = 1000f;

	// Token: 0x04000367 RID: 871
	public static float yes_y = 615f;

	// Token: 0x04000368 RID: 872
	public static float yes_width = 284f;

	// Token: 0x04000369 RID: 873
	public static float yes_height = 141f;

	// Token: 0x0400036A RID: 874
	public static string yes_value = "";

	// Token: 0x0400036B RID: 875
	public static Rect yes_rect = new Rect(QuitDialogPsd.yes_x, QuitDialogPsd.yes_y, QuitDialogPsd.yes_width, QuitDialogPsd.yes_height);

	// Token: 0x0400036C RID: 876
	public static Texture yes;

	// Token: 0x0400036D RID: 877
	public static float title_area_x = 591f;

	// Token: 0x0400036E RID: 878
	public static float title_area_y = 334f;

	// Token: 0x0400036F RID: 879
	public static float title_area_width = 735f;

	// Token: 0x04000370 RID: 880
	public static float title_area_height = 281f;

	// Token: 0x04000371 RID: 881
	public static string title_area_value = "";

	// Token: 0x04000372 RID: 882
	public static Rect title_area_rect = new Rect(QuitDialogPsd.title_area_x, QuitDialogPsd.title_area_y, QuitDialogPsd.title_area_width, QuitDialogPsd.title_area_height);

	// Token: 0x06000144 RID: 324 RVA: 0x001F6E68 File Offset: 0x001F5068
	public static void draw_box(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Position comes from box_x and box_y at draw time, not from box_rect. box_rect is built
		// once, when the class is first used, and does not follow later changes to the
		// coordinates.
		GUI.DrawTexture(new Rect(QuitDialogPsd.box_x + offsetX, QuitDialogPsd.box_y + offsetY, QuitDialogPsd.box_width, QuitDialogPsd.box_height), QuitDialogPsd.box);
		// Restoring the caller's color keeps this tint from spreading to later GUI calls in the
		// same pass.
		GUI.color = color;
	}

	// Token: 0x06000145 RID: 325 RVA: 0x001F6EBC File Offset: 0x001F50BC
	public static void draw_no(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The offset moves the element without resizing it: draw_no(10, -5) draws at (644, 610),
		// still 284 by 141.
		GUI.DrawTexture(new Rect(QuitDialogPsd.no_x + offsetX, QuitDialogPsd.no_y + offsetY, QuitDialogPsd.no_width, QuitDialogPsd.no_height), QuitDialogPsd.no);
		GUI.color = color;
	}

	// Token: 0x06000146 RID: 326 RVA: 0x001F6F10 File Offset: 0x001F5110
	public static void draw_yes(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// GUI.color multiplies the texture, so r, g and b at 1 leave it unchanged and alpha 0.5
		// draws it half transparent.
		GUI.DrawTexture(new Rect(QuitDialogPsd.yes_x + offsetX, QuitDialogPsd.yes_y + offsetY, QuitDialogPsd.yes_width, QuitDialogPsd.yes_height), QuitDialogPsd.yes);
		GUI.color = color;
	}

	// Token: 0x06000147 RID: 327 RVA: 0x001F6F64 File Offset: 0x001F5164
	public static void draw_title_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// This area has no texture of its own, so it is drawn as an empty GUI.Box with the current
		// tint.
		GUI.Box(new Rect(QuitDialogPsd.title_area_x + offsetX, QuitDialogPsd.title_area_y + offsetY, QuitDialogPsd.title_area_width, QuitDialogPsd.title_area_height), "");
		GUI.color = color;
	}

	// Token: 0x06000148 RID: 328 RVA: 0x001F6FBD File Offset: 0x001F51BD
	public static void draw_document()
	{
		// Later calls paint over earlier ones, so the box goes first and the buttons and title
		// area sit on top of it.
		QuitDialogPsd.draw_box(0f, 0f, 1f, 1f, 1f, 1f);
		QuitDialogPsd.draw_no(0f, 0f, 1f, 1f, 1f, 1f);
		QuitDialogPsd.draw_yes(0f, 0f, 1f, 1f, 1f, 1f);
		QuitDialogPsd.draw_title_area(0f, 0f, 1f, 1f, 1f, 1f);
	}
}
