/*
 * Acts as a touch button that charges 250 money from the gameManager-tagged object each time it is
 * pressed with enough funds. In this code the purchase has no other effect. It raycasts every new
 * touch, enlarges the button and plays the cash sound on a successful buy, then resets scale and
 * color when any finger lifts.
 */
using UnityEngine;

[System.Serializable]
public class weaponNumber01 : MonoBehaviour
{
	private GameObject go;
	private GameObject fade;
	private GameObject biotext;
	
	
	float fadeTime = 1.0f;
	Color solidColor;
	Color fadedColor;
	float t = 1;
	
	public AudioClip cashSound;
	
	public bool isEnabled = true;
	
	void Start ()
	{
		go = GameObject.FindWithTag ("gameManager");
		solidColor = renderer.material.color;
		fadedColor = new Color (1.0f, 1.0f, 1.0f, 0.42f);
	}
	
	void Update ()
	{
		for (var touch = 0; touch < Input.touchCount; touch++) {
			// Run the following code when a new finger comes down....
			if (Input.GetTouch (touch).phase == TouchPhase.Began) {
				Touch pos = Input.touches [touch];
				Ray ray = Camera.main.ScreenPointToRay (pos.position);
				RaycastHit hit;
				
				if (Physics.Raycast (ray, out hit, 1000) &&
					hit.collider.gameObject == gameObject) {
					// A balance of exactly 250 qualifies and drops to 0. With 249 there is no
					// feedback at all, not even the press scale.
					if (go.GetComponent<gameManager> ().playerMoney >= 250) {
						transform.localScale = new Vector3 (2, transform.localScale.y, transform.localScale.z);
						transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, 1);
						go.GetComponent<gameManager> ().playerMoney = go.GetComponent<gameManager> ().playerMoney - 250;
						audio.clip = cashSound;
						audio.Play ();
					}
				}
			}
			
			// Run the following code when a finger is lifted
			if (Input.GetTouch (touch).phase == TouchPhase.Ended ||
				Input.GetTouch (touch).phase == TouchPhase.Canceled)
			{
				transform.localScale = new Vector3 (1.7f, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, 0.7f);
				// With t and fadeTime both 1, this restores the color captured in Start.
				renderer.material.color = Color.Lerp(fadedColor, solidColor, t/fadeTime);
			}
			
		}
   		
	}
}
