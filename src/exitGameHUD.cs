/*
 * A visual-only HUD button that raycasts every touch and reacts only while the touch is over its
 * own collider. It does not play a sound or trigger an action.
 */
using UnityEngine;

[System.Serializable]
public class exitGameHUD : MonoBehaviour {
	
	public float fadeTime = 1f;
	public float FadeProgress = 1f;
	
	private GameObject go;
	private Color solidColor;
	private Color fadedColor;

    public void Start ()
    {
		solidColor = renderer.material.color;
		fadedColor = new Color(1f, 1f, 1f, 0.42f);
	}
	
	public void Update ()
	{
		for (var i = 0; i < Input.touchCount; i = i + 1) {
			var touch = Input.touches[i];
			var cameraRay = Camera.main.ScreenPointToRay(touch.position);
			var hit = new RaycastHit();
			// A Canceled touch, or a touch that ends off this object, leaves the pressed scale and
			// faded color in place.
			if (Physics.Raycast(cameraRay, out hit, 1000) && hit.collider.gameObject == gameObject) {
				if (touch.phase == TouchPhase.Began) {
					// Pressed scale is (1.35, 1, 0.55); released is (1.25, 1, 0.5).
					transform.localScale = new Vector3(1.35f, 1f, 0.55f);
					renderer.material.color = Color.Lerp(solidColor, fadedColor, FadeProgress / fadeTime);
				} else if (touch.phase == TouchPhase.Ended) {
					transform.localScale = new Vector3(1.25f, 1f, 0.5f);
					renderer.material.color = Color.Lerp(fadedColor, solidColor, FadeProgress / fadeTime);
				}
			}
		}
	}	
}
