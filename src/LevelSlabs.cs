/*
 * Sets GameOver when a Coin or Coin1 hits this object; neither object is hidden.
 */
using UnityEngine;

public class LevelSlabs : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="Coin")
		{
			PlayerPrefs.SetInt("GameOver", 1);
		}
		if(col.gameObject.tag=="Coin1")
		{
			PlayerPrefs.SetInt("GameOver", 1);
		}
	}

}
