/*
 * Builds a walking route for an enemy and moves it along a spline with LeanTween. At Start it
 * finds five spawn markers. For the marker within 10 units, it picks one of two numbered waypoint
 * chains at random. It then fills path with that marker's position followed by consecutively named
 * waypoints. The walk animation plays during the move, and idle plays on completion.
 */
using UnityEngine;

public class pathdemo : MonoBehaviour {
	public Vector3[] path;
	void OnDrawGizmos(){
		
		iTween.DrawPath(path);
	}
	public int speed = 1 ;
	Camera controlCamera;
	public GameObject[] PositionCreate;

	IS_GameAnimationEnemy anim;
	
	public void IdleAnimation(){
		anim.IdleAnimation();
	}


	void Start () {
		anim = gameObject.GetComponent<IS_GameAnimationEnemy>();
		int first = 0;
		int ip = 0;
		// PositionCreate needs at least five slots, or these assignments throw.
		PositionCreate[0] = GameObject.Find("Posion_1");
		PositionCreate[1] = GameObject.Find("Posion_2");
		PositionCreate[2] = GameObject.Find("Posion_3");
		PositionCreate[3] = GameObject.Find("Posion_4");
		PositionCreate[4] = GameObject.Find("Posion_5");
		if(Vector3.Distance( transform.position, PositionCreate[0].transform.position) < 10 ){
			// The integer Random.Range excludes its maximum, so x is 1 or 2, choosing the chain
			// that starts at 1 or the one that starts at 5.
			int x = Random.Range(1,3);
			if(x == 1){
				first = 1;
			}
			if(x!=1  )
			{first = 5 ;}
			path[0] = PositionCreate[0].transform.position;
		}
		if(Vector3.Distance( transform.position, PositionCreate[1].transform.position) < 10 ){
			int y = Random.Range(1,3);
			if(y == 1){
				first = 9;
			}
			if(y!=1){
				first = 13;
			}
			path[0] = PositionCreate[1].transform.position;
		}
		if(Vector3.Distance( transform.position, PositionCreate[2].transform.position) < 10 ){
			int z = Random.Range(1,3);
			if(z == 1){
				first = 17;
			}
			if(z!=1){
				first = 21;
			}
			path[0] = PositionCreate[2].transform.position;
		}
		if(Vector3.Distance( transform.position, PositionCreate[3].transform.position) < 10 ){
			int a = Random.Range(1,3);
			if(a == 1){
				first = 25;
			}
			if(a!=1){
				first = 29;
			}
			path[0] = PositionCreate[3].transform.position;
		}
		if(Vector3.Distance( transform.position, PositionCreate[4].transform.position) < 10 ){
			int b = Random.Range(1,3);
			if(b == 1){
				first = 33;
			}
			if(b!=1){
				first = 37;
			}
			path[0] = PositionCreate[4].transform.position;
		}

		for(ip = 1 ; ip < path.Length ; ip ++){
			// For example, with first = 9 and a path of length 5, this looks up objects named 9,
			// 10, 11 and 12.
			path[ip] = GameObject.Find( (first).ToString()).transform.position;
			first ++;
		}



		anim.WalkAnimation();
		
		LeanTween.moveSplineLocal(gameObject,path,10).setOnComplete(IdleAnimation);
		

		
	}
	
}
