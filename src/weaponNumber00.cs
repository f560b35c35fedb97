/*
 * Acts as a touch button that buys ammunition for 100 money from the object tagged gameManager.
 * Each frame it raycasts every new touch. When the ray hits this object and funds suffice, it
 * charges, enlarges the button and plays a sound, then shrinks it back when any finger lifts.
 */
using UnityEngine;

[System.Serializable]
public class weaponNumber00 : MonoBehaviour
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
		// The starting material color is captured here so the release branch can restore it.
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
				
				// Only a touch whose ray hits this object's own collider within 1000 units counts
				// as a press.
				if (Physics.Raycast (ray, out hit, 1000) &&
					hit.collider.gameObject == gameObject) {
					// A balance of exactly 100 qualifies and drops to 0.
					if (go.GetComponent<gameManager> ().playerMoney >= 100) {
						go.GetComponent<gameManager> ().ammoBought++;
						
						transform.localScale = new Vector3 (2, transform.localScale.y, transform.localScale.z);
						transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, 1);
						go.GetComponent<gameManager> ().playerMoney = go.GetComponent<gameManager> ().playerMoney - 100;
						
						// The purchase is always counted and charged, but bullets are only added
						// for weapons 0 to 3, the handguns.
						if (go.GetComponent<gameManager> ().weaponSelected == 0 ||
							go.GetComponent<gameManager> ().weaponSelected == 2 ||
							go.GetComponent<gameManager> ().weaponSelected == 3	||
							go.GetComponent<gameManager> ().weaponSelected == 1)
						{
							// The int overload of Random.Range excludes its upper bound, so each
							// purchase adds 50 to 74 to the static bullet count.
							gameManager.bulletsrem += UnityEngine.Random.Range (50, 75);
						}
						audio.clip = cashSound;
						audio.Play ();
					}
				}
			}
			
			// Run the following code when a finger is lifted
			if (Input.GetTouch (touch).phase == TouchPhase.Ended ||
				Input.GetTouch (touch).phase == TouchPhase.Canceled)
			{
				// Runs for a finger lifted anywhere on screen, not only over this button,
				// restoring the resting scale of 1.7 by 0.7.
				transform.localScale = new Vector3 (1.7f, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, 0.7f);
				// t and fadeTime are both 1, so t/fadeTime is 1 and Lerp returns solidColor.
				renderer.material.color = Color.Lerp(fadedColor, solidColor, t/fadeTime);
			}
			
		}
   		
	}
}
