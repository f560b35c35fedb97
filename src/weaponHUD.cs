/*
 * Shows the selected weapon's icon. Start reads the gameManager's weaponSelected and sets the
 * material's main texture from weaponTexture at that index.
 */
using UnityEngine;

[System.Serializable]
public class weaponHUD : MonoBehaviour
{	private GameObject go;
	public Texture[] weaponTexture;
	private Renderer weaponRenderer;

	public void  Start (){
		go = GameObject.FindWithTag ("gameManager");
		weaponUsed ();
	
}

	 /// <summary>
	 /// Values 0 to 3 pick a texture, and weaponTexture needs an entry at that index. Any other
	 /// value leaves the current texture in place.
	 /// </summary>
	 public void  weaponUsed (){
		if (go.GetComponent<gameManager>().weaponSelected == 0) renderer.material.mainTexture = weaponTexture[0];
		if (go.GetComponent<gameManager>().weaponSelected == 1)renderer.material.mainTexture = weaponTexture[1];
		if (go.GetComponent<gameManager>().weaponSelected == 2)renderer.material.mainTexture = weaponTexture[2];
		if (go.GetComponent<gameManager>().weaponSelected == 3)renderer.material.mainTexture = weaponTexture[3];
		
}
}
