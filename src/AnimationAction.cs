/*
 * On its first collision with a Candle, hides the candle, starts the Blast animation with an
 * optional sound, then after 0.8 seconds hides itself and sets GameOver.
 */
using UnityEngine;

public class AnimationAction : MonoBehaviour {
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

	void SetFalse()
	{
	 gameObject.SetActive(false);
	 PlayerPrefs.SetInt("GameOver", 1);
	}


	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Candle"&&canBlast)
		{
			col.gameObject.SetActive(false);
			Anim.SetBool("Blast", true);
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
			// Invoke finds SetFalse by name, so renaming that method stops the delayed hide;
			// canBlast keeps later hits from queuing it again.
			Invoke("SetFalse", 0.8f);
			canBlast = false;
			
		}
	}
}
