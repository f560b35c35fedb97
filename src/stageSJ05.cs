/*
 * Stage-select button for stage 11. Each frame it checks every touch. A new touch whose ray hits
 * this collider, while 11 is not already chosen, stores 11 in the game manager, plays the equip
 * sound, widens the button and fades it. A touch ending restores it.
 */
using UnityEngine;

public class stageSJ05 : MonoBehaviour {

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
				if(Physics.Raycast(terrainRay, out hitInfo, 1000) && hitInfo.collider.gameObject==this.gameObject && go.GetComponent<gameManager>().stageSelected!=11)
				{
					// Width and depth grow from the resting 0.72 to 0.82 while pressed, and height
					// is kept.
					transform.localScale=new Vector3(0.82f, transform.localScale.y, transform.localScale.z);
					transform.localScale=new Vector3(transform.localScale.x, transform.localScale.y, 0.82f);
					go.GetComponent<gameManager>().stageSelected=11;
					audio.clip=equipSound;
					audio.Play();
					// t/fadeTime is 1/1, so Lerp returns its end colour at once: white at alpha
					// 0.42 here, and the saved colour on release.
					renderer.material.color=Color.Lerp(solidColor,fadedColor,t/fadeTime);
				}
			}
			// The release is not tested against this object, so lifting any finger resets the
			// button.
			if(Input.GetTouch(i).phase==TouchPhase.Ended || Input.GetTouch(i).phase==TouchPhase.Canceled)
			{
				transform.localScale=new Vector3(0.72f, transform.localScale.y, transform.localScale.z);
				transform.localScale=new Vector3(transform.localScale.x, transform.localScale.y, 0.72f);
				renderer.material.color=Color.Lerp(fadedColor,solidColor,t/fadeTime);
			}
		}
	}
}
