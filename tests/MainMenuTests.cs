/*
 * Checks that choices made on the main menu carry into the game: German questions, euro cash and
 * the German exit prompt, and the slider's value as the start sound's volume.
 */
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void TappingGermanPlaysInGerman ()
	{
		Player player = new Player ("main menu");
		string screen = player.Do ("tap German");
		Play.Shown (screen, "German", 0);
		Assert.Contains ("€ 0", Play.Lines (screen));
		player.Do ("back");
		Assert.Contains ("Wollen Sie das Spiel zu beenden?", player.Do ("wait 1"));
	}

	[Fact]
	public void TheSlidersVolumeIsTheVolumeOfTheGamesSounds ()
	{
		Player player = new Player ("main menu");
		player.Do ("slide volume_slider 0.3");
		Assert.Contains ("sound: audioMulai (volume 0.3)", player.Do ("tap English"));
	}
}
