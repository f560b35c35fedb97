/*
 * Makes this object a hold-to-move right control. On each frame that a touch over this collider is
 * in the Began, Stationary or Moved phase, it calls checkRight on the Player's PlayerWalker and
 * moveRightBG on both the background and tySign objects, so they scroll together.
 */
using UnityEngine;

[System.Serializable]
public class hudControlRight : MonoBehaviour
{	private GameObject go;
	private GameObject background;
	private GameObject thankYouSign;
	public float fadeTime = 1;
	Color solidColor;
	Color fadedColor;
	public float fadeProgress = 1;
	
	public void  Start (){
		
		go = GameObject.FindWithTag ("Player");
		background = GameObject.FindWithTag ("background");
		thankYouSign = GameObject.FindWithTag ("tySign");
		
		solidColor = renderer.material.color;
		fadedColor = new Color(1, 1, 1, 0.42f);
		
	}
	
	public void  Update (){

		for (var i = 0; i < Input.touchCount; i++) {
			var touch = Input.touches[i];
			var ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject){

				// Stationary and Moved repeat every frame a finger stays down, so movement
				// continues for as long as the hold lasts. A touch over the button in any other
				// phase restores the solid color.
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved){
					go.GetComponent<PlayerWalker>().checkRight();
					background.GetComponent<backgroundMover>().moveRightBG ();
					thankYouSign.GetComponent<backgroundMover>().moveRightBG ();

						renderer.material.color = Color.Lerp(solidColor, fadedColor, fadeProgress / fadeTime);
						
						}else renderer.material.color = Color.Lerp(fadedColor, solidColor, fadeProgress / fadeTime);

		}
	}
}
}
