using UnityEngine;

/// <summary>
/// A hidden peak in a level. Touching it marks the peak of the current level found.
/// </summary>
public class Peak : MonoBehaviour
{
	public void activatePeek()
	{
		LevelData levelData = Game.getCurrentLevelData();
		if (levelData.peakFound)
		{
			return;
		}

		levelData.peakFound = true;
		Accounts.flushGameData();
		AudioManager.play2DSound(AudioManager.sounds2D.taskCompleted, false, 1f);
		Hud.postAnnouncement(Strings.UI.peakClaimed + "!");

		int peaks = 0;
		for (int i = 0; i < Accounts.current.levels.Count; i++)
		{
			if (Accounts.current.levels[i].peakFound)
			{
				peaks++;
			}
		}
		if (peaks >= 10)
		{
			SeumSteam.saveAchievement(SeumSteam.ACHIEVEMENT_TEN_PEAKS);
		}
	}
}
