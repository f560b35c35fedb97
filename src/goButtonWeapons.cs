/*
 * Makes this object a press button that grows, fades and plays its clip when touched. It loads the
 * map selection scene at once whenever the gameManager's charSelected is 0. It also reacts to
 * touches in the Moved phase, so a finger sliding onto it presses it.
 */
using UnityEngine;

[System.Serializable]
public class goButtonWeapons : MonoBehaviour
{	public float fadeTime = 1;
	public float fadeProgress = 1;
	public AudioClip soundSelection;
	Color solidColor;
	Color fadedColor;
	private GameObject go;


	public void  Start (){

		solidColor = renderer.material.color;
		fadedColor = new Color (1, 1, 1, 0.42f);

		go = GameObject.FindWithTag ("gameManager");
	}
	
	public void  Update (){



		for (var i = 0; i < Input.touchCount; i++) {
			if (Input.GetTouch(i).phase == TouchPhase.Began || Input.GetTouch(i).phase == TouchPhase.Moved){


			var touch = Input.touches[i];
			var ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {

						// The pressed size is x 0.17 and z 0.07, against the rest size of 0.15 and
						// 0.05 set when a touch ends.
						transform.localScale = new Vector3(0.17f, transform.localScale.y, transform.localScale.z);
						transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.07f);
						renderer.material.color = Color.Lerp(solidColor, fadedColor, fadeProgress / fadeTime);
						audio.clip = soundSelection;
						audio.Play();

						if (go.GetComponent<gameManager>().charSelected == 0){
							loadlevelblue();
						}
					}
			}
			
			if(Input.GetTouch(i).phase == TouchPhase.Canceled || Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				transform.localScale = new Vector3(0.15f, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.05f);
				renderer.material.color = Color.Lerp(fadedColor, solidColor, fadeProgress / fadeTime);
			}
		}
	}
	/// <summary>
	/// The scene switches immediately, with no delay.
	/// </summary>
	public void  loadlevelblue () { Application.LoadLevel ("mapSelection"); }
}
