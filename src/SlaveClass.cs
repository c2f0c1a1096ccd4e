/*
 * Handles each level's outcome. Awake resets Clear and hides the result panels. Update then waits
 * for GameOver or Clear, updates the Current streak, BEST and the ad counters, and shows the
 * matching panel. After that it stops checking for the rest of the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SlaveClass : MonoBehaviour {
	bool check;

	public GameObject ClearedLevel;
	public GameObject GameOver;
	public GameObject Win;
	public GameObject Loose;
	void Awake()
	{
		if(!PlayerPrefs.HasKey("AdCount"))
		{
			PlayerPrefs.SetInt("AdCount",0);
		}
		Win.SetActive(false);
		Loose.SetActive(false);
		check = false;
			ClearedLevel.SetActive(false);
		GameOver.SetActive(false);
		PlayerPrefs.SetInt("Clear",0);
		PlayerPrefs.SetInt("dst",1);
		
	}

	public void Restart()
	{

		Application.LoadLevel(0);
	}

	void Update()
	{
		if (check)
		{
			return;
		}
		// GameOver is not reset here; DestroyObject sets it back to 0 in its Awake.
		if (PlayerPrefs.GetInt("GameOver")==1)
		{
			if(PlayerPrefs.GetInt("BEST")<PlayerPrefs.GetInt("Current"))
			{
			PlayerPrefs.SetInt("BEST",PlayerPrefs.GetInt("Current"));
			}
			
			// AdCount counts losses from 0, so the sixth loss finds 5, sets adds and restarts the
			// count.
			if(PlayerPrefs.GetInt("AdCount")>4)
			{
				PlayerPrefs.SetInt("adds",1);
				PlayerPrefs.SetInt("AdCount", 0);
			}
			else
			{
				print("NoAds");
				PlayerPrefs.SetInt("AdCount" ,PlayerPrefs.GetInt("AdCount")+1);
			}
			PlayerPrefs.SetInt("Current", 0);
			GameOver.SetActive(true);
			Loose.SetActive(true);
			check = true;
		}
		if (PlayerPrefs.GetInt("Clear") == 1)
		{
			if(PlayerPrefs.GetInt("AdCount")>6)
			{
			   PlayerPrefs.SetInt("adds",1);
				PlayerPrefs.SetInt("AdCount", 0);
			}
			else
			{
				print("NoAds");
				PlayerPrefs.SetInt("AdCount" ,PlayerPrefs.GetInt("AdCount")+1);
			}
			// adds ends up 1 on every clear; the branch above only decides whether AdCount resets.
			PlayerPrefs.SetInt("adds",1);
			// Current counts consecutive clears: with Current 3 and BEST 3, a clear makes both 4,
			// and a loss sets Current back to 0.
			PlayerPrefs.SetInt("Current" ,PlayerPrefs.GetInt("Current")+ 1);
			if(PlayerPrefs.GetInt("BEST")<PlayerPrefs.GetInt("Current"))
			{
				PlayerPrefs.SetInt("BEST",PlayerPrefs.GetInt("Current"));
			}
			ClearedLevel.SetActive(true);
			Win.SetActive(true);
	
				 // Asks CheckScript to report the new BEST to the leaderboard.
				 PlayerPrefs.SetInt("UpdateScore", 1);

			check = true;
		}
	}
}
