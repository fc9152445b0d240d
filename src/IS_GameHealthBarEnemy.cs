using UnityEngine;

public class IS_GameHealthBarEnemy : MonoBehaviour {

	/// <summary>
	/// Shows fifthsLeft fifths of the bar, running from 5 down to 0.
	/// </summary>
	public void ApplyDame (int fifthsLeft) {
		GetComponent<UISlider> ().value = fifthsLeft / 5f;
	}
}
