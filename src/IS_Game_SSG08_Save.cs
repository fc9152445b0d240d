/*
 * Keeps the SSG08 damage and max-zoom values in step with PlayerPrefs: it reads them on Awake and
 * on re-enable, then writes them back every frame.
 */
using UnityEngine;

public class IS_Game_SSG08_Save : MonoBehaviour {
	
	 IS_GameSliderGetSet getset = new IS_GameSliderGetSet ();
	
	void Awake () {
		IS_GameGunValue value = new IS_GameGunValue ();
		getset.Damage = PlayerPrefs.GetInt ("SSG08Damage");
		getset.MaxZoom = PlayerPrefs.GetInt ("SSG08Zoom");
	}
	void OnEnable(){
		getset.Damage = PlayerPrefs.GetInt ("SSG08Damage");
		getset.MaxZoom = PlayerPrefs.GetInt ("SSG08Zoom");
	}
	void Update () {
		PlayerPrefs.SetInt ("SSG08Damage", getset.Damage);
		PlayerPrefs.SetInt ("SSG08Zoom", getset.MaxZoom);
	}


}
