using UnityEngine;

/// <summary>
/// Keeps the camera rig level with the Player on x; playerlifebar disables it when the player dies.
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
