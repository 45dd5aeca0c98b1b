/*
 * Accepts puzzle objects' activations only in array order, resetting any touched out of order.
 */
using UnityEngine;

public class PuzzleManagerBehavior : MonoBehaviour {

	public GameObject[] puzzleObjects;
	private int indexController;
	private int wrongIndexController;
	// Use this for initialization
	void Start () {
		indexController = 0;
		wrongIndexController = -1;
	
	}
	
	void TriggerActivated (int index) {

		if (index == indexController) 
		{
			puzzleObjects[index].SendMessage("TriggerAction");
			indexController++;
			wrongIndexController = -1;

		} 
		else 
		{
			// Remembering the last rejected index stops the same wrong object being reset again
			// every frame; only objects ahead of the expected one get EarlyInteraction.
			if(index != wrongIndexController)
			{
				puzzleObjects[index].SendMessage("SetPlayerInteracted", false);
				if (index > indexController)
				{
					puzzleObjects[index].SendMessage("EarlyInteraction");
					wrongIndexController = index;
				}
				wrongIndexController = index;
			}
		}
		}
	
}
