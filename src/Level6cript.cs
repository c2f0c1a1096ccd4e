/*
 * When a DownTag object enters this trigger, plays an optional sound and marks the level cleared,
 * leaving the object active.
 */
using UnityEngine;

public class Level6cript : MonoBehaviour {
	public AudioClip soud;
	AudioSource Audio;

	void Awake()
	{
		Audio=GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag=="DownTag")
		{
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
			PlayerPrefs.SetInt("Clear", 1);
		}
	}
}
