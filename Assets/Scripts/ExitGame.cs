using UnityEngine;

public class ExitGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Quits the built player; in the editor this call has no effect.
	/// </summary>
	void OnMouseDown()
	{
		Application.Quit();
	}
}
