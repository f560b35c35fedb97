using UnityEngine;

[System.Serializable]
public class spawnMulti : MonoBehaviour
{
	/// <summary>
	/// Array sizes set in the inspector replace these defaults.
	/// </summary>
	public Transform[] spawnPoints1 = new Transform[1];
	public Transform[] zombiePrefabs = new Transform[2];
	
	public virtual void Start ()
	{
		// First spawn after 90 seconds, then one every 120 seconds.
		InvokeRepeating("Spawn", 90, 120);
	}
	
	public virtual void Spawn ()
	{
		int index1 = UnityEngine.Random.Range(0, zombiePrefabs.Length);
		int spawn1 = UnityEngine.Random.Range(0, spawnPoints1.Length);
		 
		Transform thisEnemy1 = zombiePrefabs[index1];
		Transform spawnPoint1 = spawnPoints1[spawn1];
		Instantiate(thisEnemy1, spawnPoint1.position, spawnPoint1.rotation);
	}
}
