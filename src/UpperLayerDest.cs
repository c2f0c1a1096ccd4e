/*
 * Destroys, rather than hides, every UpTag object entering this trigger.
 */
using UnityEngine;

public class UpperLayerDest : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag=="UpTag")
		{
			Destroy(col.gameObject);
		}
	
		
	}
}
