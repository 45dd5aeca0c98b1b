/*
 * Moves the hero sideways with physics force from the "Horizontal" axis, caps its speed, drives
 * the walking animation and mirrors the sprite toward the input.
 */
using UnityEngine;

public class HeroNormalController : MonoBehaviour {
	Animator anim;
	public float maxSpeed; 
	public float moveForce; 
	bool facingRight;
	float horizontal;
	
	
	private Vector3 theScale;

	



	void Start ()
	{
		theScale = transform.localScale;  
		facingRight = true;
		anim = gameObject.GetComponent<Animator>();
	}
	
	
	void Update ()
	{
		// Get the horizontal axis.
		horizontal = Input.GetAxis ("Horizontal");
		
		
		// Force is added only while velocity along the input is below maxSpeed; pushing against
		// current motion gives a negative product, so turning around still gets force.
		if(horizontal * rigidbody2D.velocity.x < maxSpeed)
			rigidbody2D.AddForce(Vector2.right * horizontal * moveForce);

		if(Mathf.Abs(rigidbody2D.velocity.x) > maxSpeed)
			rigidbody2D.velocity = new Vector2(Mathf.Sign(rigidbody2D.velocity.x)*maxSpeed, rigidbody2D.velocity.y);
		
		if (horizontal != 0) {
			anim.SetBool ("isWalking", true);
			
		} else {
			anim.SetBool ("isWalking", false);
		}
		
		
		if(horizontal < 0 && facingRight)
			Flip ();
		
		if(horizontal > 0 && !facingRight)
			Flip ();
		
		
		
		
	}
	
	void Flip ()
	{
		
		facingRight = !facingRight;
		
		
		theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}  
}
