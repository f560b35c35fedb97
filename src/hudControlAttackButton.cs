/*
 * Makes this object the HUD attack button. Every touch is raycast each frame, and only a touch
 * that has just begun on this collider calls checkattack on the Player's attackScript. Holding a
 * finger down therefore triggers one call, not one per frame.
 */
using UnityEngine;

[System.Serializable]
public class hudControlAttackButton : MonoBehaviour
{	private GameObject go;
	private GameObject manager;
	public float fadeTime = 1;
	Color solidColor;
	Color fadedColor;

	private float nextFire;
	public float fireRate = 0.1f;
	public void Start (){

		go = GameObject.FindWithTag ("Player");
		manager = GameObject.FindWithTag ("gameManager");
		
		solidColor = renderer.material.color;
		fadedColor = new Color(1, 1, 1, 0.42f);
	}
	
	public void Update (){
		for (var i = 0; i < Input.touchCount; i++) {
			var touch = Input.touches[i];
			var ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject){
				if (touch.phase == TouchPhase.Began && touch.phase != TouchPhase.Ended) go.GetComponent<attackScript>().checkattack();
			}
		}
	}
}
