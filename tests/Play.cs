using System.Linq;
using Xunit;

// The game's state is static, as in Unity, so the tests play one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays the console player as a user would; the right answer is read from the game.</summary>
static class Play
{
	public static Player Start (string language = "English")
	{
		Player player = new Player ("main menu");
		player.Do ("tap " + language);
		return player;
	}

	/// <summary>Answers right and waits for the next question.</summary>
	public static string Right (Player player)
	{
		player.Do ("tap jawab_" + Millionaire.jawabanBenar);
		return player.Do ("wait 2.1");
	}

	public static string Wrong (Player player)
	{
		return player.Do ("tap jawab_" + "ABCD".First (c => c.ToString () != Millionaire.jawabanBenar));
	}

	public static string[] Lines (string screen)
	{
		return screen.Split ('\n').Select (l => l.TrimEnd ('\r')).ToArray ();
	}

	/// <summary>The question of the level that the screen shows, from the language's set.</summary>
	public static ButirSoal Shown (string screen, string language, int level)
	{
		return new MySoal ().createSoal (language).daftarSemuaSoal[level].soal.Single (q => Lines (screen).Contains (q.isi_soal));
	}
}
