/*
 * Turns a touch that begins on this object's collider into an app exit, after first growing the
 * button, fading it and playing a sound. Ended or Canceled touches anywhere on screen reset it to
 * a fixed released scale and its cached solid color.
 */
using UnityEngine;

[System.Serializable]
public class exitButton : MonoBehaviour {
	
	public float fadeTime = 1f;
	public float FadeProgress = 1f;
	public AudioClip soundSelection;
	
	private Color solidColor;
	private Color fadedColor;
	private GameObject go;

    public void Start ()
    {
		solidColor = renderer.material.color;
		fadedColor = new Color(1f, 1f, 1f, 0.42f);
	}
	
	public void Update ()
	{
		for (var i = 0; i < Input.touchCount; i = i + 1) {
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				var touch = Input.touches[i];
				var cameraRay = Camera.main.ScreenPointToRay(touch.position);
				var hit = new RaycastHit();
				if (Physics.Raycast(cameraRay, out hit, 1000) && hit.collider.gameObject == gameObject) {
					// The pressed scale (1.1, y, 0.9) is larger than the released scale (1, y,
					// 0.75) used below.
					transform.localScale = new Vector3(1.1f, transform.localScale.y, 0.9f);
					renderer.material.color = Color.Lerp(solidColor, fadedColor, FadeProgress / fadeTime);
					audio.clip = soundSelection;
					audio.Play();
					// Quit runs in the same frame as audio.Play. In the Unity editor,
					// Application.Quit does nothing.
					Application.Quit();
				}
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended) {
				transform.localScale = new Vector3(1f, transform.localScale.y, 0.75f);
				renderer.material.color = Color.Lerp(fadedColor, solidColor, FadeProgress / fadeTime);
			}
			if (Input.GetTouch(i).phase == TouchPhase.Canceled) {
				transform.localScale = new Vector3(1f, transform.localScale.y, 0.75f);
				renderer.material.color = Color.Lerp(fadedColor, solidColor, FadeProgress / fadeTime);
			}
		}
	}	
}
