/*
 * Makes this object a button that shows the green character's bio. A newly begun touch that hits
 * this collider enlarges and fades the button, plays its clip and calls greenBioDisplay on the
 * component found under the bioText tag. Any ending or canceled touch puts the scale and color
 * back.
 */
using UnityEngine;

[System.Serializable]
public class greensButton : MonoBehaviour
{	private GameObject go;
	private GameObject biotext;
	/// <summary>
	/// These are private, so the Inspector cannot change them. Both stay 1, and each Lerp lands
	/// fully on its target color.
	/// </summary>
	private float fadeTime = 1 ;
	Color solidColor;
	Color fadedColor;
	private float fadeProgress = 1;
	public 	AudioClip soundSelection;

	public void  Start (){

		go = GameObject.FindWithTag("goButton");
		solidColor = renderer.material.color;
		fadedColor = new Color (1,1,1, 0.42f);
		// An object tagged bioText with a bioText component must exist for the call in Update to
		// succeed.
		biotext = GameObject.FindWithTag("bioText");
	}
	
	public void  Update (){

		for (var i = 0; i < Input.touchCount; i++) {
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				
				
				var touch = Input.touches[i];
				var ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				
				
				
				if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
					transform.localScale = new Vector3(1.15f, transform.localScale.y, transform.localScale.z);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1.15f);
					renderer.material.color = Color.Lerp(solidColor, fadedColor, fadeProgress / fadeTime);
					audio.clip = soundSelection;
					audio.Play();
					biotext.GetComponent<bioText>().greenBioDisplay ();


				}
				
			}
			
			if(Input.GetTouch(i).phase == TouchPhase.Canceled || Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1);
				renderer.material.color = Color.Lerp(fadedColor, solidColor, fadeProgress / fadeTime);
			}
		}
	}
}
