using UnityEngine;

/// <summary>
/// Loads the chosen primary and secondary guns from Resources by name and mounts them under this
/// object.
/// </summary>
public class IS_GameCreateGun : MonoBehaviour {
	
	public GameObject PrimaryGun;
	public GameObject SecondaryGun;
	
	// Use this for initialization
	void Start () {
		IS_GameGetSet getset = new IS_GameGetSet();
		
		PrimaryGun = (GameObject)Resources.Load(getset.PrimaryNameGun);
		SecondaryGun = (GameObject)Resources.Load(getset.SecondaryNameGun);
		
		// Resources.Load gives null when no asset has that name, so a missing gun is just skipped.
		if (PrimaryGun)
		{
			GameObject gunPr = (GameObject)Instantiate(PrimaryGun,Vector3.zero,Quaternion.identity);
			// Parented first, so the local values below place the gun at this object.
			gunPr.transform.parent = transform;
			gunPr.transform.localPosition = Vector3.zero;
			gunPr.transform.LookAt(this.transform);
			// This rotation overrides the LookAt above.
			gunPr.transform.localRotation = Quaternion.Euler(-90,0,0);
		}
		
		if (SecondaryGun)
		{
			GameObject gunSe = (GameObject)Instantiate(SecondaryGun,Vector3.zero,Quaternion.identity);
			gunSe.transform.parent = transform;
			gunSe.transform.localPosition = Vector3.zero;
			gunSe.transform.LookAt(this.transform);
			gunSe.transform.localRotation = Quaternion.Euler(-90,0,0);
		}
		
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
