/*
 * Removes its own game object lifespan (1.5) seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class destroyItems : MonoBehaviour
{
	private float lifespan = 1.5f;
	
	public virtual void Start ()
	{
		grow();
	}
	
	public virtual void grow ()
	{
		Destroy(gameObject, lifespan);
	}
}
