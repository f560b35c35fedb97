/*
 * Ammo pickup that removes itself after lifespan seconds, or at once when the player touches it.
 * On touch it calls the game manager's giveAmmo and adds 25 to 49 rounds to the pool that matches
 * the selected weapon.
 */
using UnityEngine;

[System.Serializable]
public class ammoScript : MonoBehaviour
{
	public float lifespan = 4.5f;
	
	private GameObject go;
	public virtual void Start ()
	{
		//find the game manager
		go = GameObject.FindWithTag("gameManager");
		destroyMoneyPack();
	}
	
	public virtual void OnTriggerEnter( Collider other)
	{
		//if player hits ammo pack, it disappears
		if(other.transform.tag == "Player")
		{
			go.GetComponent<gameManager>().giveAmmo();
		
			//give ammo to player, get ammo from gun and add it...
			if(go.GetComponent<gameManager>().weaponSelected==0 || go.GetComponent<gameManager>().weaponSelected==2 || go.GetComponent<gameManager>().weaponSelected==3 || go.GetComponent<gameManager>().weaponSelected==1)
			{
				// Slots 0–3 feed bulletsrem, 4–7 feed sgbulletsrem and 8–11 feed rgbulletsrem; any
				// other slot gets no rounds. Integer Random.Range excludes its maximum, so each
				// add is between 25 and 49.
				gameManager.bulletsrem += Random.Range(25, 50);
			}

			if(go.GetComponent<gameManager>().weaponSelected==4 || go.GetComponent<gameManager>().weaponSelected==5|| go.GetComponent<gameManager>().weaponSelected==6|| go.GetComponent<gameManager>().weaponSelected==7)
			{
				gameManager.sgbulletsrem += Random.Range(25, 50);
			}

			if(go.GetComponent<gameManager>().weaponSelected==8 || go.GetComponent<gameManager>().weaponSelected==9 || go.GetComponent<gameManager>().weaponSelected==10 || go.GetComponent<gameManager>().weaponSelected==11)
			{
				gameManager.rgbulletsrem += Random.Range(25, 50);
			}

			//disappears
			Destroy(transform.root.gameObject);
		}
	}
	
	public virtual void destroyMoneyPack()
	{
		// Destroys the whole root object rather than just this child, so an untouched pack
		// disappears 4.5 seconds (the default) after it spawns.
		Destroy(transform.root.gameObject, lifespan);
	}
}
