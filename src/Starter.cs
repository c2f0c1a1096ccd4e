/*
 * Loads the scene with build index 1 on the first frame.
 */
using UnityEngine;
public class Starter : MonoBehaviour {

	void Start () {
		 
		Application.LoadLevel(1);
	}
}
