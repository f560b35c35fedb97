/*
 * Repeatedly spawns a random enemy prefab at a random spawn point. Spawning is gated by invoking,
 * which each call refreshes from the zombie counter's m_numZombies. The flag is checked before it
 * is updated, so each decision uses the count read on the previous call.
 */
using UnityEngine;

[System.Serializable]
public class ramdomSpawn : MonoBehaviour
{
	public Transform[] spawnPoints;
	public GameObject[] enemyPrefabs;
	public GameObject lightZombiePrefab;
	public GameObject heavyZombiePrefab;
	private GameObject zombieCounter;
	public bool invoking;
	
	public virtual void Start ()
	{
		// The delays are drawn once: the first call comes after 1.1–1.7 s, and later calls repeat
		// every 1.8–2.2 s. Unless invoking is set in the Inspector, the first call spawns nothing.
		InvokeRepeating("Spawn", UnityEngine.Random.Range(1.1f, 1.7f), UnityEngine.Random.Range(1.8f, 2.2f));
		zombieCounter = GameObject.FindWithTag("zombieCounter");
	}
	
	public virtual void Spawn ()
	{
		if(invoking)
		{
			GameObject thisEnemy = enemyPrefabs[UnityEngine.Random.Range(0, enemyPrefabs.Length)];
			Transform spawnPoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
			
			Instantiate(thisEnemy, spawnPoint.position, spawnPoint.rotation);
		}
		
		if(zombieCounter.GetComponent<ZombieCountScript>().m_numZombies < 3)
		{
			invoking = true;
		}
		
		// A count of 3 or more stops the next spawn.
		if(zombieCounter.GetComponent<ZombieCountScript>().m_numZombies >= 3)
		{
			invoking = false;
		}
	}
}
