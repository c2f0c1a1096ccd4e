using UnityEngine;

public class Level23Coding : MonoBehaviour {
	public GameObject[] Slate;
	 bool btn1;
	 bool btn2;
	 bool btn3;

	public AudioClip soud;
	AudioSource Audio;
	void Awake()
	{
		Audio=GetComponent<AudioSource>();
		for(int i=0; i<Slate.Length; i++)
		   {
			    Slate[i].SetActive(false);
		   }
		 btn1 = btn2 = btn3 = true;
	}

	void Update()
	{
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="Coin"&&btn1)
		{
			col.gameObject.SetActive(false);
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
			Slate[0].SetActive(true);
			btn1 = false;

		}
		else if (col.gameObject.tag == "Coin" && btn2)
		{
			col.gameObject.SetActive(false);
			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}
			Slate[1].SetActive(true);
			btn2 = false;
		
		}
		else if (col.gameObject.tag == "Coin" && btn3)
		{
			col.gameObject.SetActive(false);

			if(PlayerPrefs.GetInt("Sound")==1)
			{
			Audio.PlayOneShot(soud);
			}

			Slate[2].SetActive(true);
			btn3 = false;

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
