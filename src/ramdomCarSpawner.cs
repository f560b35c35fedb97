/*
 * Every 120 seconds, starting one second in, places a random prefab at a random spawn point's
 * position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class ramdomCarSpawner : MonoBehaviour
{
	public Transform[] spawnPoints;
	public GameObject[] enemyPrefabs;
	
	public virtual void Start ()
	{
		InvokeRepeating("Spawn", 1, 120);
	}
	
	public virtual void Spawn ()
	{
		GameObject thisEnemy = enemyPrefabs[UnityEngine.Random.Range(0, enemyPrefabs.Length)];
		Transform spawnPoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
		
		Instantiate(thisEnemy, spawnPoint.position, spawnPoint.rotation);
	}
}
