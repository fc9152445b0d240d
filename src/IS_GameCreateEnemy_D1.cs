using UnityEngine;

/// <summary>
/// Adds no behaviour of its own; only the inherited Enemy and getset fields are used.
/// </summary>
public class IS_GameCreateEnemy_D1 : IS_GameCreateEnemy {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

}
