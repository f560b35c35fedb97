using UnityEngine;

/// <summary>
/// Moves its object the same way as the player while the HUD arrows walk it, so the background and
/// the sign stay in step with the player.
/// </summary>
[System.Serializable]
public class backgroundMover : MonoBehaviour
{
	// The player walks 7 units a second.
	public float speed = 7;

	public void  moveLeftBG (){
		transform.position += Vector3.left * speed * Time.deltaTime;
	}

	public void  moveRightBG (){
		transform.position += Vector3.right * speed * Time.deltaTime;
	}
}
