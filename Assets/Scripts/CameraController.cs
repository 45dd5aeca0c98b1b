using UnityEngine;

public class CameraController : MonoBehaviour {
    public GameObject player;       //Public variable to store a reference to the player game object


    // Use this for initialization
    void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Only x follows the player; camera height and depth stay fixed.
        Camera.main.transform.position = new Vector3(player.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
	}
}
