/*
 * Loads a gun's saved damage, accuracy and zoom upgrades from PlayerPrefs into a private
 * IS_GameGetSet, using NameGun plus a suffix as each key.
 */
using UnityEngine;

public class IS_GameValueUprade : MonoBehaviour {
	
	public string NameGun ;
	IS_GameGetSet getsetValueGun = new IS_GameGetSet();
	void Awake(){

	}
	void Start () {
		getsetValueGun.UpradeDamage =  PlayerPrefs.GetFloat(NameGun +  "UpgradeDamage");
		getsetValueGun.UpgradeAccuracy = PlayerPrefs.GetFloat(NameGun +  "UpgradeAccuracy");
		getsetValueGun.UpgradeZoom = PlayerPrefs.GetFloat(NameGun +  "UpgradeZoom");
		
	
	}
	void OnEnable(){
		// Repeats the Start reads so values stored elsewhere are picked up each time the object is
		// re-enabled.
		getsetValueGun.UpradeDamage =  PlayerPrefs.GetFloat(NameGun +  "UpgradeDamage");
		getsetValueGun.UpgradeAccuracy = PlayerPrefs.GetFloat(NameGun +  "UpgradeAccuracy");
		getsetValueGun.UpgradeZoom = PlayerPrefs.GetFloat(NameGun +  "UpgradeZoom");
	}
	

}
