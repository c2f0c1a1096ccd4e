/*
 * Runs the same one-time blast sequence on a collision with a Balance object, but only hides
 * itself afterwards and leaves GameOver alone.
 */
using UnityEngine;

public class BoneAnim : MonoBehaviour {
	bool canBlast;
	Animator Anim;
	public AudioClip soud;
	AudioSource Audio;
	void Awake()
	{
		Audio=GetComponent<AudioSource>();
	}
	// Use this for initialization
	void Start () {
		canBlast = true;
		Anim = GetComponent<Animator>();
	}
	
	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Balance"&&canBlast)
		{
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
		Anim.SetBool("Blast", true);
		// The string must match SetFalse exactly; canBlast limits this to one run.
		Invoke("SetFalse", 0.8f);
		canBlast = false;
		}
	}

	void SetFalse()
	{
		gameObject.SetActive(false);
	}
}
