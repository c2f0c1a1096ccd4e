using UnityEngine;
using UnityEngine.UI;

public class BestScore : MonoBehaviour {
Text txt;
	// Use this for initialization
	void Awake () {
	txt=GetComponent<Text>();
		if(!PlayerPrefs.HasKey("BEST"))
		{
			PlayerPrefs.SetInt("BEST",0);
		}
		if(!PlayerPrefs.HasKey("Current"))
		{
			PlayerPrefs.SetInt("Current",0);
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Reads both keys every frame, so the label follows changes written by other scripts
		// straight away.
		txt.text="Best:"+ PlayerPrefs.GetInt("BEST")+ "\n"+ PlayerPrefs.GetInt("Current") ;
		
	}
}
