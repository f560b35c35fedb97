/*
 * Plays one of five bounce animations, picked at random on Start, on this object's Animation
 * component.
 */
using UnityEngine;

[System.Serializable]
public class randomAni : MonoBehaviour
{
	public string curAnim;
	
	public virtual void Start ()
	{
		string[] animname = new string[] {"bulletBounce1","bulletBounce2","bulletBounce3","bulletBounce4","bulletBounce5"};
		
		// For example, a value of 0.6 gives round(2.4), which is index 2.
		int randId = (int)Mathf.Round((animname.Length - 1) * Random.value);
		
		curAnim=animname[randId];
		
		playAnimation();
	}
	
	public virtual void playAnimation ()
	{
		GetComponent<Animation>().Play(curAnim);
	}
}
