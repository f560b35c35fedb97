/*
 * Moves the object left with its CharacterController and keeps the player's facing in sync.
 * checkLeft is the entry point: it clears PlayerWalker.IsRight on the tagged player, mirrors this
 * object and the attackScript shell prefabs when facing left, then calls moveLeft.
 */
using UnityEngine;

public class Walker : MonoBehaviour {
	
	public bool IsRight = true;
	
	public Vector3 velocity = Vector3.zero;
	private CharacterController controller;
	public Vector3 movement = Vector3.zero;
	private GameObject player;
	public bool beingHit=false;
	
	// Use this for initialization
	void Start () 
	{
		controller=(CharacterController)GetComponent(typeof(CharacterController));
		movement=Vector3.zero;
		player=GameObject.FindWithTag("Player");
		animation["idle"].speed=0.4f;
	}
	
	public virtual void checkLeft(){
		(	(PlayerWalker)(player.GetComponent(typeof(PlayerWalker)))).IsRight=false;
		// IsRight is read before moveLeft clears it, so the mirror happens on a later call.
		// Because it also needs a positive x scale, it flips only once.
		if(!IsRight)
			if(transform.localScale.x > 0){
				transform.localScale = new Vector3(transform.localScale.x*-1, 
						transform.localScale.y, transform.localScale.z);
			((attackScript)(player.GetComponent(typeof(attackScript)))).bulletShell[0].localScale = new Vector3(-1, 
						transform.localScale.y, transform.localScale.z);
			((attackScript)(player.GetComponent(typeof(attackScript)))).bulletShell[1].localScale = new Vector3(-1, 
						transform.localScale.y, transform.localScale.z);
			}
		this.moveLeft();
	}
	
	public virtual void moveLeft()
	{
		// Being hit cuts the step from 7 to 2 units per second. For example, at 0.02 s per frame
		// that is 0.04 units instead of 0.14.
		if(beingHit)
		{
			movement=Vector3.left*Time.deltaTime*2;
			animation.Play("walkgun");
			IsRight=false;
			controller.Move(movement);
		}else
		{
			movement=Vector3.left*Time.deltaTime*7;
			animation.Play("walkgun");
			IsRight=false;
			controller.Move(movement);
		}
		
	}
}
