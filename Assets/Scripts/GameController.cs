using UnityEngine;

public class GameController : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape leaves play and returns to the main menu.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel("MenuInicial");
		}
	}
}
