/*
 * A Baloon hit is only hidden, while a Baloon1 hit is hidden and also clears the level.
 */
using UnityEngine;

public class Level24 : MonoBehaviour {
	
	
	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="Baloon")
		{
			col.gameObject.SetActive(false);
		}
		if(col.gameObject.tag=="Baloon1")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Clear",1);
		}
	}
}
