/*
 * Stage-select button for stage 9. Every touch is checked each frame. A new touch that raycasts
 * onto this collider, while stage 9 is not already selected, sets stageSelected to 9, plays the
 * equip sound, enlarges the button and fades it. Any ended or cancelled touch restores it.
 */
using UnityEngine;

public class stageSS03 : MonoBehaviour {

	GameObject go;
	GameObject fade;
	float fadeTime=1;
	Color solidColor;
	Color fadedColor;
	float t = 1;
	
	public AudioClip equipSound;
	
	
	// Use this for initialization
	void Start () {
		go=GameObject.FindWithTag("gameManager");
		solidColor=renderer.material.color;
		fadedColor=new Color(1,1,1,0.42f);
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < Input.touchCount; i++) 
		{
			if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
				Touch touch=Input.touches[i];
				Ray terrainRay= Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hitInfo=new RaycastHit();
				// The stageSelected test means tapping an already chosen stage does nothing, not
				// even the sound.
				if(Physics.Raycast(terrainRay, out hitInfo, 1000) && hitInfo.collider.gameObject==this.gameObject && go.GetComponent<gameManager>().stageSelected!=9)
				{
					transform.localScale=new Vector3(0.82f, transform.localScale.y, transform.localScale.z);
					transform.localScale=new Vector3(transform.localScale.x, transform.localScale.y, 0.82f);
					go.GetComponent<gameManager>().stageSelected=9;
					audio.clip=equipSound;
					audio.Play();
					// With t and fadeTime both 1, the Lerp factor is 1, so the colour jumps
					// straight to the 0.42-alpha white.
					renderer.material.color=Color.Lerp(solidColor,fadedColor,t/fadeTime);
				}
			}
			// Any finger's release resets scale and colour, even if it touched elsewhere.
			if(Input.GetTouch(i).phase==TouchPhase.Ended || Input.GetTouch(i).phase==TouchPhase.Canceled)
			{
				transform.localScale=new Vector3(0.72f, transform.localScale.y, transform.localScale.z);
				transform.localScale=new Vector3(transform.localScale.x, transform.localScale.y, 0.72f);
				renderer.material.color=Color.Lerp(fadedColor,solidColor,t/fadeTime);
			}
		}
	}
}
