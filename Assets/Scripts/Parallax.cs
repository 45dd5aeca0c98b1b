/*
 * Scrolls this object left at parallaxSpeed units per second and, when it would pass finalX, moves
 * it right by 35.5 units so the background loops.
 */
using UnityEngine;

public class Parallax : MonoBehaviour {

	public float parallaxSpeed = 0.3f;
	public float startingX = 0.687f;

	public float finalX = -52.62f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		float x, y, z, xRetorno;
		x = transform.position.x;
		y = transform.position.y;
		z = transform.position.z;

		if((x - parallaxSpeed*Time.deltaTime) < finalX)
		{
			xRetorno = x - parallaxSpeed*Time.deltaTime + 35.5f;
		}
		else
		{
			if(x < finalX)
				xRetorno = startingX+1;
			else
				xRetorno = x - parallaxSpeed*Time.deltaTime;
		}


		transform.position = new Vector3(xRetorno, y, z);


	
	}
}
