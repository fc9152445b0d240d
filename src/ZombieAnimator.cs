/*
 * Exposes public methods that other scripts call to fire named triggers on this object's Animator.
 * The Animator is cached in Start, so any call made before Start finds anim unset.
 */
using UnityEngine;

public class ZombieAnimator : MonoBehaviour {
	Animator anim;

	// Use this for initialization
	void Start () {
	
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void activeAnimator(){
		anim.SetTrigger("run");
	}

	public void activeReady(){
		anim.SetTrigger("ready");
	}

	public void activeDead(){
		// Clears a pending crouch trigger so the Animator cannot consume it after the death
		// transition.
		anim.ResetTrigger("crouch");
		anim.SetTrigger("die");
	}
	public void activeCrouch(){
		anim.SetTrigger("crouch");
	}
	public void Dectect(){
		anim.SetTrigger("Detect");
	}
	public void Hurt(){
		anim.SetTrigger("Hurt");
	}
	public void BodyDie(){
		anim.SetTrigger("BodyShotDie");

	}
	public void HeadshotDie(){
		anim.SetTrigger("HeadShotDie");
	}
	public void Fire(){
		anim.SetTrigger("Fire");
	}
	public void PauseFire(){
		anim.SetTrigger("PauseFire");

	}
}
