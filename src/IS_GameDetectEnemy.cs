using UnityEngine;

/// <summary>
/// Activates TtReport once this object's viewport point lies in front of the camera and strictly
/// inside the Min/Max bounds (0..1 across the view).
/// </summary>
public class IS_GameDetectEnemy : MonoBehaviour {
	
	private Camera detectCamera;
	public GameObject TtReport;
	public float MaximumX;
	public float MaximumY;
	public float MinimumX;
	public float MinimumY;
	
	// Use this for initialization
	void Start () {
		detectCamera = GameObject.Find("FPSCamera").camera;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 pointOnScreen = detectCamera.WorldToViewportPoint(transform.position);
		if (pointOnScreen.z > 0 && pointOnScreen.x < MaximumX && pointOnScreen.x > MinimumX && pointOnScreen.y < MaximumY && pointOnScreen.y > MinimumY)
		{
			// Nothing here turns it off again; it stays shown until Hide is called.
			TtReport.SetActive(true);
		}
	}
	
	public void Hide()
	{
		TtReport.SetActive(false);
	}
	
}
