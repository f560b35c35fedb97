/*
 * A touch-driven stage button: when a touch begins on its own collider, it grows, fades, plays a
 * selection sound and starts a coroutine that loads a scene after a short delay. Which branch runs
 * depends on gameManager.stageSelected. Start caches the original material color and the object
 * tagged "gameManager", which loadlevelblue reads later. Ended and Canceled touches restore scale
 * and color without any raycast, so lifting a finger anywhere on screen resets the button.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StageSelectButton : MonoBehaviour {
	
	public float fadeTime = 1f;
	/// <summary>
	/// The blend factor is t / fadeTime. With both at 1 the factor is 1, so Lerp returns the target
	/// color outright; t = 0.5 would give a half blend.
	/// </summary>
	public float t = 1f;
	
	public AudioClip soundSelection;
	
	private Color solidColor;
	private Color fadedColor;
	private GameObject go;
	
    public void Start ()
    {
		solidColor = renderer.material.color;
		fadedColor = new Color(1f, 1f, 1f, 0.42f);
		// Looked up once here and read on every loadlevelblue run.
		go = GameObject.FindWithTag("gameManager");
	}

    public void Update ()
    {
	for (var i = 0; i < Input.touchCount; i = i + 1) {
		if (Input.GetTouch(i).phase == TouchPhase.Began) {
			var touch = Input.touches[i];
			var cameraRay = Camera.main.ScreenPointToRay(touch.position);
			var hit = new RaycastHit();
			// Casts up to 1000 units and reacts only when the first collider hit belongs to this
			// object, so a collider in front of the button blocks it.
			if (Physics.Raycast(cameraRay, out hit, 1000) && hit.collider.gameObject == gameObject) {
				// Only x and z change; y keeps its current value.
				transform.localScale = new Vector3(1.02f, transform.localScale.y, 1.02f);
				renderer.material.color = Color.Lerp(solidColor, fadedColor, t / fadeTime);
				audio.clip = soundSelection;
				audio.Play();
				StartCoroutine(loadlevelblue());
			}
		}
		if (Input.GetTouch(i).phase == TouchPhase.Ended) {
			transform.localScale = new Vector3(0.879f, transform.localScale.y, 0.879f);
			renderer.material.color = Color.Lerp(fadedColor, solidColor, t / fadeTime);
        }
		if (Input.GetTouch(i).phase == TouchPhase.Canceled) {
			transform.localScale = new Vector3(0.879f, transform.localScale.y, 0.879f);
			renderer.material.color = Color.Lerp(fadedColor, solidColor, t / fadeTime);
         }
	 }
   }

    /// <summary>
    /// Each branch for stageSelected 6 through 11 waits 0.2 s and then loads "level5blue". Any
    /// other value finishes without loading a scene.
    /// </summary>
    public virtual IEnumerator loadlevelblue () {
		if ((go.GetComponent("gameManager") as gameManager).stageSelected == 6) {
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel("level5blue");
		}
		if ((go.GetComponent("gameManager") as gameManager).stageSelected == 7) {
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel("level5blue");
		}	
		if ((go.GetComponent("gameManager") as gameManager).stageSelected == 8) {
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel("level5blue");
		}
		if ((go.GetComponent("gameManager") as gameManager).stageSelected == 9) {
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel("level5blue");
		}
		if ((go.GetComponent("gameManager") as gameManager).stageSelected == 10) {
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel("level5blue");
		}
		if ((go.GetComponent("gameManager") as gameManager).stageSelected == 11) {
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel("level5blue");
		}
	}
}
