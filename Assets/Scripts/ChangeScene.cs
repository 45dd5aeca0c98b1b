/*
 * Waits for the animator's "DuskEye" state on layer 0 to pass 90% of its playback, then fades the
 * sprite out and loads "MenuInicial".
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour {

	private Animator anim;
	private SpriteRenderer sprRenderer;
	private bool doFade;
	private float alpha;


	// Use this for initialization
	void Start () {
		anim = (Animator) GetComponent ("Animator");
		sprRenderer = (SpriteRenderer) GetComponent("SpriteRenderer");
		doFade = false;
		alpha = 1.0F;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (doFade == false)
		{

			AnimatorStateInfo curAnim = anim.GetCurrentAnimatorStateInfo(0);
			if(curAnim.IsName("DuskEye"))
			{
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
				{					
					doFade = true;
				}
			}
		}
		else
		{
			// The fade steps per frame, not by Time.deltaTime, so from 1.0 it lasts about 100
			// frames at any frame rate.
			alpha -= 0.01f;

			sprRenderer.color = new Color(1, 1, 1, alpha);

			if (alpha < 0f)
			{
				sprRenderer.color = new Color(1, 1, 1, 0);
				Application.LoadLevel ("MenuInicial");
				
			}
			
		}
		
	}
	
	
}
