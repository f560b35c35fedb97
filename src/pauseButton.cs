/*
 * Makes this object a pause toggle. A touch that begins over this collider fades the button and
 * calls pauseGame, and a touch that ends over it restores the color. pauseGame switches between
 * paused and running by reading Time.timeScale, muting audio and turning off the movement, attack
 * and music components while paused.
 */
using UnityEngine;

[System.Serializable]
public class PauseButton : MonoBehaviour
{
	private GameObject go;
	private GameObject manager;
	private GameObject bulletCounter;
	public float fadeTime = 1;
	Color solidColor;
	Color fadedColor;
	public float fadeProgress = 1;
	public bool gamePaused;
	public int savedLevel;
	public int savedScore;
	public int savedMoney;
	public int savedBullets;
	public int savedWeapon;
	public int savedCharacter;
	public float savedLife;
	public void  Start (){
				
		go = GameObject.FindWithTag ("Player");
		manager = GameObject.FindWithTag ("gameManager");
		bulletCounter = GameObject.FindWithTag ("bulletCounter");
		
		
		solidColor = renderer.material.color;
		fadedColor = new Color(1, 1, 1, 0.42f);
	}
	
	/// <summary>
	/// Update still runs while timeScale is 0, which lets the same button resume the game.
	/// </summary>
	public void  Update (){
		for (var i = 0; i < Input.touchCount; i++) {
			var touch = Input.touches[i];
			var ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject){

				switch (touch.phase) {
				case TouchPhase.Began:
					renderer.material.color = Color.Lerp(solidColor, fadedColor, fadeProgress / fadeTime);
					pauseGame(); 		
					break;
				case TouchPhase.Ended:
					renderer.material.color = Color.Lerp(fadedColor, solidColor, fadeProgress / fadeTime);
					break;
				}
		}
	}
}
	public void  pauseGame (){
		// Only a scale of exactly 1 counts as running. Any other value, including 0 from an
		// earlier pause, takes the resume branch and sets the scale back to 1.
		if (Time.timeScale == 1) {
		Time.timeScale = 0;
		gamePaused = true;				
		AudioListener.pause = true;
		// Objects are looked up by name on each call. attackButton, leftButton, rightButton,
		// backgroundMusic and Player must exist under those names and carry these components.
		GameObject.Find("attackButton").GetComponent<hudControlAttackButton>().enabled = false;
		GameObject.Find("leftButton").GetComponent<hudControlLeft>().enabled = false;
		GameObject.Find("rightButton").GetComponent<hudControlRight>().enabled = false;
			GameObject.Find("backgroundMusic").GetComponent<backgroundMusic>().enabled = false;
		GameObject.Find("Player").GetComponent<Walker>().enabled = false;
		GameObject.Find("Player").GetComponent<PlayerWalker>().enabled = false;
		
		
		
		}else {
			Time.timeScale = 1;
			gamePaused = false;
			AudioListener.pause = false;
			GameObject.Find("attackButton").GetComponent<hudControlAttackButton>().enabled = true;
			GameObject.Find("leftButton").GetComponent<hudControlLeft>().enabled = true;
			GameObject.Find("rightButton").GetComponent<hudControlRight>().enabled = true;
			GameObject.Find("backgroundMusic").GetComponent<backgroundMusic>().enabled = true;
			GameObject.Find("Player").GetComponent<Walker>().enabled = true;
			GameObject.Find("Player").GetComponent<PlayerWalker>().enabled = true;
		
		}
	}
	

	
}
