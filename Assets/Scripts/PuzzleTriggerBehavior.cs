/*
 * Tells this object and its ancestors when a "Player"-tagged object enters or leaves this 2D
 * trigger, setting the puzzle object's on-trigger flag.
 */
using UnityEngine;

public class PuzzleTriggerBehavior : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player")
		{
			SendMessageUpwards("SetPlayerOntrigger", true);
		}
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player")
		{
			SendMessageUpwards("SetPlayerOntrigger", false);
		}
	}
}
