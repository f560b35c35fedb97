/*
 * After 90 seconds, and then every 120 seconds, instantiates a randomly chosen zombie prefab at a
 * randomly chosen spawn point.
 */
using UnityEngine;

[System.Serializable]
public class spawnMulti : MonoBehaviour
{
	public Transform[] spawnPoints1 = new Transform[1];
	public Transform[] zombiePrefabs = new Transform[2];
	
	public virtual void Start ()
	{
		InvokeRepeating("Spawn", 90, 120);
	}
	
	public virtual void Spawn ()
	{
		// Integer Random.Range excludes its maximum, so index can reach every array slot.
		int index = UnityEngine.Random.Range(0, zombiePrefabs.Length);
		int spawn = UnityEngine.Random.Range(0, spawnPoints1.Length);
		 
		Transform thisEnemy = zombiePrefabs[index];
		Transform spawnPoint = spawnPoints1[spawn];
		Instantiate(thisEnemy, spawnPoint.position, spawnPoint.rotation);
	}
}
