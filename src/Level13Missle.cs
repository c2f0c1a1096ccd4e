using UnityEngine;

public class Level13Missle : MonoBehaviour {

	bool chek;
	Animator Anim;
	// Use this for initialization
	void Start () {
		chek = true;
		Anim = GetComponent<Animator>();
	}
	
	void SetFalse()
	{
		gameObject.SetActive(false);
		PlayerPrefs.SetInt("GameOver", 1);
	}


	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Balance" && chek)
		{
			Anim.SetBool("Blast", true);
			Invoke("SetFalse", 0.8f);
			chek = false;

		}
	}

}
