/*
 * Each Coin collision reveals the next of three Slate objects, with an optional sound, and a Coin1
 * collision clears the level. Slate needs at least three entries.
 */
using UnityEngine;

public class Level23Coding : MonoBehaviour {
	public GameObject[] Slate;
	 bool slate1Hidden;
	 bool slate2Hidden;
	 bool slate3Hidden;

	public AudioClip soud;
	AudioSource Audio;
	void Awake()
	{
		Audio=GetComponent<AudioSource>();
		// All slates start hidden, and the three flags track which ones still are.
		for(int i=0; i<Slate.Length; i++)
		   {
			    Slate[i].SetActive(false);
		   }
		 slate1Hidden = slate2Hidden = slate3Hidden = true;
	}

	void Update()
	{
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		// The else-if chain reveals only the first still-hidden slate per collision; once all
		// three show, later Coins stay active and make no sound.
		if(col.gameObject.tag=="Coin"&&slate1Hidden)
		{
			col.gameObject.SetActive(false);
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
			Slate[0].SetActive(true);
			slate1Hidden = false;

		}
		else if (col.gameObject.tag == "Coin" && slate2Hidden)
		{
			col.gameObject.SetActive(false);
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
			Slate[1].SetActive(true);
			slate2Hidden = false;
		
		}
		else if (col.gameObject.tag == "Coin" && slate3Hidden)
		{
			col.gameObject.SetActive(false);

			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}

			Slate[2].SetActive(true);
			slate3Hidden = false;

		}
		if(col.gameObject.tag=="Coin1")
		{
			col.gameObject.SetActive(false);
			
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
			
			PlayerPrefs.SetInt("Clear",1);
		}
	}
}
