/*
 * Draws the daily level's map screen on each GUI pass. Each screen region is drawn under its own
 * responsive matrix, pushed with stashAndReplaceMatrix and popped with unstashMatrix, so every
 * push needs its pop. Turning is handled before the day is read. The boards, time left, play
 * button and winner box draw only once day data exists; until then the title reads as loading.
 */
using UnityEngine;

/// <summary>
/// The daily level's map screen (DailyLevelSelectorPsd): the day's level with its mutator and
/// modifiers on top, the weekly board on the left, the day's board on the right, the time left
/// in the middle and the week's winner at the bottom. Turning left goes a day back, right a day
/// forward.
/// </summary>
public partial class LevelSelector
{
	/// <summary>
	/// Used when weeklyWinners has no entry for the day's week, so the weekly board and the winner
	/// box still have a collection to read.
	/// </summary>
	static LeaderboardCollection noWeeklyWinners = new LeaderboardCollection();

	void onGUIDaily()
	{
		// Matrices and the font are set up before any matrix below is used.
		SeumUI.recalculateMatrices();
		SeumUI.initFont(font);
		DailyLevelSelectorPsd.init();
		GameCursor.show = true;

		SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
		DailyLevelSelectorPsd.draw_darkBackground(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.unstashMatrix();

		// The boards lie in the turning areas, so turning is off over them.
		Vector3 device = new Vector3(GameCursor.positionDevice.x, GameCursor.positionDevice.y, 0f);
		// The cursor is mapped back into each board's own layout space through the inverse of the
		// matrix that board is drawn with, so Contains can test against the layout rect.
		bool overBoard = DailyLevelSelectorPsd.weekLb_rect.Contains(SeumUI.responsiveMiddleLeft.inverse.MultiplyPoint3x4(device))
			|| DailyLevelSelectorPsd.dayLb_rect.Contains(SeumUI.responsiveMiddleRight.inverse.MultiplyPoint3x4(device));
		// The return value says whether the play area is hovered; it picks the hover message
		// further down.
		bool hoverPlayLevel = drawHighlights(!overBoard && DailyLevel.canMove(1), !overBoard && DailyLevel.canMove(-1));
		// Read after the turn, so that the frame draws the day it turned to.
		DailyLevel.DailyLevelData daily = DailyLevel.getCurrentDayOffsetLevel();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
		if (SeumUI.button(LevelSelectorPsd.buttonBack_rect, Strings.UI.mainMenu, ButtonType.Normal, 26))
		{
			back();
		}
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
		// A modifiers value of 0 means the day has none, so the modifier list is skipped.
		if (daily != null && daily.modifiers != 0)
		{
			DailyLevelSelectorPsd.draw_modifierList(0f, 0f, 1f, 1f, 1f, 1f);
			string modifiers = DailyLevel.getModifiers();
			SeumUI.label(new Rect(DailyLevelSelectorPsd.modifierList_rect.x, 177f, DailyLevelSelectorPsd.modifierList_rect.width, 118f), modifiers, SeumUI.fontSize(modifiers, 22, 80), TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		if (daily != null)
		{
			DailyLevelSelectorPsd.draw_mutatorList(0f, 0f, 1f, 1f, 1f, 1f);
			string mutator = DailyLevel.getMutator();
			SeumUI.label(new Rect(DailyLevelSelectorPsd.mutatorList_rect.x, 136f, DailyLevelSelectorPsd.mutatorList_rect.width, 41f), mutator, SeumUI.fontSize(mutator, 22, 40), TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		DailyLevelSelectorPsd.draw_levelName(0f, 0f, 1f, 1f, 1f, 1f);
		string title = daily != null ? Strings.UI.dailyLevel + ": " + Hud.levelNameString(daily.level) : Strings.UI.loading;
		SeumUI.label(DailyLevelSelectorPsd.levelName_rect, title, SeumUI.fontSize(title, 32, 36), TextAnchor.MiddleCenter, "#f7af6a");
		SeumUI.unstashMatrix();

		if (daily != null)
		{
			float boardX = LeaderboardPsd.background_rect.x;
			float boardY = LeaderboardPsd.leftWing_rect.y;

			LeaderboardCollection weekly;
			// Weekly results are keyed by the day's week, so turning to another day can show
			// another week's board.
			if (!DailyLevel.weeklyWinners.TryGetValue(daily.week, out weekly))
			{
				weekly = noWeeklyWinners;
			}
			// The weekly board shows scores and the day's board shows times. Each uses its locked
			// variant once its period is no longer active.
			Hud.drawScores(weekly, "", "", DailyLevelSelectorPsd.weekLb_rect.x - boardX, DailyLevelSelectorPsd.weekLb_rect.y - boardY, ScoreFormat.Score, SeumUI.responsiveMiddleLeft, DailyLevel.isCurrentWeekActive() ? Hud.SCORES_WEEK : Hud.SCORES_WEEK_LOCKED);
			Hud.drawScores(LeaderboardsBackend.leaderboardForDailyLevel(daily.leaderboardId), "", daily.date.ToString("yyyy-MM-dd"), DailyLevelSelectorPsd.dayLb_rect.x - boardX, DailyLevelSelectorPsd.dayLb_rect.y - boardY, ScoreFormat.Time, SeumUI.responsiveMiddleRight, DailyLevel.isCurrentDayActive() ? Hud.SCORES_DAILY : Hud.SCORES_DAILY_LOCKED);

			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
			if (DailyLevel.isCurrentDayActive())
			{
				SeumUI.label(DailyLevelSelectorPsd.time_area_rect, Strings.UI.timeRemaining + "\n" + DailyLevel.getTimeRemaining(), 32, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
			}
			if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
			{
				playLevel(daily.level);
			}
			SeumUI.unstashMatrix();

			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
			DailyLevelSelectorPsd.draw_winnerBox(0f, 0f, 1f, 1f, 1f, 1f);
			// The winner is the first entry of the global board, which may be empty when the
			// fallback collection is in use.
			Leaderboard winners = weekly.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL];
			string winner = Strings.UI.noWeekWinner;
			// While the week is still running, the box says so even when scores already exist.
			if (DailyLevel.isCurrentWeekActive())
			{
				winner = Strings.UI.currentWeek;
			}
			else if (winners.count > 0 && winners.scores[0] != null)
			{
				winner = Strings.UI.weekWinner + "\n" + winners.scores[0].name;
			}
			SeumUI.label(DailyLevelSelectorPsd.winner_area_rect, winner, SeumUI.fontSize(winner, 24, 30), TextAnchor.MiddleCenter, SeumUI.ColorStandard);
			SeumUI.unstashMatrix();
		}

		// Cleared on every frame that is not hovering, so the text does not linger after the
		// cursor leaves.
		hoverMessage = hoverPlayLevel && daily != null ? Strings.UI.playLevel : "";
		drawHoverMessage();

		OneLiners.drawSubtitles();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		DebugHud.draw(this);
		GameCursor.draw();
		SeumUI.unstashMatrix();

		// Drawn after everything else so that the transition covers the whole screen.
		LevelTransition.draw();
	}
}
