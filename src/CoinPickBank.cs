/*
 * Hides coins that hit this object; a Coin1 also marks the level cleared.
 */
using UnityEngine;

public class CoinPickBank : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="Coin")
		{ 
			col.gameObject.SetActive(false);
		}
		if(col.gameObject.tag=="Coin1")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Clear",1);
		}
	}
}
