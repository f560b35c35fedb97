// the character comes in contact with the object
using UnityEngine;

/// <summary>
/// Health pickup that expires after lifespan seconds, 4.5 by default.
/// </summary>
[System.Serializable]
public class heallifeScript : MonoBehaviour
{
	public float lifespan = 4.5f;
	public virtual void Start ()
	{
		destroyMedPack();
	}
	
	public virtual void OnTriggerEnter( Collider other)
	{
		//the object that comes in contact with the character goes to health manager...
		if(other.transform.tag == "Player")
		{
		
		// DontRequireReceiver means a player without healLife raises no error.
		other.gameObject.SendMessage("healLife", SendMessageOptions.DontRequireReceiver);
			//then the game object disapears
		Destroy(transform.root.gameObject);
		}
	}
	
	public virtual void destroyMedPack()
	{
		Destroy(transform.root.gameObject, lifespan);
	}
}
