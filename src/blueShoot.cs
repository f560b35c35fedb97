/*
 * Short-lived projectile that damages enemies by weapon type. It is destroyed after 0.29 s, when
 * no camera sees it, or right after dealing damage.
 */
using UnityEngine;

public class blueShoot : MonoBehaviour {

	float lifespan = 0.29f;
public GameObject GameManagerObject;
	
	void OnTriggerEnter(Collider enemy)
	{
		if(enemy.transform.tag == "enemy")
		{
			RaycastHit hitInfo=new RaycastHit();
			// Either 10-unit horizontal ray hitting any collider lets the damage through; hitInfo
			// itself is never read.
			if(Physics.Raycast(transform.position,new Vector3(1,0,0),out hitInfo,10) ||
			   	Physics.Raycast(transform.position,new Vector3(-1,0,0),out hitInfo,10))
			{
				// Damage is a random float in the weapon's range, for example 2.80 to 3.10 for
				// weapon 0. Any other weapon number deals nothing, and the projectile lives on
				// until its timer runs out.
				if(GameManagerObject.GetComponent<gameManager>().weaponSelected==0)
				{
					enemy.gameObject.SendMessage("ApplyDamageAtEnemy",Random.Range(2.80f, 3.10f), SendMessageOptions.DontRequireReceiver);
					Destroy(this.gameObject);
				}
				if(GameManagerObject.GetComponent<gameManager>().weaponSelected==2)
				{
					enemy.gameObject.SendMessage("ApplyDamageAtEnemy",Random.Range(5.90f, 7.40f), SendMessageOptions.DontRequireReceiver);
					Destroy(this.gameObject);
				}
				if(GameManagerObject.GetComponent<gameManager>().weaponSelected==3)
				{
					enemy.gameObject.SendMessage("ApplyDamageAtEnemy",Random.Range(7.80f, 9.80f), SendMessageOptions.DontRequireReceiver);
					Destroy(this.gameObject);
				}
			}
		}
	}
	
	void Start ()
	{
		Destroy(gameObject,lifespan);
		
		GameManagerObject=GameObject.FindWithTag("gameManager");
	}
	
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
}
