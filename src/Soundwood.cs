/*
 * Plays its clip when a Bar leaves this trigger, unless a clip is already playing or sound is off.
 */
using UnityEngine;

public class Soundwood : MonoBehaviour {
	public AudioClip soud;
	AudioSource Audio;
	bool soundss;
	void Awake()
	{
		soundss = true;
		Audio=GetComponent<AudioSource>();
	}
	void OnTriggerExit2D(Collider2D col)
	{
		if(col.gameObject.tag=="Bar"&&Audio.isPlaying==false&&PlayerPrefs.GetInt("Sound")==1)
		{
		Audio.PlayOneShot(soud);
		}
	}
}
