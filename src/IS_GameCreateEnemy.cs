using UnityEngine;

/// <summary>
/// Base holding enemy prefabs and a shared IS_GameGetSet instance; subclasses such as
/// IS_GameCreateEnemy_D1 inherit both.
/// </summary>
public class IS_GameCreateEnemy : MonoBehaviour {
	
	public GameObject[] Enemy;
	public IS_GameGetSet getset = new IS_GameGetSet();
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
