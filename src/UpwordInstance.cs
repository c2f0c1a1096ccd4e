/*
 * Spawns prefabs on request: each public BeeN method instantiates clone[N-1], but only while
 * GameOver is not 1. canSpawn is recomputed from that flag every frame, so the values set in Awake
 * and OnEnable last only until the next Update.
 */
using UnityEngine;

public class UpwordInstance : MonoBehaviour {

	public GameObject[] clone;
	int t;
	bool canSpawn;
	void Awake()
	{
		canSpawn = true;
	}


	void OnEnable()
	{
		canSpawn = true;
	}

	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("GameOver") == 1)
		{
			canSpawn = false;
		}
		else
		{
			canSpawn = true;
		}
	}

	public void Bee1()
	{
		if (canSpawn)
		{
		// Instantiate without a position keeps the prefab's own placement, and BeeN needs clone to
		// hold at least N entries.
		Instantiate(clone[0]);
		}
	}
	public void Bee2()
	{
		if (canSpawn)
		{
			Instantiate(clone[1]);
		}
	}
	public void Bee3()
	{
		if (canSpawn)
		{
			Instantiate(clone[2]);
		}
	}
	public void Bee4()
	{
		if (canSpawn)
		{
			Instantiate(clone[3]);
		}
	}
	public void Bee5()
	{
		if (canSpawn)
		{
			Instantiate(clone[4]);
		}
	}
	public void Bee6()
	{
		if (canSpawn)
		{
			Instantiate(clone[5]);
		}
	}
	public void Bee7()
	{
		if (canSpawn)
		{
			Instantiate(clone[6]);
		}
	}
	public void Bee8()
	{
		if (canSpawn)
		{
			Instantiate(clone[7]);
		}
	}
	public void Bee9()
	{
		if (canSpawn)
		{
			Instantiate(clone[8]);
		}
	}
	public void Bee10()
	{
		if (canSpawn)
		{
			Instantiate(clone[9]);
		}
	}
	public void Bee11()
	{
		if (canSpawn)
		{
			Instantiate(clone[10]);
		}
	}
	public void Bee12()
	{
		if (canSpawn)
		{
			Instantiate(clone[11]);
		}
	}
}
