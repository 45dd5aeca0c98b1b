/*
 * Treats the player in its trigger as an interaction; once accepted in order, it hides itself and
 * plays its particles and sound.
 */
using UnityEngine;

public class KeyBehavior : PuzzleObjectBehavior {

	// Update is called once per frame
	protected override void Update () {
		if (playerOnTrigger == true) {
						playerInteracted = true;
				}
		base.Update ();
	}

	protected override void TriggerAction() {

		renderer.enabled = false;
		GetComponent<ParticleSystem> ().Play();
		audio.Play();

		}
}
