using UnityEngine;

public class TextLocked : MonoBehaviour {

	private float timeDestroy;

	// Use this for initialization
	void Start () 
	{
		timeDestroy = 0;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The text rises one unit per second and removes itself after two seconds.
		timeDestroy += Time.deltaTime;
		this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 1*Time.deltaTime, this.transform.position.z);
		if(timeDestroy >= 2)
			Destroy (gameObject);
	}
}
