/*
 * Any Baloon or Baloon1 that hits this object is hidden and the level is lost through GameOver.
 */
using UnityEngine;

public class balancerL24 : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Baloon")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("GameOver", 1);
		}
		if (col.gameObject.tag == "Baloon1")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("GameOver", 1);
		}
	}
}
