/*
 * Any Baloon entering this trigger is hidden and the level is lost through the GameOver
 * preference.
 */
using UnityEngine;

public class BalancerScript : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag=="Baloon")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("GameOver",1);
		}
	}

}
