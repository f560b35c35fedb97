using UnityEngine;

/// <summary>
/// Shows the chosen hero's biography: redbutton and greensButton set this renderer's texture to
/// that hero's page.
/// </summary>
[System.Serializable]
public class bioText : MonoBehaviour
{
	public Texture redBioTexture;
	public Texture greenBioTexture;

	public void  redBioDisplay (){
		renderer.material.mainTexture = redBioTexture;
	}

	public void  greenBioDisplay (){
		renderer.material.mainTexture = greenBioTexture;
	}
}
