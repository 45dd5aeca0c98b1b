/*
 * Ping-pongs the sprite's alpha between alphaMin and alphaMax by alphaSpeed per frame, starting at
 * alphaMax and fading down first.
 */
using UnityEngine;

public class Pulse : MonoBehaviour {

	public float alphaMax = 1.0f;
	public float alphaSpeed;
	public float alphaMin;

	private SpriteRenderer sprRenderer;
	private float alpha;
	private bool increasingAlpha;

	// Use this for initialization
	void Start () 
	{
		sprRenderer = (SpriteRenderer) gameObject.GetComponent("SpriteRenderer");
		alpha = alphaMax;
		increasingAlpha = false;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (increasingAlpha == true)
		{
			alpha += alphaSpeed;
			// Overshoot is clamped to the bound before the direction flips, so each bound is
			// reached exactly before reversing.
			if(alpha >= alphaMax)
			{
				alpha = alphaMax;
				increasingAlpha = false;
			}
		}
		else
		{
			alpha -= alphaSpeed;
			if(alpha <= alphaMin)
			{
				alpha =	alphaMin;
				increasingAlpha = true;
			}
		}
		
		sprRenderer.color = new Color(1, 1, 1, alpha);
	
	}
}
