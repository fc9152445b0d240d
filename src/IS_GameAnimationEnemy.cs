/*
 * Each public method names one clip and how it ends, and hands both to Play. No state is kept
 * between calls, so whichever method runs last decides the clip.
 */
using UnityEngine;

/// <summary>
/// Cross-fades the enemy's legacy Animation to one clip a state; idle, walk and run loop, the
/// others play once.
/// </summary>
public class IS_GameAnimationEnemy : MonoBehaviour {

	public void FireAnimation () {
		Play ("11Phoenix_Fixed_60_Fire_standing", WrapMode.Once);
	}
	public void FireSquatAnimation () {
		Play ("12Phoenix_Fixed_60_Fire_squat", WrapMode.Once);
	}
	public void ReloadStandSquatAnimation () {
		Play ("14Phoenix_Fixed_60_Reload_standing", WrapMode.Once);
	}
	public void HurtAnimation () {
		Play ("6Phoenix_Fixed_60_Hit_from_front", WrapMode.Once);
	}
	/// <summary>
	/// The same looping run clip that IS_GameNavEnemy.RunToLurk cross-fades to.
	/// </summary>
	public void RunAnimationwithHurt () {
		Play ("8Phoenix_Fixed_60_Run", WrapMode.Loop);
	}
	public void DieSquatAnimation () {
		Play ("4Phoenix_Fixed_60_Die_squat", WrapMode.Once);
	}
	public void DiewithHeadshotAnimation () {
		Play ("3Phoenix_Fixed_60_Die_headshot", WrapMode.Once);
	}
	public void IdleAnimation () {
		Play ("1Phoenix_Fixed_60_Idle", WrapMode.Loop);
	}
	public void WalkAnimation () {
		Play ("2Phoenix_Fixed_60_Walk", WrapMode.Loop);
	}

	/// <summary>
	/// The wrap mode is set on the whole Animation component before the cross-fade starts, so that
	/// the incoming clip starts with the mode chosen here.
	/// </summary>
	void Play (string clip, WrapMode mode) {
		animation.wrapMode = mode;
		animation.CrossFade (clip);
	}
}
