/*
 * Hides any object tagged exactly Downtag that hits this one and sets GameOver.
 */
using UnityEngine;

public class CandleTouch : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="Downtag")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("GameOver",1);
		}
	}
}
