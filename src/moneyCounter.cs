using UnityEngine;

[System.Serializable]
public class moneyCounter : MonoBehaviour
 {
	public GUIStyle guiStyle;
	private Vector2 screenResolution;
    private GameObject go;


    /// <summary>
    /// Rect is a struct, so each inset field is changed on a copy and written back. This zeroes the
    /// offset and sizes the texture to the screen in pixels.
    /// </summary>
    public virtual void start() {
		screenResolution = new Vector2(Screen.width, Screen.height);
		go = GameObject.FindWithTag("gameManager");
		Rect inset = guiTexture.pixelInset;
		inset.x = 0;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = 0;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = Screen.height;
		guiTexture.pixelInset = inset;
	}
}
