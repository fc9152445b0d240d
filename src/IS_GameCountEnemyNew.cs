/*
 * Gives the number of enemies of each of four kinds for a level: a sine that advances 15 degrees
 * per level, plus a slow linear rise, truncated to an int, floored at 0 and kept in SoLuong.
 */
using UnityEngine;

public class IS_GameCountEnemyNew : MonoBehaviour {

	public int SoLuong = 0;
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	public int SoLuongD1(int level) {
		// For level 1, sin 90° is 1, so 2.3 + 2.4 + 0.22 = 4.92, which truncates to 4.
		SoLuong = (int)( 2.3 + Mathf.Abs(Mathf.Sin((75 + (level*15)) * Mathf.PI/180)) * 2.4 + level/4.6);
		if (SoLuong <= 0) {
			SoLuong = 0;
		}
		return SoLuong;
	}
	
	public int SoLuongD2(int level) {
		SoLuong = (int)( -1d + Mathf.Abs(Mathf.Sin((50 + (level*15)) * Mathf.PI/180)) * 2.5 + level/5.5);
		if (SoLuong <= 0) {
			SoLuong = 0;
		}
		return SoLuong;
	}
	
	public int SoLuongD3 (int level) {
		SoLuong = (int)( -1f + Mathf.Abs(Mathf.Sin((-40 + (level*15)) * Mathf.PI/180)) * 3f + level/7.3);
		if (SoLuong <= 0) {
			SoLuong = 0;
		}
		return SoLuong;
	}
	
	public int SoLuongD4(int level) {
		SoLuong = (int)( -1d + Mathf.Abs(Mathf.Sin((-15 + (level*15)) * Mathf.PI/180)) * 2.5 + level/8.7);
		if (SoLuong <= 0) {
			SoLuong = 0;
		}
		return SoLuong;
	}
}
