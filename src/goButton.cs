/*
 * Makes this object a touch button that records character 0 on the gameManager and loads the map
 * selection scene. Start caches the gameManager object and the material's starting color. Update
 * raycasts each newly begun touch, and a hit on this collider enlarges the button, fades it and
 * plays the selection clip before the flags are checked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class goButton : MonoBehaviour
{	private GameObject go;
	public float fadeTime = 1;
	Color solidColor;
	Color fadedColor;
	public float fadeProgress = 1;
	public bool blueselected;
	public bool redselected;
	public bool greenselected;
	public AudioClip soundSelection;

	public void  Start (){

		go = GameObject.FindWithTag ("gameManager");

		solidColor = renderer.material.color;
		// Partly transparent white (alpha 0.42) is the pressed look. With the default fadeProgress
		// and fadeTime of 1, the Lerp amount is 1 / 1 = 1, so the color lands exactly on
		// fadedColor.
		fadedColor = new Color(1, 1, 1, 0.42f);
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
					// Only blueselected set, with red and green clear, leads to map selection.
					if (blueselected){
						if(redselected == false){
							if (greenselected == false){

								go.GetComponent<gameManager>().charSelected = 0;
								StartCoroutine("loadlevelblue");
							}
						}
					}
				}

			}

			// This runs for any touch that ends or is canceled, even one off the button, so any
			// lifted finger restores the rest scale and color.
			if(Input.GetTouch(i).phase == TouchPhase.Canceled || Input.GetTouch(i).phase == TouchPhase.Ended) {

				transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1);
				renderer.material.color = Color.Lerp(fadedColor, solidColor, fadeProgress / fadeTime);
			}
		}

	}

	public IEnumerator  loadlevelblue (){
	yield return new WaitForSeconds (0.2f);
	Application.LoadLevel("mapSelection");
	}


}
