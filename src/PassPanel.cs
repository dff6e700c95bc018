/*
 * Uses the same slide-in panel logic as the exit panel, for the pass confirmation. Update moves
 * "pass_panel" according to the static passState, toggles the main buttons and handles taps. OnGUI
 * shows the localized pass question when isWantToPass is set and the panel is down. Confirming
 * ends the round, going either to the main menu or to the game over scene with the current cash.
 */
using UnityEngine;

public class PassPanel : MonoBehaviour {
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
	GameObject gameobjectPass;
	public static PassState passState;
	
	public string[] mainListButtonName;
	GameObject[] gameobjectMainButton;
	
	public static bool isActived;
	public static bool showMessages;
	public static bool isWantToPass;
	
	void Start () {
		// Resets the cash shared with RestartPanel, because static fields keep their values across
		// scene loads.
		RestartPanel.cash = string.Empty;
		isWantToPass = false;
		messages = string.Empty;
		gameobjectPass = GameObject.Find("pass_panel");
		passState = PassState.disappear;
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
		
		if(passState==PassState.appear)
		{
			setActiveMainButton(false);
			if(gameobjectPass.transform.position.y>=2f)
			{
				gameobjectPass.transform.Translate(Vector3.down * (Time.deltaTime*20), Space.Self);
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
			// While hidden, the panel moves up until y passes 10.7, and isActived stays true,
			// readable by other scripts through the static field.
			if(gameobjectPass.transform.position.y<=10.7)
			{
				gameobjectPass.transform.Translate(Vector3.up * (Time.deltaTime*20), Space.Self);
			}
			isActived = true;
		}
		
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if(hit.collider != null)
		{	
			if(Input.GetMouseButtonUp(0)||(Input.touchCount > 0 && Input.GetTouch(0).phase==TouchPhase.Ended))
			{
				if(hit.collider.gameObject.name.Equals("close"))
				{
					passState = PassState.disappear;
				}
				else if(hit.collider.gameObject.name.Equals("yes_button"))
				{
					isWantToPass = false;
					showMessages = false;
					passState = PassState.disappear;
					// A current cash of exactly the text "0" skips the game over scene and shows
					// an interstitial before the main menu.
					if(Millionaire.currentCash.Equals("0"))
					{
	                	Admob.ShowInterstitial();
						Application.LoadLevel("main menu");
					}
					else
					{
						// Builds earn as the currency, a space, then the cash text: with "$" and
						// "32.000" it becomes "$ 32.000", which GameOver parses to 32000. For that
						// to work, currentCash must use dots for grouping and no other marks.
						GameOver.earn = DialogDictionary.currency+" "+Millionaire.currentCash;
						Application.LoadLevel("game over");
					}
				}
				else if(hit.collider.gameObject.name.Equals("no_button"))
				{
					// Declining only hides the panel; play goes on in this scene.
					isWantToPass = false;
					showMessages = false;
					passState = PassState.disappear;
				}
			}
        }			
	}
	
	public enum PassState{appear,disappear};
	
	void OnGUI()
	{
		Position.ResizeGUI();
		
		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;
		style.fontSize = 30;
		
		if(isWantToPass)
		{
			messages = DialogDictionary.passDialog;		
		}
		else
		{
			messages = string.Empty;
		}
		
		if(showMessages)
		{
			GUI.Label(new Rect(550, 80, 200, 300), messages, style);
		}
	}
	
	void setActiveMainButton(bool set)
	{
		foreach(GameObject gameobject in gameobjectMainButton)
		{
			gameobject.SetActive(set);
		}
	}
	
	/// <summary>
	/// Only Indonesian and English sprites exist, so for any other language the sprites keep what
	/// they had. Each listed name is looked up again every frame.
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
