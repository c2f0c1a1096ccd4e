/*
 * A DownTag object entering this trigger sets GameOver and stays active.
 */
using UnityEngine;

public class TouchBallOver : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag=="DownTag")
		{
			PlayerPrefs.SetInt("GameOver",1);
		}
	}
}
