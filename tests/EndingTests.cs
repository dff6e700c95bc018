/*
 * Plays whole games through the console player and checks how they end. Fifteen right answers
 * reach the game over scene with the top prize. A wrong answer leads, through the restart panel,
 * to game over, the main menu or a fresh game at $ 0, and running out of time shows a time-up
 * message before game over. A scoreboard built straight from set scores shows one star.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EndingTests
{
	[Fact]
	public void FifteenRightAnswersWinTheTopPrize ()
	{
		Player player = Play.Start ();
		List<string> screens = new List<string> ();
		for (int i = 0; i < 15; i++)
			screens.Add (Play.Right (player));
		// screens[14] is the screen after the fifteenth right answer, which is where the game
		// ends.
		string[] lines = Play.Lines (screens[14]);
		Assert.Contains ("scene: game over", lines);
		Assert.Contains ("Congratulation! You got", lines);
		Assert.Contains ("$ 1.000.000", lines);
		Assert.DoesNotContain ("error", string.Concat (screens));
	}

	[Fact]
	public void AWrongAnswerShowsTheRestartPanelWithTheSafeAmount ()
	{
		Player player = Play.Start ();
		for (int i = 0; i < 6; i++)
			Play.Right (player);
		Play.Wrong (player);
		Assert.Contains ("Sorry, your answer is incorrect. Your cash is $ 1.000.", player.Do ("wait 1.6"));
		string[] lines = Play.Lines (player.Do ("tap no_restart"));
		Assert.Contains ("scene: game over", lines);
		Assert.Contains ("$ 1.000", lines);

		player = Play.Start ();
		Play.Right (player);
		Play.Wrong (player);
		player.Do ("wait 1.6");
		Assert.Contains ("scene: main menu", player.Do ("tap no_restart"));

		player = Play.Start ();
		Play.Right (player);
		Play.Wrong (player);
		player.Do ("wait 1.6");
		string screen = player.Do ("tap yes_restart");
		Assert.Contains ("scene: game", Play.Lines (screen));
		Assert.Contains ("$ 0", Play.Lines (screen));
		Assert.Equal (0, Millionaire.nomorCurrentSoal);
	}

	[Fact]
	public void TheTickSoundsOnEachQuestionAndTimeUpShowsOnTheRestartPanelThenGameOver ()
	{
		Player player = Play.Start ();
		Assert.Contains ("sound: audioTimer", player.Do ("wait 26"));
		Play.Right (player);
		Assert.Contains ("sound: audioTimer", player.Do ("wait 26"));
		Assert.Contains ("Sorry, time is up. ", player.Do ("wait 6"));
		Assert.Contains ("scene: game over", player.Do ("wait 3"));
	}

	[Fact]
	public void AScoreboardOfOnlyWrongAnswersShowsOneStar ()
	{
		// These statics are set before the Player is made, because its constructor loads the scene
		// and runs the first frame, and opening holds that frame's screen.
		LanguageSetting.language = "English";
		Scoreboard.scoreBenar = 0;
		Scoreboard.scoreSalah = 10;
		Scoreboard.totalSoal = 10;
		string screen = new Player ("scoreboard").opening;
		Assert.Contains ("Wrong Answer  : 10", Play.Lines (screen));
		Assert.Contains ("sprites: star_1", Play.Lines (screen));
	}
}
