using UnityEngine;

/// <summary>
/// Keeps its object (the camera rig, the zombie spawners) level with the Player on x; playerlifebar disables the rig's when the player dies.
/// </summary>
[System.Serializable]
public class cameraFollow : MonoBehaviour
{
	private GameObject go;

	public void  Start (){
		go = GameObject.FindWithTag ("Player");
	}

	public void  Update (){
		transform.position = new Vector3(go.transform.position.x, transform.position.y, transform.position.z);
	}
}
