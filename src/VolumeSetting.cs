using UnityEngine;
using UnityEngine.UI;


public class VolumeSetting : MonoBehaviour {

	public GameObject volumeSlider;
	/// <summary>
	/// Static so the chosen volume carries across scene loads; 0.75 is the value before the slider
	/// is touched.
	/// </summary>
	public static float volume = 0.75f;

	// Use this for initialization
	void Start () {
		// The slider starts at the stored volume, so reopening this scene shows the last choice.
		volumeSlider.GetComponent<Slider>().value = volume;
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame, so the static always matches the slider.
		volume = volumeSlider.GetComponent<Slider>().value;
		AudioListener.volume = volume;
	}
}
