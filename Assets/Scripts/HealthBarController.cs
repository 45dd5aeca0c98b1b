using UnityEngine;

public class HealthBarController : MonoBehaviour {

    public GameObject player;

    private Vector3 scale;
    private float life;
    // Use this for initialization
    void Start () 
    {
        scale = transform.localScale;
        life = 100;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Bar width scales with life out of 100, e.g. life 50 gives half the starting x scale.
        this.transform.localScale = new Vector3(scale.x*(life / 100), scale.y*1, scale.z*1);
	}
}
