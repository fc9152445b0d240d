/*
 * Spawns the four enemy prefabs at spawn points picked through getset.ListPosion, walking its
 * entries 0 to 10 in turn. Spawning is timed with InvokeRepeating by method name. Callers start a
 * fixed or a random repeat for each type from the level, and stop each one with its cancel method.
 * Start also runs a coroutine that cancels any repeat of the four spawn methods one second in.
 */
using UnityEngine;
using System.Collections;

public class IS_GameCreateEnemyNew : MonoBehaviour {
	
	public GameObject[] Enemy;
	public GameObject[] PositionCreate;
	
	private IS_GameGetSet getset = new IS_GameGetSet();
	private float time = 0;
	private float timeD1 = 0;
	private float timeD2 = 0;
	private float timeD3 = 0;
	private float timeD4 = 0;
	
	// Use this for initialization
	void Start () {
		StartCoroutine("WaitCancelRepeating");
		// Spawning starts from the first ListPosion entry.
		getset.PositionCreate = 0;
	}
	
	// Update is called once per frame
	void Update () {	
		if(time <= 0)
		{
			CancelInvoke("CreaeteEnemyD1");
		}
	}
	
	public void CreateEnemyD1()
	{
		// ListPosion maps the running index to a slot in PositionCreate, and the prefab keeps its
		// own rotation. The index wraps after 10, so ListPosion needs 11 entries.
		Instantiate(Enemy[0], PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position, Enemy[0].transform.rotation);
		getset.PositionCreate++;
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;	
		}
	}
	
	public void CreateEnemyD2()
	{
		Instantiate(Enemy[1], PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position, Enemy[1].transform.rotation);
		getset.PositionCreate++;
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;	
		}
	}
	
	public void CreateEnemyD3()
	{
		Instantiate(Enemy[2], PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position, Enemy[2].transform.rotation);
		getset.PositionCreate++;
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;	
		}
	}
	
	public void CreateEnemyD4()
	{
		Instantiate(Enemy[3], PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position, Enemy[3].transform.rotation);
		getset.PositionCreate++;
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;	
		}
	}
	
	public void CreateEnemyD1Repeat(int level)
	{
		// A delay of 0 spawns at once. The interval uses integer division, so level 7 repeats
		// every 2 + 2 = 4 seconds.
		InvokeRepeating("CreateEnemyD1", 0, level/3 + 2);
	}
	
	public void CreateEnemyD2Repeat(int level)
	{
		InvokeRepeating("CreateEnemyD2", 0, level/3 + 1);
	}
	
	public void CreateEnemyD3Repeat(int level)
	{
		InvokeRepeating("CreateEnemyD3", 0, level/4);
	}
	
	public void CreateEnemyD4Repeat(int level)
	{
		InvokeRepeating("CreateEnemyD4", 0, level/4);
	}
	
	public void CreateEnemyD1WithTime(int level)
	{
		// The int Random.Range excludes its maximum and is drawn only once, which fixes the
		// interval: level 5 draws 1 to 6 seconds.
		InvokeRepeating("CreateEnemyD1", 0, Random.Range(level/3, 2*((level+1)/2) + 1));
	}
	
	public void CreateEnemyD2WithTime(int level)
	{
		InvokeRepeating("CreateEnemyD2", 0, Random.Range(level/3, 2*((level+1)/2) + 1));
	}
	
	public void CreateEnemyD3WithTime(int level)
	{
		InvokeRepeating("CreateEnemyD3", 0, Random.Range(level/4, 2*((level+1)/2) + 1));
	}
	
	public void CreateEnemyD4WithTime(int level)
	{
		InvokeRepeating("CreateEnemyD4", 0, Random.Range(level/4, 2*((level+1)/2) + 1));
	}
	
	IEnumerator WaitCancelRepeating()
	{
		yield return new WaitForSeconds(1);
		CancelInvoke("CreateEnemyD1");
		CancelInvoke("CreateEnemyD2");
		CancelInvoke("CreateEnemyD3");
		CancelInvoke("CreateEnemyD4");
	}
	
	public void CancelRepeatingCreateEnemyD1()
	{
		CancelInvoke("CreateEnemyD1");
	}
	
	public void CancelRepeatingCreateEnemyD2()
	{
		CancelInvoke("CreateEnemyD2");
	}
	
	public void CancelRepeatingCreateEnemyD3()
	{
		CancelInvoke("CreateEnemyD3");
	}
	
	public void CancelRepeatingCreateEnemyD4()
	{
		CancelInvoke("CreateEnemyD4");
	}
	
}
