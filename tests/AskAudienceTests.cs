/*
 * Opens the audience lifeline at the first question and reads the A to D percentages off the
 * screen. It then closes the panel and checks that the panel is gone.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class AskAudienceTests
{
	[Fact]
	public void AtQuestionOneTheVoteSumsTo100AndFavoursTheRightAnswerUntilClosed ()
	{
		Player player = Play.Start ();
		player.Do ("tap bantuan_audience");
		// One second is 32 frames, enough for the panel, parked at y 11, to slide below y 2 at
		// 0.625 units a frame and show the vote.
		Match[] vote = Play.Lines (player.Do ("wait 1")).Select (l => Regex.Match (l, "^([A-D]): (\\d+)%$")).Where (m => m.Success).ToArray ();
		Assert.Equal ("ABCD", string.Concat (vote.Select (m => m.Groups[1].Value)));
		int[] persen = vote.Select (m => int.Parse (m.Groups[2].Value)).ToArray ();
		Assert.Equal (100, persen.Sum ());
		int right = "ABCD".IndexOf (Millionaire.jawabanBenar);
		Assert.All (persen.Where ((p, i) => i != right), p => Assert.True (p < persen[right]));
		player.Do ("tap close");
		string screen = player.Do ("wait 1");
		Assert.DoesNotContain ("audience_panel", screen);
		Assert.DoesNotContain ("%", screen);
	}
}
