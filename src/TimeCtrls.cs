/*
 * Counts timeLeft down on a Text label, showing it truncated; once it drops below 0 the level is
 * cleared and the countdown stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCtrls : MonoBehaviour {

	public float timeLeft;
	int count;
	Text text;
	bool Timecheck=true;
	void Awake()
	{
		text = GetComponent<Text>();
		Timecheck = true;
	}

// Update is called once per frame
	void Update () 
	{
		if (Timecheck)
		{
			timeLeft -= Time.deltaTime;
			text.text = "Time:" + (int)timeLeft;
		}

		if (timeLeft < 0)
		{
			// This keeps running on every later frame, but SlaveClass acts on Clear only once per
			// scene.
			PlayerPrefs.SetInt("Clear",1);
			Timecheck = false;
		}

		
	}
}
