/*
 * Drives the level scene and its buttons. On load it syncs the sound icon with the Sound
 * preference and shows only Levels[Count]. Its public methods advance the level, go home, toggle
 * sound and raise the leaderboard flag.
 */
using UnityEngine;

public class MasterController : MonoBehaviour {

	public GameObject[] Levels;
	int index;
	public GameObject SoundOn;
	void Awake () {

		if(PlayerPrefs.GetInt("Sound")==1)
		{
		SoundOn.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Sound")==0)
		{
		SoundOn.SetActive(false);
		print(PlayerPrefs.GetInt("Sound"));
		}
		for(int i=0; i<Levels.Length; i++)
		{
			Levels[i].SetActive(false);
		}
		if(!PlayerPrefs.HasKey("Count"))
		{
		PlayerPrefs.SetInt("Count", 0);
		}

		Levels[PlayerPrefs.GetInt("Count")].SetActive(true);
	}
	

	public void NextLevel()
	{
		// Keeps Count within 0 to 59: 58 becomes 59, then 59 wraps to 0, so Levels needs 60
		// entries.
		if(PlayerPrefs.GetInt("Count")>58)
		{
		PlayerPrefs.SetInt("Count",0);
		}
		else
		{
		PlayerPrefs.SetInt("Count",  PlayerPrefs.GetInt("Count")+1);
		}
		Application.LoadLevel(2);
	}	
	public void LeaderBoard()
	{
		// CheckScript notices this flag in its Update and opens the leaderboard.
		PlayerPrefs.SetInt("ShowLeader", 1);
	}


	public void Home()
	{
		Application.LoadLevel(1);
	}

	public void SoundOnOff()
	{
		if(PlayerPrefs.GetInt("Sound")==1)
		{
		PlayerPrefs.SetInt("Sound", 0);
		SoundOn.SetActive(false);
		}
		else
		{
		PlayerPrefs.SetInt("Sound", 1);
		SoundOn.SetActive(true);
		}
	}

	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.talvavio.levelme");
	}

	void Update()
	{

		// On Android the back button reads as escape, so it also returns to scene 1.
		if(Input.GetKey("escape"))
		{
			Application.LoadLevel(1);
		}

	}
}
