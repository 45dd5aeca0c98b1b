/*
 * Drives the player body each frame. A line cast from the hero to its GroundCheck child, against
 * the Ground layer only, sets grounded and the Animator's InGround bool. Movimentation and JumpOn
 * then run in that order. Movement pushes the Rigidbody2D by the horizontal axis and clamps the
 * speed. Flip negates localScale.x, and Combo reads the sign of that value as facing.
 */
using UnityEngine;
[System.Serializable]
public class HeroPossessed: MonoBehaviour 
{


	public float moveForce = 365;
	public float jumpForce = 1000;
	public float maxSpeed = 5;

	public float horizontal;
	public int life = 300;
	public bool facingRight = true;

	public bool grounded;
	public bool jump;
	public Transform groundCheck;
	public Animator anim;
	public Vector3 theScale;

//---------------------------------------------
	public virtual void Awake()
	{
		anim = gameObject.GetComponent<Animator>();
		theScale = transform.localScale;
		groundCheck = transform.Find("GroundCheck");
	}

//---------------------------------------------
	public virtual void Start () 
	{		
		
	}

	public virtual void Update () 
	{		
		grounded = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Ground"));
		
		if( grounded )
			anim.SetBool("InGround", true);
		else
			anim.SetBool("InGround", false);
			
		Movimentation();
		JumpOn();
	}

//---------------------------------------------
	public virtual void  Movimentation () 
	{

		anim.SetFloat("Speed", Mathf.Abs(Input.GetAxis("Horizontal")));
		
		//Movimentação Horizontal
		horizontal = Input.GetAxis("Horizontal");
		// The product is the speed along the input's direction. Input -1 at velocity.x -6 gives 6,
		// so no force is added. Input -1 at velocity.x +3 gives -3, so force turns the hero round.
		if((horizontal * rigidbody2D.velocity.x) < maxSpeed)
			rigidbody2D.AddForce(Vector2.right * horizontal * moveForce);
		// Example with maxSpeed 5: velocity.x -7.2 becomes -5, and the vertical speed is kept.
		if(Mathf.Abs(rigidbody2D.velocity.x) > maxSpeed)
			rigidbody2D.velocity = new Vector2(Mathf.Sign(rigidbody2D.velocity.x) * maxSpeed, rigidbody2D.velocity.y);
        	
		// Flip do personagem
		if(horizontal > 0 && !facingRight)
			Flip();
		if (horizontal < 0 && facingRight)
			Flip();
			
		// With no input, horizontal is 0, so this zeroes the sideways velocity and the hero stops
		// instead of sliding.
		if(Input.GetAxis("Horizontal") == 0)
		{
			Vector2 velocity = rigidbody2D.velocity;
			velocity.x = horizontal;
			rigidbody2D.velocity = velocity;
		}
		
	}

//---------------------------------------------	
	public virtual void JumpOn()
	{
		Debug.Log("Entrou na funcao JumpOn");
		if(Input.GetButtonDown("Jump") && grounded)
		{
			Debug.Log("JumpOn");
			jump = true;
		}
		// The flag is set and used in the same call, so one press adds jumpForce once.
		if(jump)
		{
			anim.SetTrigger("Jump");
			rigidbody2D.AddForce(new Vector2(0, jumpForce));
			jump = false;
		}
	}

	
//---------------------------------------------
	public virtual void Flip () 
	{
		facingRight = !facingRight;
		
		// The scale is reread from the transform before negating, so any other change to it is
		// kept.
		theScale = transform.localScale;
		theScale.x *= -1;
		
		transform.localScale = theScale;
	}


}
