/*
 * Turns Right Control presses into a three-step melee combo and deals its hits. Each press raises
 * stepCombo by one, stopping at 3. Update mirrors the step into the Animator's StepCombo integer.
 * When the Combo01 or Combo02 state passes 90% of its normalized time, Update either chains on or
 * resets to 0, and calls HurtEnemy. HurtEnemy hits enemies near HeroPossessed, which Awake finds
 * by name. blowLanded keeps each swing to one hit.
 */
using UnityEngine;
[System.Serializable]
public class Combo: MonoBehaviour 
{
	public GameObject HeroPossessed;
	public Animator anim;

	public float timeCombo;
	public int stepCombo;
	public bool blowLanded;

//---------------------------------------------
	public virtual void Awake()
	{
		anim = gameObject.GetComponent<Animator>();
		HeroPossessed = GameObject.Find("HeroPossessed");
	}

//---------------------------------------------
	public virtual void Start () 
	{		
	}


//---------------------------------------------
	public virtual void Update () 
	{
		// A press at step 3 matches no case, so the count stays at 3.
		if ( Input.GetKeyDown(KeyCode.RightControl) )
		{
			switch(stepCombo) 
			{
				case 0:
					stepCombo = 1;
					break;
				case 1:
					stepCombo = 2;
					break;
				case 2:
					stepCombo = 3;
					break;
			}
		}
					
		if ( stepCombo == 0 )
			anim.SetInteger("StepCombo", 0);
		
		if ( stepCombo == 1 )
			anim.SetInteger("StepCombo", 1);
		
		// A swing's blow is still to land while its state is short of 90%.
		if ( anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9f )
			blowLanded = false;

		if ( anim.GetCurrentAnimatorStateInfo(0).IsName("Combo01") )
		{			
			// Both checks run every frame while the state stays past 90%; HurtEnemy lands the blow
			// on the first of them only.
			if( anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f && stepCombo >1 )
			{
				// Only the Animator moves to step 2 here; stepCombo keeps its value, so a third
				// press can still queue the Combo02 follow-up.
				anim.SetInteger("StepCombo", 2);
				HurtEnemy(false);
			}
			if( anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f && stepCombo <=1 )
			{
				stepCombo = 0;
				anim.SetInteger("StepCombo", 0);	
				HurtEnemy(false);
			}
		}
		
		if ( anim.GetCurrentAnimatorStateInfo(0).IsName("Combo02") )
		{			
			// Both branches reset the Animator parameter, but only this check's partner clears
			// stepCombo. A count of 3 is left for the Idle check below to clear.
			if( anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f && stepCombo > 2 )
			{
				anim.SetInteger("StepCombo", 0);
				HurtEnemy(true);
			}
			if( anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f && stepCombo <= 2 )
			{
				stepCombo = 0;
				anim.SetInteger("StepCombo", 0);	
				HurtEnemy(true);
			}
		}

		// This catches the count left at 2 or 3 once the combo has played out and the Animator is
		// back in Idle.
		if( anim.GetCurrentAnimatorStateInfo(0).IsName("Idle") && stepCombo >=2 )
		{
			stepCombo = 0;
			anim.SetInteger("StepCombo", 0);
		}
		
	}
//---------------------------------------------
	public virtual void HurtEnemy( bool throwEnemy)
	{
		// Later calls for the same swing return here until normalizedTime drops below 0.9 again.
		if ( blowLanded )
			return;
		blowLanded = true;
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("Enemy");
		Vector3 direction;
		for (int i = 0 ; i < gos.Length; i++)
		{
			direction = gos[i].transform.position - HeroPossessed.transform.position;
			// Example: hero at x 0 with localScale.x 1 and an enemy at x 1.5 gives 1 × 1.5 > 0, so
			// the enemy is hit. With localScale.x -1, the same enemy is behind and is skipped.
			if ( direction.magnitude <= 2.5f )
				if ( ((HeroPossessed.transform.localScale.x ) * direction.x) > 0  )
					gos[i].SendMessage("Atacked", throwEnemy);
		}
	}	

}
