using UnityEngine;

/// <summary>
/// Runs the enemy to its lurk point, where it crouches; a dead enemy no longer moves.
/// </summary>
public class IS_GameNavEnemy : MonoBehaviour {

	NavMeshAgent agent;
	Vector3 lurkPosition;
	bool running;
	bool die;

	void Awake () {
		agent = GetComponent<NavMeshAgent> ();
	}

	void Update () {
		if (running && Vector3.Distance (transform.position, lurkPosition) < 0.1f) {
			running = false;
			agent.Stop ();
			animation.wrapMode = WrapMode.Loop;
			animation.CrossFade ("10Phoenix_Fixed_60_Combat_Mode_Squat");
		}
	}

	public void RunToLurk () {
		if (die) {
			return;
		}
		lurkPosition = GetComponent<IS_GameEnemyStatus> ().targetPosiotion1.transform.position;
		// The same speed that IS_GameEnemyStatus.WaitForSpeed gives back after a hit.
		agent.speed = 4;
		agent.SetDestination (lurkPosition);
		animation.wrapMode = WrapMode.Loop;
		animation.CrossFade ("8Phoenix_Fixed_60_Run");
		running = true;
	}

	public void CheckDie (bool die) {
		this.die = die;
		if (die) {
			running = false;
		}
	}

	public void StopMove () {
		agent.Stop ();
	}
}
