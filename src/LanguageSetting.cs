using UnityEngine;

/// <summary>
/// The main menu: a tap on one of the language objects sets the language and starts a game.
/// </summary>
public class LanguageSetting : MonoBehaviour {

	/// <summary>
	/// Static so the chosen language carries across scene loads; null until one is chosen.
	/// </summary>
	public static string language;
	string[] daftarBahasa = {"Indonesia", "English", "German", "Russian", "French", "Spanish"};

	void Update () {
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if(hit.collider != null)
		{
			if(Input.GetMouseButtonUp(0)||(Input.touchCount > 0 && Input.GetTouch(0).phase==TouchPhase.Ended))
			{
				if(System.Array.IndexOf(daftarBahasa, hit.collider.gameObject.name) >= 0)
				{
					language = hit.collider.gameObject.name;
					Application.LoadLevel("game");
				}
			}
		}
	}
}
