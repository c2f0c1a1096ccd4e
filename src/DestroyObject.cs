/*
 * Resets GameOver when the scene loads, then sorts what enters its trigger: DownTag loses the
 * level, UpTag is destroyed and Baloon clears the level.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour {

	public AudioClip soud;
	AudioSource Audio;

	void Awake()
	{
		PlayerPrefs.SetInt("GameOver", 0);
		Audio=GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag==	"DownTag")
		{
			col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("GameOver", 1);
		}
		else if (col.gameObject.tag=="UpTag")
		{
            Destroy(col.gameObject);
		}
		else if(col.gameObject.tag=="Baloon")
		{
		 	col.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Clear",1);
		}
		// This is a separate if, so the Bar sound check runs whatever the branches above did.
		if (col.gameObject.tag=="Bar" && PlayerPrefs.GetInt("Sound")==1)
		{
			Audio.PlayOneShot(soud);
		}
	}
}
