using UnityEngine;

/// <summary>
/// Plays the stage music on its AudioSource; PauseButton disables and enables it.
/// </summary>
[System.Serializable]
public class backgroundMusic : MonoBehaviour
{
	public void  Start (){
		audio.Play();
	}
}
