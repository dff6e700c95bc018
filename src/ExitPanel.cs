/*
 * Drives the slide-down exit confirmation panel. Each frame, Update moves "exit_panel" toward its
 * shown or hidden height according to the static exitState, hides the main buttons while the panel
 * is shown, and handles taps on its buttons. OnGUI draws the localized exit question only once the
 * panel has come to rest and isWantToExit is set. All of this state is static, so another script
 * opens the panel by setting exitState and isWantToExit.
 */
using UnityEngine;

public class ExitPanel : MonoBehaviour {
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
	GameObject gameobjectExit;
	public static ExitState exitState;
	
	public string[] mainListButtonName;
	/// <summary>
	/// Filled once in Start by name. GameObject.Find returns only active objects, so every listed
	/// button must be active when this starts; otherwise setActiveMainButton later meets a null
	/// entry.
	/// </summary>
	GameObject[] gameobjectMainButton;
	
	public static bool isActived;
	public static bool showMessages;
	public static bool isWantToExit;
	
	void Start () {
		// Clears RestartPanel's shared cash along with this panel's own statics, since static
		// fields keep their values across scene loads.
		RestartPanel.cash = string.Empty;
		isWantToExit = false;
		messages = string.Empty;
		gameobjectExit = GameObject.Find("exit_panel");
		exitState = ExitState.disappear;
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
		
		if(exitState==ExitState.appear)
		{
			setActiveMainButton(false);
			// Moves down 20 world units per second until y drops below 2. At 60 frames per second
			// that is about 0.33 units per frame, so the trip from 10.7 takes roughly 26 frames
			// before the message is allowed to show.
			if(gameobjectExit.transform.position.y>=2f)
			{
				gameobjectExit.transform.Translate(Vector3.down * (Time.deltaTime*20), Space.Self);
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
			if(gameobjectExit.transform.position.y<=10.7)
			{
				gameobjectExit.transform.Translate(Vector3.up * (Time.deltaTime*20), Space.Self);
			}
			isActived = true;
		}
		
		// A ray with zero direction acts as a point test that returns the collider under the
		// pointer. A tap counts when mouse button 0 is released or the first touch ends.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if(hit.collider != null)
		{	
			if(Input.GetMouseButtonUp(0)||(Input.touchCount > 0 && Input.GetTouch(0).phase==TouchPhase.Ended))
			{
				if(hit.collider.gameObject.name.Equals("close"))
				{
					exitState = ExitState.disappear;
				}
				else if(hit.collider.gameObject.name.Equals("yes_exit"))
				{
					isWantToExit = false;
					showMessages = false;
					exitState = ExitState.disappear;
	                Admob.ShowInterstitial();
					Application.LoadLevel("main menu");
				}
				else if(hit.collider.gameObject.name.Equals("no_exit"))
				{
					isWantToExit = false;
					showMessages = false;
					exitState = ExitState.disappear;
					Admob.ShowInterstitial();
				}
			}
        }			
	}
	
	public enum ExitState{appear,disappear};
	
	void OnGUI()
	{
		Position.ResizeGUI();
		
		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;
		style.fontSize = 30;
		
		if(isWantToExit)
		{
			messages = DialogDictionary.exitDialog;		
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
