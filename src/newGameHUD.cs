/*
 * Starts a new game. A tap wipes stored preferences, resets the shared gameManager state to its
 * starting values and, after 0.2 s, loads the toonselection scene. A newly begun touch that hits
 * this collider enlarges and fades the button and plays the clip, and any ending touch restores
 * it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class newGameHUD : MonoBehaviour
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
			if (Input.GetTouch(i).phase == TouchPhase.Began){

				        var touch = Input.touches[i];
						var ray = Camera.main.ScreenPointToRay(touch.position);
						RaycastHit hit;
						
						
						
						if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {

					transform.localScale = new Vector3(1.1f, transform.localScale.y, transform.localScale.z);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.9f);
					renderer.material.color = Color.Lerp(solidColor, fadedColor, fadeProgress / fadeTime);
					audio.clip = soundSelection;
					audio.Play();
					
					// This removes every key saved through PlayerPrefs, so stored progress is
					// cleared before the fields below are reset.
					PlayerPrefs.DeleteAll();
					// The ammo counts are static fields set on the gameManager type. The rest are
					// instance fields on the component of the tagged object.
					gameManager.bulletsrem = 300;
					gameManager.sgbulletsrem = 300;
					gameManager.rgbulletsrem = 300;

					go.GetComponent<gameManager>().playerScore = 0;
					go.GetComponent<gameManager>().charSelected = 0;
					go.GetComponent<gameManager>().weaponSelected = 0;
					// The game starts with the hand gun: weaponSelected is 0 and only the hand gun
					// flag is true.
					go.GetComponent<gameManager>().isHandGunSelected = true;
					go.GetComponent<gameManager>().isShotGunSelected = false;
					go.GetComponent<gameManager>().isRifleSelected = false;
					go.GetComponent<gameManager>().m_numZombiesTotal = 0;
					go.GetComponent<gameManager>().ammoBought = 0;
					go.GetComponent<gameManager>().faBought = 0;
					go.GetComponent<gameManager>().weaponsBought = 0;
					go.GetComponent<gameManager>().timesShot = 0;

					StartCoroutine("loadlevel");
				}
			}

			if(Input.GetTouch(i).phase == TouchPhase.Canceled || Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.75f);
				renderer.material.color = Color.Lerp(fadedColor, solidColor, fadeProgress / fadeTime);
			}
		}
	}
		public IEnumerator  loadlevel (){
	yield return new WaitForSeconds (0.2f);
	Application.LoadLevel ("toonselection");
	}
}
