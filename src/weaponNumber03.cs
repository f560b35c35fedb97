/*
 * Touch-driven shop item for weapon slot 3. A touch that raycasts onto this object buys the weapon
 * for 1150 if it is unbought and affordable, and equips it once it has been bought. The purchase
 * persists under the PlayerPrefsX key WeaponBought03 and swaps in soldTexture. Selecting the
 * weapon writes slot 3 and the hand-gun flags to the gameManager, and lifting any touch restores
 * this item's scale and color.
 */
using UnityEngine;

[System.Serializable]
public class weaponNumber03 : MonoBehaviour
{
	private GameObject go;
	private GameObject fade;
	private GameObject biotext;
	private float fadeTime = 1.0f;
	private Color solidColor;
	private Color fadedColor;
	private float t = 1.0f;
	public AudioClip cashSound;
	public AudioClip equipSound;
	public bool wasBought;
	public Texture soldTexture;
		
	public virtual void Start ()
	{
		go = GameObject.FindWithTag("gameManager");
		solidColor = GetComponent<Renderer>().material.color;
		fadedColor = new Color(1.0f, 1.0f, 1.0f, 0.42f);
		// Reads the saved purchase so the sold texture survives between sessions.
		wasBought = PlayerPrefsX.GetBool("WeaponBought03");
		if(wasBought)
		{
			GetComponent<Renderer>().material.mainTexture = soldTexture;
		}
	}
		
	public virtual void Update ()
	{
		// Each frame checks every touch; only touches that just began can buy or equip.
		for(int i=0; i<Input.touchCount; i++)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Touch touch = Input.touches[i];
				var ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit = new RaycastHit();
				
				//Buy gun or Select gun
				if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject)
				{
					//check if gun was bought, check money
					if(go.GetComponent<gameManager>().weaponSelected != 3 && go.GetComponent<gameManager>().playerMoney >= 1150 && !wasBought)
					{
						//Do animation of gun
						transform.localScale = new Vector3(2.0f, transform.localScale.y, transform.localScale.z);
						transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1.0f);
						
						// Slot 3 sits in the 0–3 range that ammo pickups map to bulletsrem.
						go.GetComponent<gameManager>().weaponSelected = 3;
						go.GetComponent<gameManager>().isRifleSelected = false;
						go.GetComponent<gameManager>().isShotGunSelected = false;
						go.GetComponent<gameManager>().isHandGunSelected = true;
						go.GetComponent<gameManager>().playerMoney -= 1150;
						
						//Play cash register sound
						GetComponent<AudioSource>().clip = cashSound;
						GetComponent<AudioSource>().Play();
						
						wasBought = true;
						PlayerPrefsX.SetBool("WeaponBought03", true);
						GetComponent<Renderer>().material.mainTexture = soldTexture;
					}
					
					//check if gun was bought, Equip gun
					if(wasBought)
					{
						// Right after a purchase, weaponSelected is already 3, so equipGun does
						// nothing and the cash sound is not replaced by the equip sound.
						equipGun();
					}
				}	
			}
			if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
			{
				// Restores the resting scale of 1.7 and 0.7 after the 2.0 and 1.0 press
				// enlargement; this runs for any ending touch, even one elsewhere.
				transform.localScale = new Vector3(1.7f, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.7f);
				// t and fadeTime both stay at 1, so this Lerp resolves to solidColor, the color
				// captured in Start.
				GetComponent<Renderer>().material.color = Color.Lerp (fadedColor, solidColor, t / fadeTime);			
			}
		}
	}
	
	public virtual void equipGun (){
		// Only acts when slot 3 is not already selected, so tapping an equipped gun again plays no
		// sound.
		if(go.GetComponent<gameManager>().weaponSelected != 3 && wasBought)
		{
			//Do animation of gun
			transform.localScale = new Vector3(2.0f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1.0f);
							
			go.GetComponent<gameManager>().weaponSelected = 3;
			go.GetComponent<gameManager>().isRifleSelected = false;
			go.GetComponent<gameManager>().isShotGunSelected = false;
			go.GetComponent<gameManager>().isHandGunSelected = true;
							
			//Play equip sound
			GetComponent<AudioSource>().clip = equipSound;
			GetComponent<AudioSource>().Play();
		}
	}
}
