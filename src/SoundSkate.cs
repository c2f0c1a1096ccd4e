/*
 * Keeps its clip playing while the Rigidbody2D is awake and sound is on, restarting it each time
 * it stops.
 */
using UnityEngine;

public class SoundSkate : MonoBehaviour {
	public AudioClip soud;
	AudioSource Audio;
	void Awake()
	{
		Audio=GetComponent<AudioSource>();
	}
	void Update()
	{
	if(Audio.isPlaying==false&&GetComponent<Rigidbody2D>().IsSleeping()==false&&PlayerPrefs.GetInt("Sound")==1)
		{

		Audio.PlayOneShot(soud);
		}
	}
}
