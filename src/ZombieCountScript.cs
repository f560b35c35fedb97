using UnityEngine;

[System.Serializable]
public class ZombieCountScript : MonoBehaviour
{
	/// <summary>
	/// ramdomSpawn stops spawning when this count reaches 3.
	/// </summary>
	public int m_numZombies;
	public int zbspawned1;
	public int zbspawned;
}
