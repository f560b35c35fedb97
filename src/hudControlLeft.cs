/*
 * Makes this object a hold-to-move left control. On every frame that a touch over its collider is
 * in the Began, Stationary or Moved phase, it calls checkLeft on the Player's Walker. It also
 * moves both the background and the tySign objects left through their backgroundMover components,
 * and keeps the button faded.
 */
using UnityEngine;

[System.Serializable]
public class hudControlLeft : MonoBehaviour
{
	private GameObject go;
	private GameObject background;
	private GameObject thankYouSign;
	public float fadeTime = 1;
	Color solidColor;
	Color fadedColor;
	public float fadeProgress = 1;
	private Transform leftButton;
	public void  Start (){
		
		go = GameObject.FindWithTag ("Player");
		background = GameObject.FindWithTag ("background");
		thankYouSign = GameObject.FindWithTag ("tySign");
		
		solidColor = renderer.material.color;
		fadedColor = new Color(1, 1, 1, 0.42f);
		leftButton = transform.Find ("leftButton"); 
	}
	
	public void  Update (){
		for (var i = 0; i < Input.touchCount; i++) {
			var touch = Input.touches[i];
			var ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			// The phase test sits inside the hit test. A finger that slides off while held leaves
			// the button faded, and only a touch that ends or cancels over it restores the solid
			// color.
			if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject){
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved){
					go.GetComponent<Walker>().checkLeft();

					background.GetComponent<backgroundMover>().moveLeftBG ();
					thankYouSign.GetComponent<backgroundMover>().moveLeftBG ();
					
						renderer.material.color = Color.Lerp(solidColor, fadedColor, fadeProgress / fadeTime);
						
						}else renderer.material.color = Color.Lerp(fadedColor, solidColor, fadeProgress / fadeTime);
			}
		}
		
	}
}
