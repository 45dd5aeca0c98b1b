/*
 * Shows the idle sprite at start and swaps to the hover sprite while the mouse is over the object.
 */
using UnityEngine;


/// <summary>
/// Mouse over and exit events need a collider to fire, hence the required BoxCollider2D.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(SpriteRenderer))]


public class ChangeButtonSprite : MonoBehaviour {	
	
	public Sprite idleSprite;	
	public Sprite overSprite;	
	private SpriteRenderer sprRenderer;	
	
	// Use this for initialization	
	void Start () 
	{			
		sprRenderer = (SpriteRenderer) gameObject.GetComponent("SpriteRenderer");
		sprRenderer.sprite = idleSprite;	
	}	
	
	// Update is called once per frame	
	void Update () 
	{	
	}	
	
	void OnMouseOver()	
	{           
		sprRenderer.sprite = overSprite;    
	}	
	
	void OnMouseExit()	
	{        
		sprRenderer.sprite = idleSprite;	
	}
}
