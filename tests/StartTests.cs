using Xunit;

public class StartTests
{
	[Fact]
	public void BootSceneKeepsTheLaunchCheckAndQuits()
	{
		string output = HostRun.Run("IntroSplash", frames: 30);
		Assert.Contains("[quit at frame 1]", output);
	}
}
