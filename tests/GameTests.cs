/*
 * Plays the game through the console player as a user would: each step sends a tap, wait, slide or
 * back command and gets back the screen as text, which is split into lines and checked. The Play
 * helpers start from the main menu, pick the question shown and answer right or wrong using the
 * letter read from Millionaire. Game state is static, so values such as GameOver.earn carry over
 * between steps and tests unless reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void TappingEnglishShowsTheFirstQuestionItsAnswersTheCountdownAndNoCash ()
	{
		string screen = new Player ("main menu").Do ("tap English");
		string[] lines = Play.Lines (screen);
		ButirSoal soal = Play.Shown (screen, "English", 0);
		Assert.Contains ("scene: game", lines);
		// Subset takes the superset first, so all four answer texts, the 30 countdown and the zero
		// cash must each appear as a whole screen line.
		Assert.Subset (lines.ToHashSet (), new[] { soal.pilihanA, soal.pilihanB, soal.pilihanC, soal.pilihanD, "30", "$ 0" }.ToHashSet ());
	}

	[Fact]
	public void ARightAnswerRaisesTheCashAndShowsTheNextQuestion ()
	{
		Player player = Play.Start ();
		// Read only after the game starts, since the right letter belongs to the question now
		// shown.
		string right = Millionaire.jawabanBenar;
		Assert.Contains ("lock_" + right, player.Do ("tap jawab_" + right));
		// Tapping only locks the answer; the right mark appears after about a second, and the next
		// question about a second after that.
		Assert.Contains ("correct_" + right, player.Do ("wait 1.1"));
		string screen = player.Do ("wait 1");
		Assert.Contains ("$ 100", Play.Lines (screen));
		Play.Shown (screen, "English", 1);
	}

	[Fact]
	public void AWrongFirstAnswerEndsInGameOverWithNothingAndTheBackKeyGoesToTheMainMenu ()
	{
		Player player = Play.Start ();
		Play.Wrong (player);
		// Game over comes only after this longer wait, not right after the wrong tap.
		string[] lines = Play.Lines (player.Do ("wait 4.5"));
		Assert.Contains ("scene: game over", lines);
		Assert.Contains ("Game Over! You got", lines);
		Assert.Contains ("0", lines);
		Assert.Contains ("scene: main menu", player.Do ("back"));

		// Clearing the static earn and opening the game-over scene directly checks that an empty
		// earning still shows 0.
		GameOver.earn = string.Empty;
		lines = Play.Lines (new Player ("game over").opening);
		Assert.Contains ("Game Over! You got", lines);
		Assert.Contains ("0", lines);
	}

	[Fact]
	public void FiftyFiftyBlanksTwoWrongAnswersThatCanNoLongerBeTappedAndIsSpent ()
	{
		Player player = Play.Start ();
		string screen = player.Do ("tap bantuan_fifty");
		ButirSoal soal = Play.Shown (screen, "English", 0);
		string[] answers = { soal.pilihanA, soal.pilihanB, soal.pilihanC, soal.pilihanD };
		// Where passes each letter's index, so letter i is kept when answers[i] no longer appears
		// as a line, which gives the blanked letters.
		string[] blanked = "ABCD".Where ((c, i) => !Play.Lines (screen).Contains (answers[i])).Select (c => c.ToString ()).ToArray ();
		Assert.Equal (2, blanked.Length);
		Assert.DoesNotContain (Millionaire.jawabanBenar, blanked);
		Assert.Contains ("disable_fifty", screen);
		// A blanked answer takes no tap, so nothing gets locked.
		Assert.DoesNotContain ("lock_", player.Do ("tap jawab_" + blanked[0]));
		// A second tap on a spent fifty-fifty plays no help sound.
		Assert.DoesNotContain ("audioHelpFifty", player.Do ("tap bantuan_fifty"));
	}

	[Fact]
	public void PhoneAFriendSaysTheRightAnswerUntilClosed ()
	{
		Player player = Play.Start ();
		player.Do ("tap bantuan_phones");
		string screen = player.Do ("wait 1");
		Assert.Contains ("I think the answer is " + Millionaire.jawabanBenarIsi, Play.Lines (screen));
		Assert.Contains ("disable_phones", screen);
		player.Do ("tap close");
		screen = player.Do ("wait 1");
		Assert.DoesNotContain ("I think the answer is", screen);
		Assert.DoesNotContain ("phone_panel", screen);
	}

	[Fact]
	public void PassAsksThenEndsWithTheCashReachedOrGoesBackToTheQuestion ()
	{
		Player player = Play.Start ();
		player.Do ("tap pass_button");
		Assert.Contains ("Do you want to pass the game?", player.Do ("wait 1"));
		// Passing on the first question, with nothing won yet, leads straight to the main menu
		// instead of game over.
		Assert.Contains ("scene: main menu", player.Do ("tap yes_button"));

		// A fresh game, where one right answer first raises the cash to $ 100.
		player = Play.Start ();
		Play.Right (player);
		player.Do ("tap pass_button");
		player.Do ("wait 1");
		player.Do ("tap no_button");
		string screen = player.Do ("wait 1");
		Assert.DoesNotContain ("Do you want to pass the game?", screen);
		Play.Shown (screen, "English", 1);
		player.Do ("tap pass_button");
		player.Do ("wait 1");
		string[] lines = Play.Lines (player.Do ("tap yes_button"));
		Assert.Contains ("scene: game over", lines);
		Assert.Contains ("Congratulation! You got", lines);
		Assert.Contains ("$ 100", lines);
	}

	[Fact]
	public void TheBackKeyAsksToExitNoStaysAndYesGoesToTheMainMenu ()
	{
		Player player = Play.Start ();
		player.Do ("back");
		Assert.Contains ("Do you want to exit the game?", player.Do ("wait 1"));
		player.Do ("tap no_exit");
		string screen = player.Do ("wait 1");
		Assert.DoesNotContain ("Do you want to exit the game?", screen);
		// Answering no keeps the game scene loaded.
		Assert.Equal ("game", Application.loadedLevelName);
		player.Do ("back");
		player.Do ("wait 1");
		Assert.Contains ("scene: main menu", player.Do ("tap yes_exit"));
	}

	[Fact]
	public void TheLogoIsPinnedToTheBottomRightCornerShiftedByItsMargins ()
	{
		Play.Start ();
		Vector3 position = GameObject.Find ("logo").transform.position;
		// Assert.Equal on floats compares exactly, so the computed position must match to the last
		// bit.
		Assert.Equal (7f, position.x);
		Assert.Equal (-4.5f, position.y);
	}
}
