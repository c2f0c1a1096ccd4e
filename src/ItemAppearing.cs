/*
 * Reveals the Items one at a time on a clock running at half real time, and hides all of them and
 * stops for good once GameOver or Clear is raised.
 */
using UnityEngine;

public class ItemAppearing : MonoBehaviour {
	public float timeLeft;

	public GameObject[] Items;
	bool spawning;
	bool stopped;
	 int nextItem;
	// Use this for initialization
	void Awake () 
	{
		nextItem=0;
		spawning = true;
		stopped = false;
	
		for (int i = 0; i < Items.Length; ++i)
		{
			Items[i].SetActive(false);
		}


	}
	// Update is called once per frame
	void Update () 
	{
		if (stopped)
		{
			return;
		}
	
		if(PlayerPrefs.GetInt("GameOver")==1||PlayerPrefs.GetInt("Clear")==1)
		{
			for (int i = 0; i < Items.Length; ++i)
			{
				Items[i].SetActive(false);
			}

			stopped = true;
			return;
		}


		timeLeft += Time.deltaTime * 0.5f;


		if (spawning)
		{
			// Starting from 0, item k appears when the truncated clock equals k, about 2k seconds
			// in: item 0 on the first frame, item 2 near 4 s.
			if ((int)timeLeft== nextItem)
			{
				Items[nextItem].SetActive(true);
				nextItem = nextItem + 1;
			
				if (nextItem == Items.Length)
				{
					spawning = false;
				}

			}
		}
	
	}
}
