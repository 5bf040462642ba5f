using Xunit;

public class StartTests
{
	[Fact]
	public void IntroLoadsTheMenu()
	{
		using var game = new Game();
		string output = game.Run("show");
		Assert.StartsWith("scene: intro\nscene: menu\n", output.Replace("\r", ""));
	}
}
