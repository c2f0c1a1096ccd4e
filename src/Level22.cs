/*
 * A DownTag object colliding here is hidden and the level counts as cleared.
 */
using UnityEngine;

public class Level22 : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="DownTag")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Clear",1);
		}
		
	}
}
