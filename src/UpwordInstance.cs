using UnityEngine;

public class UpwordInstance : MonoBehaviour {

	public GameObject[] clone;
	int t;
	bool Chk;
	void Awake()
	{
		Chk = true;
	}


	void OnEnable()
	{
		Chk = true;
	}

	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("GameOver") == 1)
		{
			Chk = false;
		}
		else
		{
			Chk = true;
		}
	}

	public void Bee1()
	{
		if (Chk)
		{
		Instantiate(clone[0]);
		}
	}
	public void Bee2()
	{
		if (Chk)
		{
			Instantiate(clone[1]);
		}
	}
	public void Bee3()
	{
		if (Chk)
		{
			Instantiate(clone[2]);
		}
	}
	public void Bee4()
	{
		if (Chk)
		{
			Instantiate(clone[3]);
		}
	}
	public void Bee5()
	{
		if (Chk)
		{
			Instantiate(clone[4]);
		}
	}
	public void Bee6()
	{
		if (Chk)
		{
			Instantiate(clone[5]);
		}
	}
	public void Bee7()
	{
		if (Chk)
		{
			Instantiate(clone[6]);
		}
	}
	public void Bee8()
	{
		if (Chk)
		{
			Instantiate(clone[7]);
		}
	}
	public void Bee9()
	{
		if (Chk)
		{
			Instantiate(clone[8]);
		}
	}
	public void Bee10()
	{
		if (Chk)
		{
			Instantiate(clone[9]);
		}
	}
	public void Bee11()
	{
		if (Chk)
		{
			Instantiate(clone[10]);
		}
	}
	public void Bee12()
	{
		if (Chk)
		{
			Instantiate(clone[11]);
		}
	}
}
