/*
 * Acts as a scene-persistent link to Google Play Games. It activates that platform so the Social
 * calls go to it, and it signs in on start. Every frame it then polls two PlayerPrefs flags that
 * other scripts raise: UpdateScore reports BEST to the leaderboard and ShowLeader opens the
 * leaderboard UI. Each flag is cleared right after it is handled.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class CheckScript : MonoBehaviour {
	public string leaderboard;
	void Awake()
	{
		// Kept across scene loads so the flag polling continues in every scene.
		DontDestroyOnLoad(gameObject);
		// Flags left over from a previous session are cleared so nothing fires at startup.
		PlayerPrefs.SetInt("ShowLeader", 0);
		PlayerPrefs.SetInt("UpdateScore", 0);

		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
	}
	// Use this for initialization
	void Start () {

		if(!Social.localUser.authenticated)
		{

		LogIn ();
		}
	}
	public void LogIn()
	{
		Social.localUser.Authenticate((bool  success) =>
		                              {
			if(success)
			{
				Debug.Log("Login Sucess");
			}
			else
			{
				Debug.Log("Login failed");
			}
		});

	}
	
	// Update is called once per frame
	void Update () {

		   if(PlayerPrefs.GetInt("UpdateScore")==1)
		{
			OnAddScoreToLeaderBorad();
			// The flag is cleared even when the report is skipped for a signed-out user, so that
			// score waits until the flag is raised again.
			PlayerPrefs.SetInt("UpdateScore", 0);
		}


		if(PlayerPrefs.GetInt("ShowLeader")==1)
		{
			OnShowLeaderBoard();
			PlayerPrefs.SetInt("ShowLeader",0);
		}
	}

	public void OnShowLeaderBoard()
	{
			PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboard);
	}


	public void OnAddScoreToLeaderBorad()
	{
		if(Social.localUser.authenticated)
		{
		Social.ReportScore(PlayerPrefs.GetInt("BEST"),leaderboard, (bool success) =>
	          	{
			if(success)
			{
				Debug.Log("Update Score Success");
			}
			else
			{
				Debug.Log ("Update Score Fail" ); 
			}
		});
		}
	}

	public void OnLogOut()
	{
		((PlayGamesPlatform) Social.Active).SignOut();
	}
}
