using UnityEngine;

public class ItemAppearing : MonoBehaviour {
	public float timeLeft;

	public GameObject[] Items;
	bool chek;
	bool cheek;
	 int x;
	// Use this for initialization
	void Awake () 
	{
		x=0;
		chek = true;
		cheek = false;
	
		for (int i = 0; i < Items.Length; ++i)
		{
			Items[i].SetActive(false);
		}


	}
	// Update is called once per frame
	void Update () 
	{
		if (cheek)
		{
			return;
		}
	
		if(PlayerPrefs.GetInt("GameOver")==1||PlayerPrefs.GetInt("Clear")==1)
		{
			for (int i = 0; i < Items.Length; ++i)
			{
				Items[i].SetActive(false);
			}

			cheek = true;
			return;
		}


		timeLeft += Time.deltaTime * 0.5f;


		if (chek)
		{
			if ((int)timeLeft== x)
			{
				Items[x].SetActive(true);
				x = x + 1;
			
				if (x == Items.Length)
				{
					chek = false;
				}

			}
		}
	
	}
}
