/*
 * Binds a UI toggle to the saved vibration flag: it is loaded at Start, and 1 or 0 is written and
 * saved on every change.
 */
using UnityEngine;

public class VibrateControl : MonoBehaviour {
	public UIToggle ToggleButton;

	// Use this for initialization
	void Start () {
		ToggleButton.value = PlayerPrefs.GetInt(GameConfig.KEY_ENABLE_VIBRATE) == 1 ? true : false;
		EventDelegate.Add(ToggleButton.onChange, onValueChanged);
	}

	void onValueChanged(){
		PlayerPrefs.SetInt(GameConfig.KEY_ENABLE_VIBRATE, ToggleButton.value ? 1 : 0);
		PlayerPrefs.Save();
	}
}
