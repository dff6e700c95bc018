/*
 * Shows the final prize on the game over scene. Start hides the banner, plays the sound, parses
 * the static earn set by the previous scene into score and picks the heading; OnGUI then draws the
 * heading and earn each frame, and Escape returns to the main menu.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	
	public AudioClip gameOverSound;
	
	public static string earn;
	int score;
	string congrats;
	
	void Start () {
		Admob.bannerView.Hide();
		gameObject.GetComponent<AudioSource>().clip = gameOverSound;
        gameObject.GetComponent<AudioSource>().Play();
		
		// earn must be the currency, then digits with dot separators: "$ 32.000" becomes " 32000",
		// which int.TryParse reads as 32000. Any other text, such as an empty earn, gives 0.
		string finalEarn = earn.Replace(DialogDictionary.currency,string.Empty);
		finalEarn = finalEarn.Replace(".",string.Empty);
		int.TryParse(finalEarn, out score);
				
		if(Millionaire.isGameover)
		{
			// This heading stays in English whatever the language setting.
			congrats = "Game Over! You got";
		}
		else
		{
			congrats = DialogDictionary.gameoverDialog;
		}
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("main menu");	
		}
	}
	
	void OnGUI()
	{
		Position.ResizeGUI();
		
		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;
		style.fontSize = 50;
		GUI.Label(new Rect(530, 180, 200, 300), congrats, style);

		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.yellow;
		style.fontSize = 100;
		// An empty earn is shown as "0"; this runs after Start has already parsed it.
		if(earn.Equals(string.Empty))
		{
			earn = "0";
		}
		GUI.Label(new Rect(530, 280, 200, 300), earn, style);
	}
}
