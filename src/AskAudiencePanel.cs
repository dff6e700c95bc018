using UnityEngine;

/// <summary>
/// Slides the audience panel down into view while hiding the main buttons, shows the audience's
/// vote once it has settled, and slides it back up when "close" is tapped.
/// </summary>
public class AskAudiencePanel : MonoBehaviour {

	public enum AskAudienceState{appear,disappear};

	private GameObject gameobjectAskAudience;
	public static AskAudienceState askAudienceState;
	/// <summary>
	/// 1 for questions 1 to 4, 2 for 5 to 9, 3 for 10 to 15; set by Millionaire.
	/// </summary>
	public static int levelSoal;
	public string[] mainListButtonName;
	private GameObject[] gameobjectMainButton;

	private bool showVote;
	/// <summary>
	/// The percentages for A to D, drawn once each time the panel is shown; null while hidden.
	/// </summary>
	private int[] vote;

	// Use this for initialization
	void Start () {
		gameobjectAskAudience = GameObject.Find ("audience_panel");
		askAudienceState = AskAudienceState.disappear;
		showVote = false;
		gameobjectMainButton = new GameObject[mainListButtonName.Length];
		for (int i = 0; i < mainListButtonName.Length; i++) {
			gameobjectMainButton [i] = GameObject.Find (mainListButtonName [i]);
		}
	}

	// Update is called once per frame
	void Update () {
		if (askAudienceState == AskAudienceState.appear) {
			setActiveMainButton (false);
			if (vote == null) {
				vote = drawVote ();
			}
			if (gameobjectAskAudience.transform.position.y >= 2) {
				gameobjectAskAudience.transform.Translate (Vector3.down * (Time.deltaTime * 20));
			} else {
				showVote = true;
			}
		} else {
			showVote = false;
			vote = null;
			setActiveMainButton (true);
			if (gameobjectAskAudience.transform.position.y <= 10.7) {
				gameobjectAskAudience.transform.Translate (Vector3.up * (Time.deltaTime * 20));
			}
		}

		RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
		if (hit.collider != null) {
			if(Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)){
				if (hit.collider.gameObject.name.Equals ("close")) {
					askAudienceState = AskAudienceState.disappear;
				}
			}
		}
	}

	/// <summary>
	/// The right answer gets 51 to 70 percent at level 1, 15 less at each level above; the wrong
	/// answers share the rest at random, so at level 1 the right answer always leads.
	/// </summary>
	int[] drawVote(){
		int benar = "ABCD".IndexOf (Millionaire.jawabanBenar);
		int[] persen = new int[4];
		persen [benar] = Random.Range (51, 71) - (levelSoal - 1) * 15;
		int sisa = 100 - persen [benar];
		for (int i = 0; i < 4; i++) {
			if (i != benar) {
				persen [i] = Random.Range (0, sisa + 1);
				sisa -= persen [i];
			}
		}
		// What is left goes to a wrong answer, so the four sum to 100.
		persen [(benar + 1) % 4] += sisa;
		return persen;
	}

	void OnGUI(){
		Position.ResizeGUI ();
		GUIStyle style = new GUIStyle ();
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;
		style.fontSize = 30;
		if (showVote) {
			string candAnswer = "ABCD";
			for (int i = 0; i < 4; i++) {
				GUI.Label (new Rect (340 + 150 * i, 120, 100, 300), candAnswer [i] + ": " + vote [i] + "%", style);
			}
		}
	}

	private void setActiveMainButton(bool set){
		foreach (GameObject gameobject in gameobjectMainButton) {
			gameobject.SetActive (set);
		}
	}
}
