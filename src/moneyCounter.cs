/*
 * Stretches the attached GUITexture to start at zero offset and span the full screen size. Each
 * GUI pass then draws the playerMoney of the object tagged gameManager as a label.
 */
using UnityEngine;

[System.Serializable]
public class moneyCounter : MonoBehaviour
 {
	public GUIStyle guiStyle;
	private Vector2 screenResolution;
    private GameObject go;


    public virtual void Start() {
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

    /// <summary>
    /// Draws the player's money under the score, with guiStyle.
    /// </summary>
    public virtual void OnGUI() {
		// The position uses the resolution cached in Start, so later resizes are not followed; at
		// 1100 pixels wide the label's left edge is 1100 / 1.1 - 250 = 750.
		GUI.Label(new Rect(screenResolution.x / 1.1f - 250, screenResolution.y / 12, 250, 50), go.GetComponent<gameManager>().playerMoney.ToString(), guiStyle);
	}
}
