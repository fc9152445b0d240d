/*
 * Initializes ads in Awake so Start can show the home ad.
 */
using UnityEngine;

public class InitAdmobView : MonoBehaviour {

    public bool Debug;

	void Awake () {
		AdmobManager.Manager.Initialize (Debug);
	}
	
	
	void Start () {
		AdmobManager.Manager.ShowHomeAd ();
	}
}
