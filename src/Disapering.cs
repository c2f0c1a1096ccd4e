using UnityEngine;

public class Disapering : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		// Each activation hides the object again five seconds later.
		Invoke("Dissapera", 5.0F);
	}
	void Dissapera()
	{
	this.gameObject.SetActive(false);
	}
}
