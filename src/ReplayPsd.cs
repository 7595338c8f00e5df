using UnityEngine;

// Token: 0x020006D4 RID: 1748
public class ReplayPsd
{
	// Token: 0x06000F8A RID: 3978 RVA: 0x00385400 File Offset: 0x00383600
	public static void init()
	{
		// Loading runs once; every call after the first returns here.
		if (ReplayPsd.inited)
		{
			return;
		}
		// The flag is set before the loads, so a failed load is not retried by calling init again.
		ReplayPsd.inited = true;
		// All five textures must be loaded before any draw method that uses them. Each draw method
		// reads its field at call time.
		ReplayPsd.loadingBackground = Resources.Load<Texture>("ReplayPsd/loadingBackground");
		ReplayPsd.background = Resources.Load<Texture>("ReplayPsd/background");
		ReplayPsd.playerName = Resources.Load<Texture>("ReplayPsd/playerName");
		ReplayPsd.message = Resources.Load<Texture>("ReplayPsd/message");
		ReplayPsd.back = Resources.Load<Texture>("ReplayPsd/back");
	}

	// Token: 0x04001020 RID: 4128
	private static bool inited = false;

	// Token: 0x04001021 RID: 4129
	public static float loadingBackground_x = 0f;

	// Token: 0x04001022 RID: 4130
	public static float loadingBackground_y = 0f;

	// Token: 0x04001023 RID: 4131
	public static float loadingBackground_width = 1920f;

	// Token: 0x04001024 RID: 4132
	public static float loadingBackground_height = 1080f;

	// Token: 0x04001025 RID: 4133
	public static string loadingBackground_value = "";

	// Token: 0x04001026 RID: 4134
	public static Rect loadingBackground_rect = new Rect(ReplayPsd.loadingBackground_x, ReplayPsd.loadingBackground_y, ReplayPsd.loadingBackground_width, ReplayPsd.loadingBackground_height);

	// Token: 0x04001027 RID: 4135
	public static Texture loadingBackground;

	// Token: 0x04001028 RID: 4136
	public static float background_x = 0f;

	// Token: 0x04001029 RID: 4137
	public static float background_y = 948f;

	// Token: 0x0400102A RID: 4138
	public static float background_width = 1920f;

	// Token: 0x0400102B RID: 4139
	public static float background_height = 132f;

	// Token: 0x0400102C RID: 4140
	public static string background_value = "";

	// Token: 0x0400102D RID: 4141
	public static Rect background_rect = new Rect(ReplayPsd.background_x, ReplayPsd.background_y, ReplayPsd.background_width, ReplayPsd.background_height);

	// Token: 0x0400102E RID: 4142
	public static Texture background;

	// Token: 0x0400102F RID: 4143
	public static float playerName_x = 551f;

	// Token: 0x04001030 RID: 4144
	public static float playerName_y = 55f;

	// Token: 0x04001031 RID: 4145
	public static float playerName_width = 818f;

	// Token: 0x04001032 RID: 4146
	public static float playerName_height = 130f;

	// Token: 0x04001033 RID: 4147
	public static string playerName_value = "";

	// Token: 0x04001034 RID: 4148
	public static Rect playerName_rect = new Rect(ReplayPsd.playerName_x, ReplayPsd.playerName_y, ReplayPsd.playerName_width, ReplayPsd.playerName_height);

	// Token: 0x04001035 RID: 4149
	public static Texture playerName;

	// Token: 0x04001036 RID: 4150
	public static float message_x = 788f;

	// Token: 0x04001037 RID: 4151
	public static float message_y = 492f;

	// Token: 0x04001038 RID: 4152
	public static float message_width = 334f;

	// Token: 0x04001039 RID: 4153
	public static float message_height = 69f;

	// Token: 0x0400103A RID: 4154
	public static string message_value = "";

	// Token: 0x0400103B RID: 4155
	public static Rect message_rect = new Rect(ReplayPsd.message_x, ReplayPsd.message_y, ReplayPsd.message_width, ReplayPsd.message_height);

	// Token: 0x0400103C RID: 4156
	public static Texture message;

	// Token: 0x0400103D RID: 4157
	public static float playbackSpeed_area_x = 1272f;

	// Token: 0x0400103E RID: 4158
	public static float playbackSpeed_area_y = 971f;

	// Token: 0x0400103F RID: 4159
	public static float playbackSpeed_area_width = 605f;

	// Token: 0x04001040 RID: 4160
	public static float playbackSpeed_area_height = 86f;

	// Token: 0x04001041 RID: 4161
	public static string playbackSpeed_area_value = "";

	// Token: 0x04001042 RID: 4162
	public static Rect playbackSpeed_area_rect = new Rect(ReplayPsd.playbackSpeed_area_x, ReplayPsd.playbackSpeed_area_y, ReplayPsd.playbackSpeed_area_width, ReplayPsd.playbackSpeed_area_height);

	// Token: 0x04001043 RID: 4163
	public static float back_x = 19f;

	// Token: 0x04001044 RID: 4164
	public static float back_y = 930f;

	// Token: 0x04001045 RID: 4165
	public static float back_width = 284f;

	// Token: 0x04001046 RID: 4166
	public static float back_height = 141f;

	// Token: 0x04001047 RID: 4167
	public static string back_value = "";

	// Token: 0x04001048 RID: 4168
	public static Rect back_rect = new Rect(ReplayPsd.back_x, ReplayPsd.back_y, ReplayPsd.back_width, ReplayPsd.back_height);

	// Token: 0x04001049 RID: 4169
	public static Texture back;

	// Token: 0x06000F8B RID: 3979 RVA: 0x003854E0 File Offset: 0x003836E0
	public static void draw_loadingBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// At offset (0, 0) this image fills the whole 1920 by 1080 layout. No scaling is applied
		// here, so it only fills the screen when the GUI space has that size.
		GUI.DrawTexture(new Rect(ReplayPsd.loadingBackground_x + offsetX, ReplayPsd.loadingBackground_y + offsetY, ReplayPsd.loadingBackground_width, ReplayPsd.loadingBackground_height), ReplayPsd.loadingBackground);
		// Restoring GUI.color keeps the tint and alpha from leaking into whatever the caller draws
		// next.
		GUI.color = color;
	}

	// Token: 0x06000F8C RID: 3980 RVA: 0x00385534 File Offset: 0x00383734
	public static void draw_background(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The bar spans the full width along the bottom edge: y 948 plus height 132 ends at 1080.
		GUI.DrawTexture(new Rect(ReplayPsd.background_x + offsetX, ReplayPsd.background_y + offsetY, ReplayPsd.background_width, ReplayPsd.background_height), ReplayPsd.background);
		GUI.color = color;
	}

	// Token: 0x06000F8D RID: 3981 RVA: 0x00385588 File Offset: 0x00383788
	public static void draw_playerName(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The offset is added only to the position, so the size stays 818 by 130 wherever the name
		// is moved.
		GUI.DrawTexture(new Rect(ReplayPsd.playerName_x + offsetX, ReplayPsd.playerName_y + offsetY, ReplayPsd.playerName_width, ReplayPsd.playerName_height), ReplayPsd.playerName);
		GUI.color = color;
	}

	// Token: 0x06000F8E RID: 3982 RVA: 0x003855DC File Offset: 0x003837DC
	public static void draw_message(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The tint multiplies the texture colors. For example, r=1, g=0.5, b=0.5 with alpha 1
		// reddens the message, and alpha 0 hides it while the call still runs.
		GUI.DrawTexture(new Rect(ReplayPsd.message_x + offsetX, ReplayPsd.message_y + offsetY, ReplayPsd.message_width, ReplayPsd.message_height), ReplayPsd.message);
		GUI.color = color;
	}

	// Token: 0x06000F8F RID: 3983 RVA: 0x00385630 File Offset: 0x00383830
	public static void draw_playbackSpeed_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The speed area has no texture and is drawn as an empty GUI.Box. It lies inside the
		// bottom bar (y 971 to 1057), so it must be drawn after draw_background to remain visible.
		GUI.Box(new Rect(ReplayPsd.playbackSpeed_area_x + offsetX, ReplayPsd.playbackSpeed_area_y + offsetY, ReplayPsd.playbackSpeed_area_width, ReplayPsd.playbackSpeed_area_height), "");
		GUI.color = color;
	}

	// Token: 0x06000F90 RID: 3984 RVA: 0x00385688 File Offset: 0x00383888
	public static void draw_back(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The back button starts at y 930, above the bar's top edge at 948, so it overlaps both
		// the bar and the full-screen image.
		GUI.DrawTexture(new Rect(ReplayPsd.back_x + offsetX, ReplayPsd.back_y + offsetY, ReplayPsd.back_width, ReplayPsd.back_height), ReplayPsd.back);
		GUI.color = color;
	}

	// Token: 0x06000F91 RID: 3985 RVA: 0x003856DC File Offset: 0x003838DC
	public static void draw_document()
	{
		// Order is painter's order. The full-screen image goes first because anything drawn before
		// it would be covered.
		ReplayPsd.draw_loadingBackground(0f, 0f, 1f, 1f, 1f, 1f);
		// The bottom bar comes next so the speed area and back button draw over it.
		ReplayPsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_playerName(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_message(0f, 0f, 1f, 1f, 1f, 1f);
		// The speed area and back button are drawn after the bar because both overlap it.
		ReplayPsd.draw_playbackSpeed_area(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_back(0f, 0f, 1f, 1f, 1f, 1f);
	}
}
