using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-game HUD and escape menu. Its state is static, so gameplay code sets it without a
/// reference to the component. The score panel (LeaderboardPsd), the announcement bar and the
/// rotated sprite helpers are shared with the menus and the level selector.
/// </summary>
public class Hud : MonoBehaviour
{
	/// <summary>
	/// The effect timers count up from 0 once their effect starts; from this value on nothing of
	/// theirs is shown.
	/// </summary>
	public const float TIMER_FINISHED = 1000f;

	/// <summary>
	/// Top decoration of the score panel.
	/// </summary>
	public const int SCORES_HEAD = 0;
	public const int SCORES_DAILY = 1;
	public const int SCORES_DAILY_LOCKED = 2;
	public const int SCORES_WEEK = 3;
	public const int SCORES_WEEK_LOCKED = 4;
	public const int SCORES_TAPE = 5;

	/// <summary>
	/// The escape menu is open: the game is paused and the cursor shown.
	/// </summary>
	public static bool showMenu = false;
	/// <summary>
	/// Asks the next HUD frame to move the cursor onto the result screen's buttons.
	/// </summary>
	public static bool snapCursorSignal = false;
	/// <summary>
	/// Set once the finish screen is fully shown; the player's own replay starts behind it then.
	/// </summary>
	public static bool winUIFinishedFadingIn = false;

	public static float deathTimer = TIMER_FINISHED;
	public static float portalReachedTimer = TIMER_FINISHED;
	public static float tauntGetTimer = TIMER_FINISHED;
	public static float ballerinaOverlayTime = TIMER_FINISHED;

	public static bool isBallerinaOverlayVisible = false;
	public static bool isHeadbangOverlayVisible = false;
	public static bool isSwimLikeFishOverlayVisible = false;

	/// <summary>
	/// The beer message shows only in the game session that collected the beer.
	/// </summary>
	public static int showBeerCollectedMessageForSession = -1;
	public static float showBeerCollectedMessageTimestamp = -100f;

	/// <summary>
	/// Place the finished run is expected to get: 0 to 2 the podium, 3 a new top-ten entry, 4 a
	/// better top-ten place, 5 an uber skull without a place, -1 none.
	/// </summary>
	public static int finishedPlacePrediction = -1;
	/// <summary>
	/// First place's time on the level's board, in milliseconds; -1 while unknown.
	/// </summary>
	public static int firstPlaceTime = -1;
	/// <summary>
	/// messageId of the SensorMessage the player stands in, -1 for none.
	/// </summary>
	public static int sensorMessage = -1;

	/// <summary>
	/// Deaths of this run by cause (the Accounts.KILLED_BY_ flags).
	/// </summary>
	public static Dictionary<int, int> killedByAmount = new Dictionary<int, int>();
	public static int lastKilledBy = -1;

	public static float skullWonTimestamp = -100f;
	public static int skullWonPreviousTier = -1;
	public static int skullWonNewTier = -1;
	public static bool skullWonFirstTime = false;

	static string announcement = "";
	static float announcementTimestamp = -100f;
	const float ANNOUNCEMENT_TIME = 3f;

	/// <summary>
	/// Board shown by the tabs of the live score panels, one of the LEADERBOARDS_TYPE_ indexes.
	/// </summary>
	static int scoresTab = LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL;

	/// <summary>
	/// Rows follow the place badges down the panel. The world tab shows the top rows, then the
	/// lameBelow line and the rows around the player.
	/// </summary>
	const float ROW_HEIGHT = 43.5f;
	const int TOP_ROWS = 7;
	const int AROUND_ROWS = 3;
	const int ALL_ROWS = 10;
	const float AROUND_FIRST_ROW = 360f;
	static readonly float[] placeBadgeOffsets = { 0f, 43f, 87f };

	static Stack<Matrix4x4> matrixStack = new Stack<Matrix4x4>();
	static Stack<Vector2> cursorStack = new Stack<Vector2>();

	/// <summary>
	/// Draws a texture turned by rotation degrees and scaled around the pivot, which is given
	/// relative to the rect's corner.
	/// </summary>
	public static void draw(Texture texture, Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY, float r, float g, float b, float a)
	{
		Matrix4x4 matrix = GUI.matrix;
		Color color = GUI.color;
		GUI.matrix = matrix * pivotMatrix(rect, rotation, scaleX, scaleY, pivotX, pivotY);
		GUI.color = new Color(r, g, b, a);
		GUI.DrawTexture(rect, texture);
		GUI.color = color;
		GUI.matrix = matrix;
	}

	/// <summary>
	/// Same as draw, for the part uv of an atlas.
	/// </summary>
	public static void drawAtlas(Texture atlas, Rect uv, Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY, float r, float g, float b, float a)
	{
		Matrix4x4 matrix = GUI.matrix;
		Color color = GUI.color;
		GUI.matrix = matrix * pivotMatrix(rect, rotation, scaleX, scaleY, pivotX, pivotY);
		GUI.color = new Color(r, g, b, a);
		GUI.DrawTextureWithTexCoords(rect, atlas, uv);
		GUI.color = color;
		GUI.matrix = matrix;
	}

	static Matrix4x4 pivotMatrix(Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY)
	{
		Vector3 pivot = new Vector3(rect.x + pivotX, rect.y + pivotY, 0f);
		return Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, rotation), new Vector3(scaleX, scaleY, 1f)) * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one);
	}

	/// <summary>
	/// Ends every running HUD effect, so none of them carries over into another screen.
	/// </summary>
	public static void finishInGameTimers()
	{
		deathTimer = TIMER_FINISHED;
		portalReachedTimer = TIMER_FINISHED;
		tauntGetTimer = TIMER_FINISHED;
		ballerinaOverlayTime = TIMER_FINISHED;
		isBallerinaOverlayVisible = false;
		isHeadbangOverlayVisible = false;
		isSwimLikeFishOverlayVisible = false;
		showBeerCollectedMessageForSession = -1;
		skullWonTimestamp = -100f;
		sensorMessage = -1;
		announcement = "";
		winUIFinishedFadingIn = false;
	}

	/// <summary>
	/// Starts the skull animation of the finish screen; the caller plays the sound.
	/// </summary>
	public static void startSkullWonAnimation(int previousSkullTier, int newSkullTier, bool firstTime)
	{
		skullWonPreviousTier = previousSkullTier;
		skullWonNewTier = newSkullTier;
		skullWonFirstTime = firstTime;
		skullWonTimestamp = Time.unscaledTime;
	}

	/// <summary>
	/// Shows text in the announcement bar for a few seconds, replacing any earlier one.
	/// </summary>
	public static void postAnnouncement(string text)
	{
		announcement = text;
		announcementTimestamp = Time.unscaledTime;
	}

	/// <summary>
	/// The bar fades in, flashes its highlight, and fades out over its last half second.
	/// </summary>
	public static void drawAnnouncement()
	{
		float time = Time.unscaledTime - announcementTimestamp;
		if (announcement == "" || time > ANNOUNCEMENT_TIME)
		{
			return;
		}

		HudPsd.init();
		pushMatrix(SeumUI.responsiveTopCenter);

		float alpha = Mathf.Clamp01(time * 8f) * Mathf.Clamp01((ANNOUNCEMENT_TIME - time) * 2f);
		HudPsd.draw_messageBackground(0f, 0f, alpha, 1f, 1f, 1f);
		HudPsd.draw_messageBackgroundHighlight(0f, 0f, alpha * (1f - Mathf.Clamp01(time * 2f)), 1f, 1f, 1f);
		Color32 color = UnityUtils.HexToColor(SeumUI.ColorHighlight);
		color.a = (byte)(alpha * 255f);
		SeumUI.label(HudPsd.messageBackground_rect, announcement, SeumUI.fontSize(announcement, 32, 50), TextAnchor.MiddleCenter, UnityUtils.ColorAlphaToHex(color));

		popMatrix();
	}

	/// <summary>
	/// Number of a level as the map counts them: ten per floor, the secret slot unnumbered. -1 for
	/// levels off the maps.
	/// </summary>
	static int levelNumber(int level)
	{
		for (int zone = 0; zone < LevelSelector.levelMapping.Length; zone++)
		{
			int slot = System.Array.IndexOf(LevelSelector.levelMapping[zone], level);
			if (slot != -1)
			{
				return slot < LevelSelector.SLOT_TAUNT ? zone * 10 + slot + 1 : -1;
			}
		}
		foreach (int[][] dlc in LevelSelector.dlcLevels)
		{
			for (int zone = 0; zone < dlc.Length; zone++)
			{
				int slot = System.Array.IndexOf(dlc[zone], level);
				if (slot != -1)
				{
					return slot < LevelSelector.SLOT_TAUNT ? zone * 10 + slot + 1 : -1;
				}
			}
		}
		return -1;
	}

	static string levelName(int level)
	{
		LevelMetadata.Record record = LevelMetadata.levels[level];
		return record != null && record.name != null ? record.name : "";
	}

	/// <summary>
	/// "12. Name" for numbered levels, the bare name for the others.
	/// </summary>
	public static string levelNameString(int level)
	{
		int number = levelNumber(level);
		return number > 0 ? number + ". " + levelName(level) : levelName(level);
	}

	/// <summary>
	/// Fills a title plate such as LevelSelectorPsd.levelPanelName with the level's number and
	/// name; the plate's art is centred 12 left and 3 up of its rect.
	/// </summary>
	public static void drawLevelInfoContent(Rect rect, int level)
	{
		rect = UnityUtils.moveRect(rect, -12f, -3f);
		string name = levelName(level);
		int number = levelNumber(level);
		if (number > 0)
		{
			SeumUI.label(new Rect(rect.x, rect.y + 10f, rect.width, 36f), Strings.UI.level + " " + number, 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
			SeumUI.label(new Rect(rect.x, rect.y + 42f, rect.width, rect.height - 52f), name, SeumUI.fontSize(name, 40, 26), TextAnchor.MiddleCenter, "#f7af6a");
		}
		else
		{
			SeumUI.label(rect, name, SeumUI.fontSize(name, 40, 26), TextAnchor.MiddleCenter, "#f7af6a");
		}
	}

	public static string formatScore(int value, ScoreFormat format)
	{
		if (format == ScoreFormat.Distance)
		{
			return value + " m";
		}
		if (format == ScoreFormat.Score)
		{
			return value.ToString();
		}
		int minutes = value / 60000;
		string seconds = (value / 1000 % 60).ToString("00") + "." + (value % 1000).ToString("000");
		return minutes >= 60 ? minutes / 60 + ":" + (minutes % 60).ToString("00") + ":" + seconds : minutes + ":" + seconds;
	}

	/// <summary>
	/// The live score panel of a leaderboard collection, laid out as LeaderboardPsd under matrix
	/// (or the current GUI matrix when null) and moved by the offset. An empty title shows the
	/// world and friends tabs instead.
	/// </summary>
	public static void drawScores(LeaderboardCollection scores, string title, string subtitle, float offsetX, float offsetY, ScoreFormat format, Matrix4x4? matrix, int decoration = SCORES_HEAD, Score highlight = null)
	{
		LeaderboardPsd.init();
		pushMatrix(matrix);

		drawScoresPanel(title, subtitle, offsetX, offsetY, decoration);
		if (title == "")
		{
			drawScoresTabs(offsetX, offsetY);
		}

		Leaderboard board = scores.leaderboards[scoresTab];
		if (board.count == 0 && board.requestTimestamp > board.responseTimestamp)
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreRect_area_rect, offsetX, offsetY), Strings.UI.loading, 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		else if (scoresTab == LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL)
		{
			int shown = drawScoreRows(board, 0, TOP_ROWS, 0f, format, offsetX, offsetY, highlight);
			if (!containsCurrentUser(board, 0, shown))
			{
				drawAroundRows(scores.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND], format, offsetX, offsetY, highlight);
			}
		}
		else
		{
			drawScoreRows(board, 0, ALL_ROWS, 0f, format, offsetX, offsetY, highlight);
		}

		popMatrix();
	}

	/// <summary>
	/// The selector's panel for a level: its board with the selected mutator, its name and number.
	/// </summary>
	public static void drawScoresSinglePlayer(int level, float offsetX, Matrix4x4 matrix, int decoration = SCORES_HEAD)
	{
		int mutator = LevelSelector.currentLevelMutator;
		drawScores(LeaderboardsBackend.leaderboardForLevel(level, mutator), "", levelName(level), offsetX, 0f, ScoreFormat.Time, matrix, decoration);

		pushMatrix(matrix);
		int number = levelNumber(level);
		if (number > 0)
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.levelNumber_area_rect, offsetX, 0f), "#" + number, 20, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		if (mutator != 0)
		{
			LeaderboardPsd.draw_mutator(offsetX, 0f, 1f, 1f, 1f, 1f);
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.mutator_rect, offsetX, 0f), Strings.UI.mutators[mutator], 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		popMatrix();
	}

	/// <summary>
	/// A fixed board, such as a season of the Pit of Fame: no tabs, no loading, no players around.
	/// </summary>
	public static void drawScoresStatic(Leaderboard board, string title, ScoreFormat format, Matrix4x4 matrix)
	{
		LeaderboardPsd.init();
		pushMatrix(matrix);
		drawScoresPanel(title, "", 0f, 0f, SCORES_TAPE);
		drawScoreRows(board, 0, ALL_ROWS, 0f, format, 0f, 0f, null);
		popMatrix();
	}

	static void drawScoresPanel(string title, string subtitle, float offsetX, float offsetY, int decoration)
	{
		LeaderboardPsd.draw_leftWing(offsetX, offsetY, 1f, 1f, 1f, 1f);
		LeaderboardPsd.draw_rightWing(offsetX, offsetY, 1f, 1f, 1f, 1f);
		LeaderboardPsd.draw_background(offsetX, offsetY, 1f, 1f, 1f, 1f);

		switch (decoration)
		{
			case SCORES_DAILY:
				LeaderboardPsd.draw_dailysaw(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_DAILY_LOCKED:
				LeaderboardPsd.draw_dailylocked(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_WEEK:
				LeaderboardPsd.draw_weeksaw(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_WEEK_LOCKED:
				LeaderboardPsd.draw_weeklocked(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_TAPE:
				LeaderboardPsd.draw_tape(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			default:
				LeaderboardPsd.draw_head(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
		}

		if (title != "")
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.leaderboardTitle_rect, offsetX, offsetY), title, SeumUI.fontSize(title, 30, 20), TextAnchor.MiddleCenter, "#f7af6a");
		}
		if (subtitle != "")
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.levelName_area_rect, offsetX, offsetY), subtitle, SeumUI.fontSize(subtitle, 22, 22), TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
	}

	static void drawScoresTabs(float offsetX, float offsetY)
	{
		if (scoresTab == LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL)
		{
			LeaderboardPsd.draw_topWorldSelected(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
		else if (UnityUtils.moveRect(LeaderboardPsd.topWorld_rect, offsetX, offsetY).Contains(GameCursor.position))
		{
			if (LeaderboardPsd.button_topWorldHover(offsetX, offsetY, 1f, 1f, 1f, 1f))
			{
				scoresTab = LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL;
			}
		}
		else
		{
			LeaderboardPsd.draw_topWorld(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}

		if (scoresTab == LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS)
		{
			LeaderboardPsd.draw_topFriendsSelected(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
		else if (UnityUtils.moveRect(LeaderboardPsd.topFriends_rect, offsetX, offsetY).Contains(GameCursor.position))
		{
			if (LeaderboardPsd.button_topFriendsHover(offsetX, offsetY, 1f, 1f, 1f, 1f))
			{
				scoresTab = LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS;
			}
		}
		else
		{
			LeaderboardPsd.draw_topFriends(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
	}

	static bool containsCurrentUser(Leaderboard board, int first, int count)
	{
		for (int i = first; i < first + count && i < board.count; i++)
		{
			if (board.scores[i] != null && LeaderboardsBackend.isScoreCurrentUser(board.scores[i]))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The player's neighbourhood below the line, with the player in the middle where possible.
	/// </summary>
	static void drawAroundRows(Leaderboard around, ScoreFormat format, float offsetX, float offsetY, Score highlight)
	{
		int player = -1;
		for (int i = 0; i < around.count && player == -1; i++)
		{
			if (around.scores[i] != null && LeaderboardsBackend.isScoreCurrentUser(around.scores[i]))
			{
				player = i;
			}
		}
		if (player == -1)
		{
			return;
		}

		int first = Mathf.Max(0, Mathf.Min(player - AROUND_ROWS / 2, around.count - AROUND_ROWS));
		LeaderboardPsd.draw_lameBelow(offsetX, offsetY, 1f, 1f, 1f, 1f);
		drawScoreRows(around, first, AROUND_ROWS, AROUND_FIRST_ROW, format, offsetX, offsetY, highlight);
	}

	/// <summary>
	/// Draws up to rows entries of the board from index first, the first row rowsY below the
	/// layout's row, and returns how many it drew.
	/// </summary>
	static int drawScoreRows(Leaderboard board, int first, int rows, float rowsY, ScoreFormat format, float offsetX, float offsetY, Score highlight)
	{
		int row = 0;
		for (int i = first; i < board.count && i < board.scores.Length && row < rows; i++)
		{
			Score score = board.scores[i];
			if (score == null)
			{
				continue;
			}
			drawScoreRow(score, format, offsetX, offsetY + rowsY + row * ROW_HEIGHT, score == highlight);
			row++;
		}
		return row;
	}

	static void drawScoreRow(Score score, ScoreFormat format, float offsetX, float offsetY, bool highlight)
	{
		bool currentUser = LeaderboardsBackend.isScoreCurrentUser(score);
		if (highlight || currentUser)
		{
			LeaderboardPsd.draw_scoreHighlight(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
		string color = currentUser ? SeumUI.ColorHighlight : SeumUI.ColorStandard;

		if (score.place == 1)
		{
			LeaderboardPsd.draw_place1(offsetX, offsetY - placeBadgeOffsets[0], 1f, 1f, 1f, 1f);
		}
		else if (score.place == 2)
		{
			LeaderboardPsd.draw_place2(offsetX, offsetY - placeBadgeOffsets[1], 1f, 1f, 1f, 1f);
		}
		else if (score.place == 3)
		{
			LeaderboardPsd.draw_place3(offsetX, offsetY - placeBadgeOffsets[2], 1f, 1f, 1f, 1f);
		}
		else if (score.place > 0)
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreNumber_area_rect, offsetX, offsetY), score.place.ToString(), SeumUI.fontSize(score.place.ToString(), 20, 4), TextAnchor.MiddleCenter, color);
		}

		string name = score.name ?? "";
		SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreName_area_rect, offsetX, offsetY), name, SeumUI.fontSize(name, 22, 16), TextAnchor.MiddleLeft, color);
		SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreTime_area_rect, offsetX, offsetY), formatScore(score.time, format), 20, TextAnchor.MiddleRight, color);
		if (score.hardcore)
		{
			LeaderboardPsd.draw_hardcore(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Like SeumUI.stashAndReplaceMatrix, but nestable, so these helpers work inside a caller's
	/// stash. A null matrix keeps the current one.
	/// </summary>
	static void pushMatrix(Matrix4x4? matrix)
	{
		matrixStack.Push(GUI.matrix);
		cursorStack.Push(GameCursor.position);
		if (matrix.HasValue)
		{
			GUI.matrix = matrix.Value;
			GameCursor.position = matrix.Value.inverse.MultiplyPoint3x4(new Vector3(GameCursor.positionDevice.x, GameCursor.positionDevice.y, 0f));
		}
	}

	static void popMatrix()
	{
		GUI.matrix = matrixStack.Pop();
		GameCursor.position = cursorStack.Pop();
	}
}
