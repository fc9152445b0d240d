using UnityEngine;

public class IS_GameHealthBarEnemy : MonoBehaviour {

	/// <summary>
	/// Shows b fifths of the bar, b running from 5 down to 0.
	/// </summary>
	public void ApplyDame (int b) {
		GetComponent<UISlider> ().value = b / 5f;
	}
}
