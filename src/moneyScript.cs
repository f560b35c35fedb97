using UnityEngine;

/// <summary>
/// Money pickup that expires after lifespan seconds, 4.5 by default.
/// </summary>
[System.Serializable]
public class moneyScript : MonoBehaviour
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
		//if player hits money pack, give money, then the money pack disappears
		if(other.transform.tag == "Player")
		{
			go.GetComponent<gameManager>().giveMoney();
			
			Destroy(transform.root.gameObject);
		}
	}
	
	public virtual void destroyMoneyPack()
	{
		Destroy(transform.root.gameObject, lifespan);
	}
}
