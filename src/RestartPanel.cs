/*
 * Runs the panel shown after a wrong answer or when time runs out. Update slides "restart_panel"
 * according to the static restartState and handles the yes and no taps. OnGUI picks the
 * wrong-answer or times-up text, sets cash from titikAman by question number and builds the
 * localized message. A no tap passes whatever cash OnGUI last computed to GameOver, so the two
 * methods depend on each other through the static cash field.
 */
using UnityEngine;

public class RestartPanel : MonoBehaviour {
	[System.Serializable]
    public class SpritesMultilanguage
    {
        public string spriteName;
        public Sprite spriteIndo;
        public Sprite spriteEng;
    }
    
    public SpritesMultilanguage[] spriteMultilanguage;
    
	public static string messages = string.Empty;
	public static string cash = string.Empty;
	GameObject gameobjectRestart;
	public static RestartState restartState;
	
	public string[] mainListButtonName;
	GameObject[] gameobjectMainButton;
	
	public static bool isActived;
	public static bool showMessages;
	public static bool isTimesUp;
	
	void Start () {
		cash = string.Empty;
		isTimesUp = false;
		messages = string.Empty;
		gameobjectRestart = GameObject.Find("restart_panel");
		restartState = RestartState.disappear;
		isActived = false;
		showMessages = false;
		
		//mainbutton
		gameobjectMainButton = new GameObject[mainListButtonName.Length];
		for(int i=0; i<mainListButtonName.Length; i++)
		{
			gameobjectMainButton[i] = GameObject.Find(mainListButtonName[i]);			
		}
	}
	
	void Update () {
		changeSpritesByLanguage();
		
		if(restartState==RestartState.appear)
		{
			setActiveMainButton(false);
			if(gameobjectRestart.transform.position.y>=2f)
			{
				gameobjectRestart.transform.Translate(Vector3.down * (Time.deltaTime*20), Space.Self);
			}
			else
			{
				showMessages = true;
			}
			isActived = false;
		}
		else
		{
			showMessages = false;
			setActiveMainButton(true);
			if(gameobjectRestart.transform.position.y<=10.7)
			{
				gameobjectRestart.transform.Translate(Vector3.up * (Time.deltaTime*20), Space.Self);
			}
			isActived = true;
		}
		
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if(hit.collider != null)
		{	
			if(Input.GetMouseButtonUp(0)||(Input.touchCount > 0 && Input.GetTouch(0).phase==TouchPhase.Ended))
			{
				if(hit.collider.gameObject.name.Equals("yes_restart"))
				{
					Debug.Log("restart");
					// Reloading the current scene reruns every Start, which resets this panel's
					// statics, including cash.
					Application.LoadLevel(Application.loadedLevelName);
				}
				else if(hit.collider.gameObject.name.Equals("no_restart"))
				{
					restartState = RestartState.disappear;
					// Cash stays empty while nomorCurrentSoal+1 is 5 or less, and in that case the
					// player goes straight to the main menu.
					if(cash.Equals(string.Empty))
					{
						Application.LoadLevel("main menu");
					}
					else
					{
						GameOver.earn = cash;
						Application.LoadLevel("game over");	
					}
				}
			}
        }			
	}
	
	public enum RestartState{appear,disappear};
	
	void OnGUI()
	{
		Position.ResizeGUI();
		
		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;
		style.fontSize = 30;
		
		string dialog = DialogDictionary.wrongAnswerDialog;
		if(isTimesUp)
		{
			dialog = DialogDictionary.timesUpDialog;
		}
		
		// Tests nomorCurrentSoal+1. A value of 7 gives 8, which lies in 6 to 10, so cash becomes
		// titikAman[0], or "$ 1.000" in English. A sum of 11 or more gives titikAman[1], and 5 or
		// less leaves cash as it was.
		if(Millionaire.nomorCurrentSoal+1>5 && Millionaire.nomorCurrentSoal+1<=10)
		{
			cash = DialogDictionary.titikAman[0];
		}
		else if(Millionaire.nomorCurrentSoal+1>10)
		{
			cash = DialogDictionary.titikAman[1];
		}
		
		if(showMessages)
		{
			// Messages are rebuilt only while the panel is down, but the label below is drawn
			// every frame with the last text built.
			if(!cash.Equals(string.Empty))
			{
				messages = DialogDictionary.restartDialogWithCash(dialog, cash);
			}
		   	else
			{
				messages = DialogDictionary.restartDialog(dialog);
			}
		}
		GUI.Label(new Rect(370, 80, 200, 300), messages, style);
	}
	
	void setActiveMainButton(bool set)
	{
		foreach(GameObject gameobject in gameobjectMainButton)
		{
			gameobject.SetActive(set);
		}
	}
	
	/// <summary>
	/// Only Indonesian and English sprites exist, so with any other or a null language the sprites
	/// are left as they are.
	/// </summary>
	void changeSpritesByLanguage()
    {
        if(LanguageSetting.language!=null)
        {
            if(LanguageSetting.language.Equals("Indonesia"))
            {
                for(int i=0 ; i<spriteMultilanguage.Length ; i++)
                {
                    GameObject.Find(spriteMultilanguage[i].spriteName).GetComponent<SpriteRenderer>().sprite = spriteMultilanguage[i].spriteIndo;
                }
            }
            else if(LanguageSetting.language.Equals("English"))
            {
                for(int i=0 ; i<spriteMultilanguage.Length ; i++)
                {
                    GameObject.Find(spriteMultilanguage[i].spriteName).GetComponent<SpriteRenderer>().sprite = spriteMultilanguage[i].spriteEng;
                }
            }
        }
    }
}
