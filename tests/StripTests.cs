using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

// The comics (Strip): pages played through AfterEffectAnimation, holding Tab skips, then the return target.
public class StripTests
{
	static void Open(string comic, int returnTo)
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Accounts.current = null;
		Strip.returnTo = returnTo;
		Engine.LoadScene(comic);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.RunFrame();
	}

	// Watched from the extras, the second outro plays its two pages of 2 s and goes back to the menu.
	[Fact]
	public void AComicPlaysItsPagesThenGoesToItsReturnTarget()
	{
		Open("StripOutro2", Strip.RETURN_TO_MENU_BONUS);
		Frames(200);
		Assert.Equal("StripOutro2", SceneManager.GetActiveScene().name);
		Frames(60);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
	}

	// A hold of Tab skips only when unbroken for over a second; the first outro, reached from level
	// 136's first finish, returns to that level's finish.
	[Fact]
	public void HoldingTabSkipsTheComicToItsReturnTarget()
	{
		Open("StripOutro1", Strip.RETURN_TO_LEVEL_SELECTOR);
		HostInput.KeyDown(KeyCode.Tab);
		Frames(40);
		HostInput.KeyUp(KeyCode.Tab);
		Frames(2);
		HostInput.KeyDown(KeyCode.Tab);
		Frames(40);
		Assert.Equal("StripOutro1", SceneManager.GetActiveScene().name);
		Frames(25);
		HostInput.KeyUp(KeyCode.Tab);
		Frames(1);
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
		Assert.Equal(136, Accounts.current.lastLevel);
		Assert.Equal(GameManager.GameplayState.FINISH_LEVEL, Object.FindObjectOfType<GameManager>().gameplayState);
	}
}
