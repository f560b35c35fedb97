/*
 * Acts as a one-time purchase and equip button for weapon 2, a handgun. Start loads the saved
 * WeaponBought02 flag and shows the sold texture if it is set. A touch that hits this object buys
 * the weapon for 650 only if it is unselected, unbought and affordable, saving the flag. Later
 * touches go through equipGun, which selects it without charging. A press enlarges the button, and
 * any lifted finger resets it.
 */
using UnityEngine;

[System.Serializable]
public class weaponNumber02 : MonoBehaviour
{
	private GameObject go;
	private GameObject fade;
	private GameObject biotext;
	
	/// <summary>
	/// Mirrors the WeaponBought02 preference. Once it is true, touches equip the weapon instead of
	/// charging for it.
	/// </summary>
	public bool wasBought;
	float fadeTime = 1.0f;
	Color solidColor;
	Color fadedColor;
	float t = 1;
	
	public AudioClip cashSound;
	public AudioClip equipSound;
	
	public Texture soldTexture;
	void Start ()
	{
		go = GameObject.FindWithTag ("gameManager");
		solidColor = renderer.material.color;
		fadedColor = new Color (1.0f, 1.0f, 1.0f, 0.42f);
		
		// The single-argument GetBool returns false for a key never saved, since
		// PlayerPrefs.GetInt then yields 0.
		wasBought = PlayerPrefsX.GetBool("WeaponBought02");
		if (wasBought)
		{
			renderer.material.mainTexture = soldTexture;
		}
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
					// All three conditions must hold. If weapon 2 is already selected, nothing is
					// charged even when it is unbought.
					if (go.GetComponent<gameManager> ().weaponSelected != 2 &&
						go.GetComponent<gameManager> ().playerMoney >= 650 &&
						!wasBought)
					{
						transform.localScale = new Vector3 (2, transform.localScale.y, transform.localScale.z);
						transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, 1);
						go.GetComponent<gameManager> ().weaponSelected = 2;
						go.GetComponent<gameManager> ().isRifleSelected = false;
						go.GetComponent<gameManager> ().isShotGunSelected = false;
						go.GetComponent<gameManager> ().isHandGunSelected = true;
						go.GetComponent<gameManager> ().playerMoney = go.GetComponent<gameManager> ().playerMoney - 650;
						audio.clip = cashSound;
						audio.Play ();
						wasBought = true;
						PlayerPrefsX.SetBool("WeaponBought02", true);
						renderer.material.mainTexture = soldTexture;
					}
					
					// Right after a purchase, weaponSelected is already 2, so equipGun does
					// nothing and the equip sound does not cut off the cash sound.
					if (wasBought)
					equipGun();
				}
			}
			
			// Run the following code when a finger is lifted
			if (Input.GetTouch (touch).phase == TouchPhase.Ended ||
				Input.GetTouch (touch).phase == TouchPhase.Canceled)
			{
				transform.localScale = new Vector3 (1.7f, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, 0.7f);
				renderer.material.color = Color.Lerp(fadedColor, solidColor, t/fadeTime);
			}
			
		}
   		
	}
	
	public void equipGun(){
		// Selecting weapon 2 also clears the rifle and shotgun flags, leaving only the handgun
		// flag set.
		if (go.GetComponent<gameManager>().weaponSelected != 2 && wasBought)
		{
			transform.localScale = new Vector3 (2, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, 1);
			go.GetComponent<gameManager>().weaponSelected = 2;
			go.GetComponent<gameManager>().isRifleSelected = false;
			go.GetComponent<gameManager>().isShotGunSelected = false;
			go.GetComponent<gameManager>().isHandGunSelected = true;
			
			audio.clip = equipSound;
			audio.Play();
		}
	}
}
