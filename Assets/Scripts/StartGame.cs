using UnityEngine;

public class StartGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		// Starting the game loads the House scene.
		Application.LoadLevel ("House");
	}
}
