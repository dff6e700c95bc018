/*
 * Runs one round of a fifteen-question quiz with a countdown, three lifelines and a cash ladder.
 * Start resets the public static state, picks the Rupiah or USD ladder by
 * LanguageSetting.language, calls createSoal and asks the first question. generateSoal then picks
 * a random question for level nomorCurrentSoal. OnGUI draws and counts down on every GUI event,
 * while Update raycasts the pointer and hands clicks to playerAnswer, tampilkanBantuan or
 * passGame. Scene objects are found by a name prefix plus an answer letter or lifeline suffix, and
 * the other panels are driven through their static state fields. The round ends in generateSoal,
 * which stores GameOver.earn and loads the game over scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Millionaire : MonoBehaviour {

	int nomorSoal;
	string stringSoal;
	/// <summary>
	/// The four answer texts in order A to D. The index matches availableAnswer and candAnswer,
	/// which is how fifty-fifty clears a slot by position.
	/// </summary>
	string[] jawaban = new string[4];
	/// <summary>
	/// Each character is appended to "jawab_", "lock_" and "correct_" to find the answer objects in
	/// the scene.
	/// </summary>
	string availableAnswer = "ABCD";
	/// <summary>
	/// Suffixes appended to "bantuan_" and "disable_" to find the lifeline buttons and their
	/// crossed-out sprites.
	/// </summary>
	string[] bantuan = { "phones","fifty","audience"};

	/// <summary>
	/// A single letter "A" to "D" taken from the question data. jawabanBenarIsi holds the matching
	/// answer text.
	/// </summary>
	public static string jawabanBenar;
	public static string jawabanBenarIsi;
	string jawabanUser;
	string pilihBantuan;

    public Vector3 offset;
    private Camera cam;

	public AudioClip audioClipDefault;
	public AudioClip backgroundMusic;
	public AudioClip audioMulai;
	public AudioClip audioJawabanBenar;
	public AudioClip audioJawabanSalah;   
	public AudioClip audioKlikJawaban;
	public AudioClip audioHelpPhone;
	public AudioClip audioHelpAudience;
	public AudioClip audioHelpFifty;
	/// <summary>
	/// Zero-based level of the question on screen, which is also the number of correct answers so
	/// far. It indexes daftarSemuaSoal, and cash with one subtracted.
	/// </summary>
	public static int nomorCurrentSoal;


	/// <summary>
	/// Fifteen rungs, where cash[n-1] is the amount held after n correct answers.
	/// </summary>
	string[] cash;
	string[] cashRp = {"50.000","125.000","250.000","500.000","1.000.000","2.000.000","4.000.000","8.000.000","16.000.000","32.000.000","64.000.000","125.000.000","250.000.000","500.000.000","1.000.000.000" };
	string[] cashUSD = { "100","200","300","500","1.000","2.000","4.000","8.000","16.000","32.000","64.000","125.000","250.000","500.000","1.000.000"};
	string[] cashEuro = { "100","200","300","500","1.000","2.000","4.000","8.000","16.000","32.000","64.000","125.000","250.000","500.000","1.000.000"};

	List<int> latestSoal = new List<int>();

	public GUIText myGuiText;
	public static string currentCash = "0";
	/// <summary>
	/// The guaranteed amount that GameOver.earn receives when the round ends by a wrong answer or
	/// by timeout.
	/// </summary>
	string safeCash= "0";
	private GameObject gameObjectTemp;
	private Vector3[] vectorTransformPosition;
	private SpriteRenderer lockRender;
	/// <summary>
	/// Starting at 31 makes the first drawn value 30, since truncating 30.98 gives 30.
	/// </summary>
	float timer = 31;
	bool bantuanFiftyActive = false;
	bool isPaused = false;

	public AudioClip audioTimer;
	bool isTickSoundPlay = false;
	bool isTimeUpAudioPlay = false;

	/// <summary>
	/// generateSoal reads selectedSoal from this object, so createSoal has to run before the first
	/// question.
	/// </summary>
	MySoal daftarSoal = new MySoal();

	public static bool isGameover = false;

	// Use this for initialization
	void Start () {
		// These statics outlive a scene reload, so every new round clears them here.
		isGameover = false;
        Admob.RequestInterstitial();

		isTickSoundPlay = false;
		isTimeUpAudioPlay = false;

		currentCash = "0";
		nomorCurrentSoal = 0;
		resetJawaban ();

		// Any language other than "Indonesia" uses the USD ladder.
		if (LanguageSetting.language.Equals ("Indonesia")) {
			cash = cashRp;
		} else {
			cash = cashUSD;
		}

		/*Pilihan soal sesuai bahasa masing2*/
		daftarSoal.createSoal (LanguageSetting.language);

		playSoundThenGenerateSoal ();
	}

	void OnGUI(){

		// OnGUI runs once for each GUI event, at least twice per frame (layout and repaint), so
		// the timer counts down on the repaint event alone.
		Position.ResizeGUI ();

		if (!isPaused && Event.current.type == EventType.Repaint) {
			timer -= Time.deltaTime;
		}

		// The timer is clamped at zero. timeIsUp is started once, as its first call sets
		// isTimeUpAudioPlay.
		if (timer <= 0) {
			timer = 0;
			if (!isTimeUpAudioPlay) {
				StartCoroutine(timeIsUp ());
			}
		} else if (timer == 28) {
							
		}

		// The timer never exceeds 31, so the modulo leaves it unchanged. Truncation means 5.9
		// already shows as 5 and turns red.
		int i = (int)timer % 60; //timer show as seconds

		GUIStyle timerStyle = new GUIStyle ();
		timerStyle.alignment = TextAnchor.MiddleCenter;

		//"15" (yellow) change to "5" (red)
		if (i > 5) {
			timerStyle.normal.textColor = Color.yellow;
		} else {
			// This runs on every GUI event while the display is 5 or less. playTick's flag keeps
			// it to one playback.
			playTick ();
			timerStyle.normal.textColor = Color.red;
		}
		timerStyle.fontSize = 40;
		GUI.Label (new Rect(-50,-100,200,300), i + "", timerStyle);

		GUIStyle textStyle = new GUIStyle();
		textStyle.alignment = TextAnchor.MiddleCenter;
		textStyle.normal.textColor = Color.white;
		// Questions longer than 200 characters drop to font size 25 so they fit the label.
		if (stringSoal.Length > 200) {
			textStyle.fontSize = 25;
		} else {
			textStyle.fontSize = 30;
		}
		GUI.Label (new Rect(340,360,650,300),  stringSoal, textStyle);

		//A,B,C,D
		textStyle.alignment = TextAnchor.MiddleLeft;
		// The length of answer A alone sets the font for all four answers. After fifty-fifty
		// empties A, the font stays at 30.
		if (jawaban [0].Length > 15) {
			textStyle.fontSize = 25;
		} else {
			textStyle.fontSize = 30;
		}
		textStyle.normal.textColor = Color.yellow;
		GUI.Label (new Rect(100,460,200,300),  "A: ", textStyle);
		GUI.Label (new Rect(730,460,200,300),  "B: ", textStyle);
		GUI.Label (new Rect(100,535,200,300),  "C: ", textStyle);
		GUI.Label (new Rect(730,535,200,300),  "D: ", textStyle);

		//text jawaban
		textStyle.normal.textColor = Color.white;
		GUI.Label (new Rect(150,460,200,300),  jawaban [0], textStyle);
		GUI.Label (new Rect(780,460,200,300),  jawaban [1], textStyle);
		GUI.Label (new Rect(150,535,200,300),  jawaban [2], textStyle);
		GUI.Label (new Rect(780,535,200,300),  jawaban [3], textStyle);

		// Recomputed every GUI event from the level. For example, level 3 with the Rupiah ladder
		// shows cash[2], "250.000".
		if (nomorCurrentSoal > 0) {
			currentCash = cash [nomorCurrentSoal - 1];
		}
		GUIStyle cashStyle = new GUIStyle ();
		cashStyle.fontSize = 40;
		cashStyle.alignment = TextAnchor.MiddleRight;
		cashStyle.normal.textColor = Color.yellow;
		GUI.Label (new Rect(1050,-100,200,300), DialogDictionary.currency+" "+currentCash, cashStyle);

		// This refreshes at levels 0, 5, 10 and 15, e.g. at level 5 safeCash becomes the cash
		// reached, cash[4]. That is the amount paid out at game over.
		if (nomorCurrentSoal % 5 == 0) {
			safeCash = currentCash;
		}

		cashStyle.normal.textColor = Color.white;
		GUI.Label (new Rect(500,610,200,300),  "Loading Ads...", cashStyle);
	}

	void Update () {

		// A zero-direction ray reports the collider lying under the pointer's world point.
		// Disabled colliders are not hit, which is how clicks get switched off.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

		if (hit.collider != null) {
			// Names are tested in this order, so an object whose name contains "jawab" is always
			// treated as an answer.
			if (hit.collider.gameObject.name.Contains ("jawab")) {
				if (Input.GetMouseButtonUp (0) || Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended) {
					// Skips the six characters of "jawab_" and keeps the letter, so "jawab_C"
					// becomes "C". The name has to follow exactly that form.
					jawabanUser = hit.collider.gameObject.name.Substring(6);
					// Answer colliders go off at once, so later frames can't start a second
					// playerAnswer while the first one is still running.
					enableClick(false);
					StartCoroutine (playerAnswer());
				}
			} else if (hit.collider.gameObject.name.Contains ("bantuan")) {
				
				if (Input.GetMouseButtonUp (0) || Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended) {
					// The full object name, such as "bantuan_fifty", which tampilkanBantuan
					// compares as a whole.
					pilihBantuan = hit.collider.gameObject.name;
					StartCoroutine (tampilkanBantuan(pilihBantuan));
				}
			} else if (hit.collider.gameObject.name.Contains ("pass_button")) {
				if (Input.GetMouseButtonUp (0) || Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended) {
					Debug.Log ("pass");
					passGame();
				}
			}
		}
		// The back key counts wherever the pointer was last left.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Admob.ShowInterstitial();
			Debug.Log("show inters");
			exitGame();
		}
	}

	/// <summary>
	/// The question is set up first and the start sound plays over it. Nothing waits for the clip
	/// to finish.
	/// </summary>
	void playSoundThenGenerateSoal(){
		generateSoal ();
		GetComponent<AudioSource>().clip = audioMulai;
		GetComponent<AudioSource>().Play();
	}

		

	void generateSoal(){

		// After the fifteenth question the top prize, or once isGameover is set the safe amount,
		// is stored and the game over scene is loaded.
		if (nomorCurrentSoal+1 > 15 || isGameover) {
			GameOver.earn = isGameover ? safeCash : DialogDictionary.maxWin;
			Admob.bannerView.Hide ();
			Admob.ShowInterstitial ();
			Application.LoadLevel ("game over");
			return;
		}

		// Unpauses the countdown and restores 31 seconds and the tick flag for the new question.
		isPaused = false;
		timer = 31;
		isTickSoundPlay = false;
		// Turns back on every answer collider, including any that fifty-fifty or Update switched
		// off.
		enableClick (true);

		int maks = daftarSoal.selectedSoal.daftarSemuaSoal [nomorCurrentSoal].soal.Length;
		// Random.Range excludes the int maximum, so rand runs from 0 to maks-1. An empty list for
		// this level gives 0, and the index below then throws.
		int rand = Random.Range(0,maks);
	
		stringSoal = daftarSoal.selectedSoal.daftarSemuaSoal [nomorCurrentSoal].soal [rand].isi_soal;
		jawaban[0] = daftarSoal.selectedSoal.daftarSemuaSoal [nomorCurrentSoal].soal [rand].pilihanA;
		jawaban[1] = daftarSoal.selectedSoal.daftarSemuaSoal [nomorCurrentSoal].soal [rand].pilihanB;
		jawaban[2] = daftarSoal.selectedSoal.daftarSemuaSoal [nomorCurrentSoal].soal [rand].pilihanC;
		jawaban[3] = daftarSoal.selectedSoal.daftarSemuaSoal [nomorCurrentSoal].soal [rand].pilihanD;
		// The loop maps the letter to its text, so "C" yields jawaban[2]. Any other value leaves
		// jawabanBenarIsi as it was.
		jawabanBenar = daftarSoal.selectedSoal.daftarSemuaSoal [nomorCurrentSoal].soal [rand].jawaban;
		string[] candAnswer = { "A", "B", "C", "D" };
		for (int i = 0; i < candAnswer.Length; i++) {
			if (jawabanBenar.Equals (candAnswer [i])) {
				jawabanBenarIsi = jawaban [i];
			}
		}
	}

	IEnumerator tampilkanBantuan(string bantuan){
		ExitPanel.exitState = ExitPanel.ExitState.disappear;
		RestartPanel.restartState = RestartPanel.RestartState.disappear;
		// The clicked lifeline's collider is switched off, so it can't be chosen again while that
		// stays so.
		GameObject.Find (bantuan).GetComponent<PolygonCollider2D> ().enabled = false;

		if (bantuan.Equals ("bantuan_fifty")) {
			GetComponent<AudioSource>().clip = audioHelpFifty;
			GetComponent<AudioSource>().Play();
			PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
			AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
			GameObject.Find ("disable_fifty").GetComponent<SpriteRenderer> ().enabled = true;
			string[] candAnswer = { "A", "B", "C", "D" };

			int i = 0, K = 0, lastRemoved = 0;
			// Removes exactly two wrong answers by clearing their text and their collider. Because
			// only two are taken, checking K against the last removal is enough to keep them
			// distinct. lastRemoved starts at 0, so A is never the first removal.
			while (i < 2) {
				K = Random.Range (0, candAnswer.Length);
				if (!candAnswer [K].Equals (jawabanBenar) && K != lastRemoved) { 
					jawaban [K] = string.Empty; 
					// The emptied slot also loses its collider so it can't be clicked.
					// generateSoal turns it back on for the next question.
					GameObject.Find ("jawab_" + candAnswer [K]).GetComponent<BoxCollider2D> ().enabled = false;
					lastRemoved = K;
					i++;
				}
			}
		} else if (bantuan.Equals ("bantuan_phones")) {
			GetComponent<AudioSource>().clip = audioHelpPhone;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0);
			GameObject.Find ("disable_phones").GetComponent<SpriteRenderer> ().enabled = true;
			AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
			PassPanel.passState = PassPanel.PassState.disappear;
			PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.appear;
		} else if (bantuan.Equals ("bantuan_audience")) {
			GetComponent<AudioSource>().clip = audioHelpAudience;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0);
			// The level is sent as three bands: questions 1 to 4 give 1, 5 to 9 give 2, and 10 to
			// 15 give 3. For example, nomorCurrentSoal 4 is question 5, which gives 2.
			if (nomorCurrentSoal + 1 >= 5 && nomorCurrentSoal + 1 < 10) {
				AskAudiencePanel.levelSoal = 2;
			} else if (nomorCurrentSoal + 1 >= 10) {
				AskAudiencePanel.levelSoal = 3;
			} else {
				AskAudiencePanel.levelSoal = 1;
			}
			GameObject.Find ("disable_audience").GetComponent<SpriteRenderer> ().enabled = true;
			PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
			PassPanel.passState = PassPanel.PassState.disappear;
			AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.appear;
		}
	}


	/// <summary>
	/// Shows the locked choice, waits for the click sound, reveals the correct letter, and then
	/// advances or ends the round.
	/// </summary>
	IEnumerator playerAnswer(){
		PassPanel.passState = PassPanel.PassState.disappear;
		PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
		AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;

		// The countdown is frozen during the reveal, so timeIsUp can't fire while the answer is
		// being judged.
		isPaused = true;
		GameObject.Find ("lock_" + jawabanUser).GetComponent<SpriteRenderer> ().enabled = true;
		GetComponent<AudioSource>().clip = audioKlikJawaban;
		GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (GetComponent<AudioSource>().clip.length);
		GetComponent<AudioSource>().clip = audioClipDefault;
		// The correct answer is lit in both branches, so a wrong pick still shows the right one.
		GameObject.Find ("correct_" + jawabanBenar).GetComponent<SpriteRenderer> ().enabled = true;
		if (jawabanUser.Equals (jawabanBenar)) {
			GetComponent<AudioSource>().clip = audioJawabanBenar;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (GetComponent<AudioSource>().clip.length);
			// Incrementing before generateSoal moves the ladder up one rung. After the fifteenth
			// correct answer, generateSoal takes its ending branch with maxWin.
			nomorCurrentSoal++;
			resetJawaban();
			playSoundThenGenerateSoal ();
		} else {
			isPaused = true;
			GetComponent<AudioSource>().clip = audioJawabanSalah;
			GetComponent<AudioSource>().Play();
			enableClick (false);

			PassPanel.passState = PassPanel.PassState.disappear;
			PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
			AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
			RestartPanel.restartState = RestartPanel.RestartState.appear;
			yield return new WaitForSeconds (GetComponent<AudioSource>().clip.length);
			// Setting isGameover makes the following generateSoal call store safeCash and leave
			// the scene rather than ask a question.
			isGameover = true;
			generateSoal();
		}
	}

	/// <summary>
	/// Ends the round when the countdown reaches zero. It closes the panels, shows the restart
	/// panel and waits for the wrong-answer sound before going to game over.
	/// </summary>
	IEnumerator timeIsUp(){
		// Flags the restart panel that the round ended by timeout rather than by a wrong answer.
		RestartPanel.isTimesUp = true;
			if (!isTimeUpAudioPlay) {
				GetComponent<AudioSource>().clip = audioJawabanSalah;
				GetComponent<AudioSource>().Play();
				isTimeUpAudioPlay = true;
			}
		enableClick (false);
		PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
		AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;

		ExitPanel.exitState = ExitPanel.ExitState.disappear;
		PassPanel.passState = PassPanel.PassState.disappear;
		RestartPanel.restartState = RestartPanel.RestartState.appear;

			// Waits the length of the wrong-answer clip before handing off to generateSoal's
			// ending branch.
			yield return new WaitForSeconds (GetComponent<AudioSource>().clip.length);
			isGameover = true;
			generateSoal();
		}

	/// <summary>
	/// Only opens the pass panel. The level and cash stay unchanged here.
	/// </summary>
	void passGame(){
		PassPanel.isWantToPass = true;
		PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
		AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
		ExitPanel.exitState = ExitPanel.ExitState.disappear;

		PassPanel.passState = PassPanel.PassState.appear;
	}

	void exitGame(){
		ExitPanel.isWantToExit = true;
		PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
		AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
		PassPanel.passState = PassPanel.PassState.disappear;

		ExitPanel.exitState = ExitPanel.ExitState.appear;
	}

	/// <summary>
	/// Each call looks up the four answer objects by name. If one is missing, Find gives null and
	/// GetComponent throws.
	/// </summary>
	void enableClick(bool enabled){
		for (int i = 0; i < availableAnswer.Length; i++) {
			if (enabled) {
				GameObject.Find ("jawab_" + availableAnswer[i]).GetComponent<BoxCollider2D> ().enabled = true;
			} else {
				GameObject.Find ("jawab_" + availableAnswer[i]).GetComponent<BoxCollider2D> ().enabled = false;
			}
		}
	}

	void enableBantuan(bool enabled){
		for (int i = 0; i < bantuan.Length; i++) {
			if (enabled) {
				GameObject.Find ("bantuan_" + bantuan [i]).GetComponent<PolygonCollider2D> ().enabled = true;
			} else {
				GameObject.Find ("bantuan_" + bantuan [i]).GetComponent<PolygonCollider2D> ().enabled = false;
			}
		}
	}

	/// <summary>
	/// Hides every lock and correct marker so the next question starts unmarked.
	/// </summary>
	void resetJawaban(){
		for (int i = 0; i < availableAnswer.Length; i++) {
			GameObject.Find ("lock_" + availableAnswer[i]).GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("correct_" + availableAnswer[i]).GetComponent<SpriteRenderer> ().enabled = false;
		}
	}

	void resetBantuan(){
		for (int i = 0; i < bantuan.Length; i++) {
			GameObject.Find ("disable_" + bantuan[i]).GetComponent<SpriteRenderer> ().enabled = false;
		}
	}


	/// <summary>
	/// Plays whatever clip is set, then after its length swaps in the default clip without playing
	/// it.
	/// </summary>
	IEnumerator playSoundThenSetDefault(){
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		GetComponent<AudioSource>().clip = audioClipDefault;
	}

	/// <summary>
	/// Same pattern as above, but it loads the wrong-answer clip first.
	/// </summary>
	IEnumerator playWrongAnswerSoundThenSetDefault(){
		GetComponent<AudioSource>().clip = audioJawabanSalah;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		GetComponent<AudioSource>().clip = audioClipDefault;
	}

	void playTick(){
		// isTickSoundPlay is cleared with the timer for each new question, so the tick plays once
		// per question.
		if (!isTickSoundPlay) {
			GetComponent<AudioSource>().clip = audioTimer;
			GetComponent<AudioSource>().Play ();
		}
		isTickSoundPlay = true;
	}
}
