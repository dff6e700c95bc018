/*
 * Slides a phone panel down into view while the static state is appear and hides the listed main
 * buttons; while the state is disappear it slides the panel back up and shows the buttons again.
 * Once the panel has dropped below y 2, showPhoneWords turns on, and OnGUI then draws the phone
 * dialog text followed by the correct answer. Releasing a click or touch over a collider named
 * "close" sets the state back to disappear. The state fields are static, so they are shared by
 * every instance.
 */
using UnityEngine;

public class PhoneFriendPanel : MonoBehaviour {

	public enum PhoneFriendState{appear,disappear};

	private GameObject gameobjectPhoneFriend;
	public static PhoneFriendState phoneFriendState;
	public string[] mainListButtonName;
	private GameObject[] gameobjectMainButton;

	public static bool isActived;
	public static bool showPhoneWords;

	// Use this for initialization
	void Start () {
		gameobjectPhoneFriend = GameObject.Find ("phone_panel");
		phoneFriendState = PhoneFriendState.disappear;
		isActived = false;
		showPhoneWords = false;
		// The button array is filled in the same order as mainListButtonName, and Update relies on
		// it being built here first.
		gameobjectMainButton = new GameObject[mainListButtonName.Length];
		for (int i = 0; i < mainListButtonName.Length; i++) {
			gameobjectMainButton [i] = GameObject.Find (mainListButtonName [i]);
		}
	}

	// Update is called once per frame
	void Update () {
		if (phoneFriendState == PhoneFriendState.appear) {
			setActiveMainButton (false);
			// The panel moves 20 units per second, which is about 0.33 units per frame at 60 fps,
			// and the text only shows once it has dropped below 2.
			if (gameobjectPhoneFriend.transform.position.y >= 2) {
				gameobjectPhoneFriend.transform.Translate (Vector3.down * (Time.deltaTime * 20));
			} else {
				showPhoneWords = true;
			}
			isActived = false;
		} else {
			showPhoneWords = false;
			setActiveMainButton (true);
			// Upward movement stops once y goes past 10.7.
			if (gameobjectPhoneFriend.transform.position.y <= 10.7) {
				gameobjectPhoneFriend.transform.Translate (Vector3.up * (Time.deltaTime * 20));
			}
			isActived = true;
		}

		// A ray with zero direction only tests the collider under the pointer's world position.
		RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
		if (hit.collider != null) {
			if(Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)){
				// Objects with "button" in their name are skipped before the close check.
				if (!hit.collider.gameObject.name.Contains ("button")) {
					if (hit.collider.gameObject.name.Equals ("close")) {
						Debug.Log (hit.collider.gameObject.name);
						phoneFriendState = PhoneFriendState.disappear;
					}
				}
			}
		}
	}

	void OnGUI(){
		Position.ResizeGUI ();
		GUIStyle style = new GUIStyle ();
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;
		style.fontSize = 30;
		string str = string.Empty;
		if (showPhoneWords) {
			str = DialogDictionary.phoneDialog + Millionaire.jawabanBenarIsi;
		}
		// The rect is in 1280x800 units because ResizeGUI has already scaled the GUI matrix.
		GUI.Label (new Rect (340, 120, 200, 300), str, style);
	}

	private void setActiveMainButton(bool set){
		foreach (GameObject gameobject in gameobjectMainButton) {
			gameobject.SetActive (set);
		}
	}
}
