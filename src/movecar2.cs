/*
 * Slides the object in a straight line from where it starts to pointB over time seconds, then
 * destroys it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class movecar2 : MonoBehaviour
{

	public Vector3 pointB;
	public float time = 100.0f;
	
	public virtual IEnumerator Start ()
	{
		Vector3 pointA = transform.position;
		while (true) {
			yield return StartCoroutine(MoveObject(transform, pointA, pointB, time));
			Destroy (this.gameObject);
		}
	}
	
	public virtual IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0.0f;
		// With time 100, i gains 0.01 per second and reaches 1 after about 100 seconds; Lerp
		// clamps any overshoot onto endPos.
		float rate = 1.0f / time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
