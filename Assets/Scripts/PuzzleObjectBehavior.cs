using UnityEngine;

public abstract class PuzzleObjectBehavior : MonoBehaviour {

	public int index;
	protected bool playerOnTrigger; //se o player estah interagindo com um trigger
	protected bool playerInteracted; //se o player interagiu realmente

	// Use this for initialization
	protected virtual void Start () {
		playerOnTrigger = false;
		playerInteracted = false;
	}
	
	// Update is called once per frame
	protected virtual void Update () {
		// Reports to the object tagged PuzzleManager every frame both flags hold, until the
		// manager clears playerInteracted.
		if ((playerOnTrigger == true) && (playerInteracted == true)) {
						GameObject.FindGameObjectWithTag ("PuzzleManager").SendMessage ("TriggerActivated", index);
				}
	}

	/// <summary>
	/// Called by name via SendMessageUpwards from a child trigger.
	/// </summary>
	private void SetPlayerOntrigger(bool onTrigger)
	{
		playerOnTrigger = onTrigger;
	}
	
	/// <summary>
	/// Called by name via SendMessage from the puzzle manager.
	/// </summary>
	private void SetPlayerInteracted(bool interacted)
	{
		playerInteracted = interacted;
	}

	protected virtual void EarlyInteraction()
	{
	}

	protected abstract void TriggerAction();
}
