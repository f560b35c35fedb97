//if the player is flipped, the bullet goes backward
using UnityEngine;

/// <summary>
/// Requires an object tagged "Player" when the bullet is created.
/// </summary>
[System.Serializable]
public class fixBullet : MonoBehaviour
{
	private GameObject go;
	
	public virtual void Start ()
	{
		//find the character that the bullet is coming from
		go = GameObject.FindWithTag("Player");
		
		//if the player is flipped, the bullet goes backward
		if(go.transform.localScale.x==-1.7f)
		{
			// The bullet's x scale becomes exactly -1 or 1, whatever its size was before.
			gameObject.transform.localScale = new Vector3(-1, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		}
		
		//if the player is not flipped, the bullet goes forward
		if(go.transform.localScale.x== 1.7f)
		{
			gameObject.transform.localScale = new Vector3(1, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		}
	}
	
	public virtual void Update ()
	{
	}
}
