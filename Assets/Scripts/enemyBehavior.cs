/*
 * Runs one enemy's behaviour. Start finds HeroPossessed by name, fixes patrol bounds and rolls a
 * knockback factor. Each Update recomputes the vector and distance to the player, then runs
 * through a priority chain keyed on the Animator state. The spawn animation plays to 90%, then
 * Dead, Hurt and Atack states run until they finish. Otherwise the enemy attacks within
 * distanceToAtack or chases within distanceToFollow. Atacked is the receiver for Combo's
 * SendMessage. canAtack blocks new attacks and chasing until a hurt or attack state ends.
 */
using UnityEngine;
[System.Serializable]
public class enemyBehavior: MonoBehaviour 
{
	public Vector2 direction;
	public float distance;
	public GameObject player;
	public float distanceToFollow;
	public float speedToFollow;
	public float distanceToPatrol;		
	public float speedPatrol;
	public float distanceToAtack;
	public bool canAtack = true;
	public bool newBorn = true;
	public Animator anim;
	public int throwResist;

	public bool playerFound;
	public float proximity;
	public bool facingRight;
	public float xMin;
	public float xMax;

//---------------------------------------------
	public virtual void Start () 
	{	
		player = GameObject.Find ("HeroPossessed");
		proximity = 5;
		facingRight = true;
		playerFound = false;
		computeLimits();
		anim = gameObject.GetComponent<Animator>();
		// Example: Random.value 0.37 gives 5 + 1.85 = 6.85, which truncates to 6.
		throwResist = (int)(5 +  Random.value * 5);
	}

//---------------------------------------------
	public virtual void computeLimits () 
	{
		// Example: spawning at x 4 with distanceToPatrol 3 gives bounds 1 and 7.
		xMin = transform.position.x - distanceToPatrol;
		xMax = transform.position.x + distanceToPatrol;
	}
//---------------------------------------------
	public virtual void Flip () 
	{
		facingRight = !facingRight;
		
		Vector3 theScale;
		theScale = transform.localScale;
		theScale.x *= -1;
		
		transform.localScale = theScale;

	}	

//---------------------------------------------	
	public virtual void Atacked ( bool throwEnemy )
	{			
		anim.SetBool("Atacked",true);
		int life;
		// Life lives in the Animator's Life integer, not in a field. Each hit lowers it by one,
		// with no lower bound here.
		life = anim.GetInteger("Life");
		life = life - 1;
		anim.SetInteger("Life",life);
		canAtack = false;
		if ( throwEnemy ) 
		{
			// direction is the normalized vector toward the player from the last Update, so the
			// negation pushes away. Example: direction.x 0.8 with throwResist 7 gives an x force
			// of -5600.
			rigidbody2D.AddForce(new Vector3 (- direction.x*(1000*throwResist),0,0));
		}			
	}


//---------------------------------------------
	public virtual void Update () 
	{	
		// Distance is taken before normalizing, so it is the real gap, while direction becomes a
		// unit vector.
		direction = player.transform.position - transform.position;
		distance = direction.magnitude;
		direction = direction.normalized;				

		if ( newBorn )
		{
			if ( anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f )
				newBorn = false;
		}

		else if ( anim.GetCurrentAnimatorStateInfo(0).IsName("Dead") )
		{
			rigidbody2D.velocity = Vector2.zero;
			if ( anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f )				
				Destroy(gameObject);
		}

		else if ( anim.GetCurrentAnimatorStateInfo(0).IsName("Hurt") )
		{
			rigidbody2D.velocity = Vector2.zero;
			if( anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f )	
			{
				anim.SetBool("Atacked",false);	
				canAtack = true;
			}
		}		

		else if ( anim.GetCurrentAnimatorStateInfo(0).IsName("Atack") )
		{
			if( anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f )	
			{
				anim.SetBool("Atack",false);	
				canAtack = true;
			}
		}		

		else if ( distance <= distanceToAtack )
		{
			if ( canAtack )
			{
				rigidbody2D.velocity = Vector2.zero;
				anim.SetFloat("Speed", 0); 
				anim.SetBool("Atack",true);	
				canAtack = false;
			}
		}

		else if ( distance <= distanceToFollow ) 
		{		
			if ( canAtack )
			{
				anim.SetFloat("Speed", 1);
				playerFound = true;
				// The vertical velocity is set to 0 while chasing. Example: direction.x 0.6 with
				// speedToFollow 3 moves the enemy at 1.8 units per second.
				rigidbody2D.velocity = new Vector2(direction.x,0) * speedToFollow;  
				if ( direction.x > 0 && !facingRight ||  direction.x < 0 && facingRight ) 
					Flip();
			}
		}
	
	}

}
