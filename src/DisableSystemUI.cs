using UnityEngine;

public class DisableSystemUI {

	/// <summary>
	/// Hides the system navigation bar by going full screen.
	/// </summary>
	public static void DisableNavUI () {
		Screen.fullScreen = true;
	}
}
