/*
 * Treats the player standing in its trigger as an interaction; accepted in order it loads
 * "Fase01", and touched too early it spawns the text prefab.
 */
using UnityEngine;

public class DoorBehavior : PuzzleObjectBehavior {

	public GameObject text;

	// Update is called once per frame
	protected override void Update () {
		if (playerOnTrigger) {
						playerInteracted = true;
				}
		base.Update ();
	}

	protected override void TriggerAction() {
		Application.LoadLevel ("Fase01");
		}

	protected override void EarlyInteraction() {
		Instantiate(text, this.transform.position, this.transform.rotation);
		}
}
