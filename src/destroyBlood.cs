/*
 * Shrinks the object through two scale interpolations in sequence, Start then grow, and destroys
 * it after the second one ends.
 */
using System;
using UnityEngine;

[Serializable]
public class destroyBlood : MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		while (t < 0.1f)
		{
			t += Time.deltaTime * speed;
// Lerp clamps, so at speed 0.4 endScale is reached near t 0.045 (about 0.11s) and held until t
// reaches 0.1 (0.25s).
transform.localScale = Vector3.Lerp(startScale, endScale, t * 22.0f);
yield return null;
		}
		StartCoroutine(grow());
	}

	public virtual System.Collections.IEnumerator grow()
	{
		while (p < 0.5f)
		{
			p += Time.deltaTime * speed;
// p times 25 reaches 1 at p 0.04, after which endScale2 is held until p reaches 0.5 (about 1.25s).
transform.localScale = Vector3.Lerp(startScale2, endScale2, p * 25.0f);
yield return null;
		}
		// Removal happens lifespan seconds after the second phase ends.
		UnityEngine.Object.Destroy(gameObject, lifespan);
	}

	public destroyBlood()
	{
		speed = 0.4f;
lifespan = 0.01f;
endScale = Vector3.zero;
startScale = Vector3.one;
endScale2 = Vector3.zero;
startScale2 = Vector3.one;
	}

	private float t;

	private float p;

	private float speed;

	public float lifespan;

	public Vector3 endScale;

	public Vector3 startScale;

	public Vector3 endScale2;

	public Vector3 startScale2;
}
