// Console player (stand-in for Unity's player, not Unity): it holds the game's scenes by name, makes each
// scene's objects in code with the names that the scripts look up, runs the frames of the engine stand-in,
// and takes a user's commands from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
	const string help = "commands: tap NAME, back, wait SECONDS, slide NAME VALUE, quit";

	/// <summary>What the first frame of the start scene printed.</summary>
	public readonly string opening;

	public static void Main (string[] args)
	{
		Player player = new Player (args.Length > 0 ? string.Join (" ", args) : "main menu");
		Console.Write (player.opening);
		Console.WriteLine (help);
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit")
			Console.Write (player.Do (line));
	}

	public Player (string scene)
	{
		Engine.scenes["main menu"] = MainMenu;
		Engine.scenes["game"] = Game;
		Engine.scenes["game over"] = GameOverScene;
		Engine.scenes["scoreboard"] = ScoreboardScene;
		opening = Capture (() => {
			if (Engine.Load (scene))
				Frames (1);
		});
	}

	/// <summary>Runs one command and returns what happened, then the screen.</summary>
	public string Do (string line)
	{
		string[] words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : string.Empty;
		string name = string.Join (" ", words.Skip (1));
		return Capture (() => {
			float number;
			if (command == "tap" && name.Length > 0) {
				if (Engine.Tap (name))
					Frames (1);
				else
					Engine.Out.WriteLine ("no object " + name);
			} else if (command == "back") {
				Engine.Back ();
				Frames (1);
			} else if (command == "wait" && float.TryParse (name, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
				Frames ((int)Math.Round (number / Time.deltaTime));
			} else if (command == "slide" && words.Length == 3 && GameObject.Find (words[1])?.GetComponent<Slider> () != null
				&& float.TryParse (words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
				GameObject.Find (words[1]).GetComponent<Slider> ().value = number;
				Frames (1);
			} else {
				Engine.Out.WriteLine (help);
			}
		});
	}

	/// <summary>A frame that ends by loading a scene is followed by one more, so the new scene has started
	/// and drawn.</summary>
	static void Frames (int count)
	{
		bool loaded = false;
		for (int i = 0; i < count; i++)
			loaded = Engine.RunFrame ();
		if (loaded)
			Engine.RunFrame ();
	}

	static string Capture (Action action)
	{
		StringWriter log = new StringWriter ();
		Engine.Out = log;
		try {
			action ();
		} finally {
			Engine.Out = Console.Out;
		}
		log.WriteLine ("== " + Application.loadedLevelName + " ==");
		foreach (string label in Engine.labels.Where (l => !string.IsNullOrEmpty (l)).Distinct ())
			log.WriteLine (label);
		log.WriteLine ("sprites: " + string.Join (", ", Engine.Shown ().Select (o => {
			Sprite sprite = o.GetComponent<SpriteRenderer> ().sprite;
			return sprite == null ? o.name : o.name + " (" + sprite.name + ")";
		})));
		return log.ToString ();
	}

	static GameObject Make (string name, float x, float y, Transform parent = null)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3 (x, y, 0);
		o.AddComponent<SpriteRenderer> ();
		return o;
	}

	static GameObject Button<TCollider> (string name, float x, float y, Transform parent = null) where TCollider : Collider2D, new()
	{
		GameObject o = Make (name, x, y, parent);
		o.AddComponent<TCollider> ();
		return o;
	}

	/// <summary>Adds a script with its inspector values: a blank clip named after each AudioClip field, 1 s
	/// long, the wrong-answer clip 3 s.</summary>
	static T Add<T> (GameObject o) where T : Component, new()
	{
		T component = o.AddComponent<T> ();
		foreach (FieldInfo f in typeof (T).GetFields ().Where (f => f.FieldType == typeof (AudioClip)))
			f.SetValue (component, new AudioClip (f.Name, f.Name == "audioJawabanSalah" ? 3 : 1));
		return component;
	}

	/// <summary>A panel parked above the view with its script; close goes at its top left, the other
	/// buttons in a row below its middle.</summary>
	static T Panel<T> (string name, params string[] buttons) where T : Component, new()
	{
		GameObject panel = Make (name, 0, 11);
		int i = 0;
		foreach (string button in buttons)
			Button<BoxCollider2D> (button, button == "close" ? -4 : 4 * i++ - 2, button == "close" ? 2 : -1, panel.transform);
		return Add<T> (panel);
	}

	static void MainMenu ()
	{
		string[] languages = { "Indonesia", "English", "German", "Russian", "French", "Spanish" };
		for (int i = 0; i < languages.Length; i++)
			Button<BoxCollider2D> (languages[i], -5 + 5 * (i % 3), 1 - 2 * (i / 3));
		GameObject slider = Make ("volume_slider", 0, -3);
		slider.AddComponent<Slider> ();
		GameObject menu = new GameObject ("main_menu");
		menu.AddComponent<LanguageSetting> ();
		Add<VolumeSetting> (menu).volumeSlider = slider;
	}

	static void Game ()
	{
		GameObject game = new GameObject ("game");
		game.AddComponent<AudioSource> ();
		Add<Millionaire> (game);
		game.AddComponent<DialogDictionary> ();
		foreach (char answer in "ABCD") {
			float x = answer == 'A' || answer == 'C' ? -4 : 4, y = answer < 'C' ? -2.5f : -4;
			Button<BoxCollider2D> ("jawab_" + answer, x, y);
			Make ("lock_" + answer, x, y);
			Make ("correct_" + answer, x, y);
		}
		string[] lifelines = { "fifty", "phones", "audience" };
		for (int i = 0; i < lifelines.Length; i++) {
			Button<PolygonCollider2D> ("bantuan_" + lifelines[i], 3 + 2 * i, 4);
			Make ("disable_" + lifelines[i], 3 + 2 * i, 4).GetComponent<SpriteRenderer> ().enabled = false;
		}
		Button<BoxCollider2D> ("pass_button", -7, 4);
		Panel<ExitPanel> ("exit_panel", "close", "yes_exit", "no_exit").spriteMultilanguage = new[] {
			new ExitPanel.SpritesMultilanguage { spriteName = "yes_exit", spriteIndo = new Sprite ("yes_exit_indo"), spriteEng = new Sprite ("yes_exit_eng") } };
		Panel<PassPanel> ("pass_panel", "close", "yes_button", "no_button").spriteMultilanguage = new[] {
			new PassPanel.SpritesMultilanguage { spriteName = "yes_button", spriteIndo = new Sprite ("yes_button_indo"), spriteEng = new Sprite ("yes_button_eng") } };
		Panel<RestartPanel> ("restart_panel", "yes_restart", "no_restart").spriteMultilanguage = new[] {
			new RestartPanel.SpritesMultilanguage { spriteName = "yes_restart", spriteIndo = new Sprite ("yes_restart_indo"), spriteEng = new Sprite ("yes_restart_eng") } };
		Panel<PhoneFriendPanel> ("phone_panel", "close");
		Panel<AskAudiencePanel> ("audience_panel", "close");
		Position logo = Add<Position> (Make ("logo", 0, 0));
		logo.position = Position.Positioning.BOTTOM_RIGHT;
		logo.x_margin = -1;
		logo.y_margin = 0.5f;
	}

	static void GameOverScene ()
	{
		GameObject gameOver = new GameObject ("game_over");
		gameOver.AddComponent<AudioSource> ();
		Add<GameOver> (gameOver);
	}

	static void ScoreboardScene ()
	{
		GameObject scoreboard = new GameObject ("scoreboard");
		scoreboard.AddComponent<AudioSource> ();
		Add<Scoreboard> (scoreboard);
		for (int i = 1; i <= 3; i++)
			Make ("star_" + i, 2 * i - 4, 2);
	}
}
