/*
 * Chases the player at speedToFollow while closer than distanceToFollow; otherwise it patrols
 * horizontally, reversing once its accumulated travel exceeds distanceToPatrol.
 */
using UnityEngine;

public class MinionBehavior : MonoBehaviour {
	public GameObject player;
	public double distanceToFollow;
	public float speedToFollow;
	public float distanceToPatrol;
	private float patrolControl;
	public float speedPatrol;
	// Use this for initialization
	void Start () {
		patrolControl = 0;
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 distToPlayer = player.transform.position - transform.position;
		float dist = distToPlayer.magnitude;
		distToPlayer = distToPlayer.normalized;

		if (dist < distanceToFollow) {
			float followDirV = 0;
			if(transform.position.y != player.transform.position.y)
				followDirV = distToPlayer.y;

			rigidbody2D.velocity = new Vector2(distToPlayer.x, followDirV) * speedToFollow;
		} else {

			// patrolControl adds the signed speed each frame, so the minion swings between about
			// -distanceToPatrol and +distanceToPatrol around its start, overshooting by up to one
			// step before turning.
			if(Mathf.Abs (patrolControl) > distanceToPatrol)
			{
				speedPatrol *= -1;
			}

			patrolControl += speedPatrol;
			rigidbody2D.velocity = new Vector2(speedPatrol, 0);
		}
	}
}
