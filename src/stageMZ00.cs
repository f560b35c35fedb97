/*
 * Acts as a touch button that selects stage 6 on the object tagged gameManager. A touch beginning
 * on this object, while another stage is selected, widens it on x and z, stores 6, plays
 * equipSound and tints it. Any touch ending reverts both the size and the color.
 */
using UnityEngine;

[System.Serializable]
public class stageMZ00 : MonoBehaviour
 {
    private GameObject go;
    private GameObject fade;

    private float fadeTime = 1.0f;
    private Color solidColor;
    private Color fadedColor;
    private float t = 1.0f;
    public AudioClip equipSound;


    public virtual void Start() {
		go = GameObject.FindWithTag("gameManager");
		solidColor = renderer.material.color;
		fadedColor = new Color(1.0f, 1.0f, 1.0f, 0.42f);
		
	}

    public virtual void Update() {
		for (int i=0; i < Input.touchCount; i++) {
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Touch touch = Input.touches[i];
    			Ray ray = Camera.main.ScreenPointToRay (touch.position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit, 1000)) {
					if (hit.collider.gameObject == gameObject) {
						if ((go.GetComponent(typeof(gameManager)) as gameManager).stageSelected != 6) {
							Vector3 scale = transform.localScale;
							scale.x = 0.82f;
							transform.localScale = scale;
							scale = transform.localScale;
							scale.z = 0.82f;
							transform.localScale = scale;
							(go.GetComponent(typeof(gameManager)) as gameManager).stageSelected = 6;
							audio.clip = equipSound;
							audio.Play();
							// Both t and fadeTime are 1, so t / fadeTime = 1 and Lerp returns
							// fadedColor outright rather than a blend.
							renderer.material.color = Color.Lerp(solidColor, fadedColor, t / fadeTime);
						}
					}
				}
			}
			// This is checked for every touch, not only ones that hit this object, so releasing
			// anywhere resets the scale to 0.72 and the color to solidColor.
			if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
				Vector3 scale = transform.localScale;
				scale.x = 0.72f;
				transform.localScale = scale;
				scale = transform.localScale;
				scale.z = 0.72f;
				transform.localScale = scale;
				renderer.material.color = Color.Lerp(fadedColor, solidColor, t / fadeTime);
			}
		}
	}
}
