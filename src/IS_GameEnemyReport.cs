/*
 * Billboards this object toward the object named FPSCamera and restarts its TweenAlpha from the
 * beginning on each enable.
 */
using UnityEngine;

public class IS_GameEnemyReport : MonoBehaviour {
	
	private GameObject cameraFPS;
	private float dis;
	private TweenAlpha tweenAlpha;
	
	// Use this for initialization
	void Awake () {
		cameraFPS = GameObject.Find("FPSCamera");
		tweenAlpha = gameObject.GetComponent<TweenAlpha>();
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(cameraFPS.transform);
		dis = Vector3.Distance(transform.position, cameraFPS.transform.position);
		// Scale grows 0.02 per unit of distance to offset perspective, so at 50 units x and y are
		// 1.
		transform.localScale = new Vector3(dis *0.02f,dis *0.02f,1);
	}
	
	void OnEnable()
	{
		tweenAlpha.ResetToBeginning();
		tweenAlpha.Play();
	}
}
