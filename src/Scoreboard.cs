/*
 * Shows the result screen of a scored quiz from static counts set before the scene loads. Start
 * turns the wrong count into one to three stars. It records the three star positions, parks
 * unearned stars off screen and plays the cheers clip. OnGUI redraws the correct and wrong counts
 * each GUI event, with labels chosen by language and drawn with a one-pixel outline.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Scoreboard : MonoBehaviour {

	public static int scoreBenar;
	public static int scoreSalah;
	public static int totalSoal;
	public static string previousScene = string.Empty;

	int gotStar;

	public Font font;
	public AudioClip audioCheers;
	public AudioClip audioDefault;

	string scoreBenarLang; 
	string scoreSalahLang; 

	List<Vector3> starPosition = new List<Vector3>();
	// Use this for initialization
	void Start () {
		Debug.Log ("Skor Benar: " + scoreBenar + " Skor salah: " + scoreSalah);
		// With integer division and a totalSoal of 10, a wrong count of 10 or more gives 1 star,
		// 6 to 9 gives 2, and anything else gives 3. A totalSoal of 0 always gives 1.
		if (scoreSalah >= totalSoal) {
			gotStar = 1;
		} else if (scoreSalah > totalSoal / 2) {
			gotStar = 2;
		} else {
			gotStar = 3;
		}

		// Positions have to be saved before ShowStar moves every star away, since ShowStar
		// restores the earned ones from this list.
		getStarPosition ();
		ShowStar (gotStar);
		StartCoroutine (playSoundThenSetDefault ());
	}
	
	void OnGUI () {
		if (LanguageSetting.language.Equals ("Indonesia")) {
			scoreBenarLang = "Jawaban Benar: ";
			scoreSalahLang = "Jawaban Salah: ";
		} else {
			scoreBenarLang = "Correct Answer: ";
			scoreSalahLang = "Wrong Answer  : ";
		}
		// ConvertColor scales 0-255 channels to 0-1, so 189 becomes about 0.741.
		Color startColor = ConvertColor (189, 117, 13, 255);
		GUIStyle guiStyle = new GUIStyle ();
		guiStyle.fontSize = 25;
		guiStyle.alignment = TextAnchor.MiddleCenter;
		guiStyle.normal.textColor = startColor;
		guiStyle.font = font;

		// On a 1280 by 720 screen this gives x 580 and y 320. The wrong count sits 35 pixels
		// lower.
		Rect labelRect = new Rect ((Screen.width / 2) - 60, (Screen.height / 2) - 40, 100, 200);
		DrawOutline (labelRect, scoreBenarLang + scoreBenar.ToString (), guiStyle, Color.white, startColor);
		Rect labelRec = new Rect ((Screen.width / 2) - 60, (Screen.height / 2) - 5, 100, 200);
		DrawOutline (labelRec, scoreSalahLang + scoreSalah.ToString (), guiStyle, Color.white, startColor);

	}

	// Update is called once per frame
	void Update () {
		
	}

	void getStarPosition(){
		for (int i = 0; i < 3; i++) {
			GameObject star = GameObject.Find ("star_" + (i + 1));
			starPosition.Add (star.transform.position);
		}
	}

	void ShowStar(int nStar){
		for (int i = 1; i <= 3; i++) {
			GameObject star = GameObject.Find ("star_" + i);
			// Every star is first parked at x -200. The loop below brings back only the first
			// nStar.
			Vector3 pos = new Vector3 (-200, 0, 0);
			star.transform.position = pos;
		}

		for (int i = 1; i <= nStar; i++) {
			GameObject star = GameObject.Find ("star_" + i);
			star.transform.position = starPosition [i - 1];
		}
	}
		
	public static Color ConvertColor(int r, int g, int b, int a)
	{
		return new Color(r/255f, g/255f, b/255f, a/255f);
	}

	/// <summary>
	/// Draws the text four times in outColor, shifted one pixel left, right, up and down, then once
	/// in inColor at the original spot. Rect is a struct, so the caller's rect is unchanged, but
	/// the style's text color is left at inColor.
	/// </summary>
	public static void DrawOutline(Rect position, string text, GUIStyle style, Color outColor, Color inColor){
		style.normal.textColor = outColor;
		position.x--;
		GUI.Label (position, text, style);
		position.x += 2;
		GUI.Label (position, text, style);
		position.x--;
		position.y--;
		GUI.Label (position, text, style);
		position.y += 2;
		GUI.Label (position, text, style);
		position.y--;
		style.normal.textColor = inColor;
		GUI.Label (position, text, style);
	}

	/// <summary>
	/// Plays the cheers clip, then after its length sets the default clip without playing it.
	/// </summary>
	IEnumerator playSoundThenSetDefault(){
		GetComponent<AudioSource>().clip = audioCheers;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		GetComponent<AudioSource>().clip = audioDefault;
	}
}
