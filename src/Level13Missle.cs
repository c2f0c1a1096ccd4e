/*
 * On its first hit with a Balance object, plays the Blast animation and after 0.8 seconds hides
 * itself and sets GameOver; canBlast stops repeats.
 */
using UnityEngine;

public class Level13Missle : MonoBehaviour {

	bool canBlast;
	Animator Anim;
	// Use this for initialization
	void Start () {
		canBlast = true;
		Anim = GetComponent<Animator>();
	}
	
	void SetFalse()
	{
		gameObject.SetActive(false);
		PlayerPrefs.SetInt("GameOver", 1);
	}


	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Balance" && canBlast)
		{
			Anim.SetBool("Blast", true);
			Invoke("SetFalse", 0.8f);
			canBlast = false;

		}
	}

}
