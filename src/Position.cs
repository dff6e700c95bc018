/*
 * Pins an object to a chosen corner of a camera viewport, shifted by margins, and provides a
 * static helper that scales GUI laid out for 1280 by 800 to the current screen. Update maps the
 * chosen corner to viewport coordinates, and OnGUI turns those into a world position.
 */
using UnityEngine;

public class Position : MonoBehaviour {

	[System.Serializable]
	public enum Positioning{TOP_LEFT,TOP_RIGHT,BOTTOM_LEFT,BOTTOM_RIGHT};
	public Positioning position;

	public Camera camera = new Camera();

	private float x;
	private float y;

	public float x_margin;
	public float y_margin;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (position == Positioning.BOTTOM_LEFT) {
			x = 0.0f; y = 0.0f;
		} else if (position == Positioning.TOP_LEFT) {
			x = 0.0f; y = 1.0f;
		} else if (position == Positioning.BOTTOM_RIGHT) {
			x = 1.0f; y = 0.0f;
		} else if (position == Positioning.TOP_RIGHT) {
			x = 1.0f; y = 1.0f;
		}
	}

	void OnGUI(){
		// Viewport coordinates run from 0 to 1, so TOP_RIGHT (1,1) lands on the camera's upper
		// right corner at the near plane.
		transform.position = camera.ViewportToWorldPoint(new Vector3 (x, y, camera.nearClipPlane));
		transform.position = new Vector3 (transform.position.x + x_margin, transform.position.y + y_margin, camera.nearClipPlane);
	}

	public static void ResizeGUI()
	{
		// On a 1920x1200 screen the ratio is (1.5,1.5), so a label at x 340 draws at 510 pixels.
		Vector2 ratio = new Vector2(Screen.width / 1280F, Screen.height / 800F);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
	}

}
