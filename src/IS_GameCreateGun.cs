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
		string NamePrimary = getset.PrimaryNameGun;
		string NameSecondary = getset.SecondaryNameGun;
		
		PrimaryGun = (GameObject)Resources.Load(NamePrimary);
		SecondaryGun = (GameObject)Resources.Load(NameSecondary);
		
		// Resources.Load gives null when no asset has that name, so a missing gun is just skipped.
		if (PrimaryGun)
		{
			GameObject gunPr = (GameObject)Instantiate(PrimaryGun,Vector3.zero,Quaternion.identity);
			gunPr.transform.localPosition = Vector3.zero;
			gunPr.transform.LookAt(this.transform);
			// This rotation overrides the LookAt above. Both are set before parenting, so they act
			// as world values.
			gunPr.transform.localRotation = Quaternion.Euler(-90,0,0);
			// The parent is set last and keeps world pose, so the gun ends up at the offset
			// between this object and the origin.
			gunPr.transform.parent = transform;
		}
		
		if (SecondaryGun)
		{
			GameObject gunSe = (GameObject)Instantiate(SecondaryGun,Vector3.zero,Quaternion.identity);
			gunSe.transform.localPosition = Vector3.zero;
			gunSe.transform.LookAt(this.transform);
			gunSe.transform.localRotation = Quaternion.Euler(-90,0,0);
			gunSe.transform.parent = transform;
		}
		
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
