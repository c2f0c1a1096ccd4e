/*
 * Plays its clip each time the object is enabled, provided the Sound preference is 1.
 */
using UnityEngine;

public class BubbleSound : MonoBehaviour {

	public AudioClip soud;
	AudioSource Audio;
	void Awake()
	{
		Audio=GetComponent<AudioSource>();
	}
	
	void OnEnable()
	{
		if(PlayerPrefs.GetInt("Sound")==1)
		{
		Audio.PlayOneShot(soud);
		}
	}
}
