using UnityEngine;

/// <summary>
/// Starts disabled; once playerlifebar enables it, it fades its renderer's colour from clear to
/// opaque over fadeTime seconds.
/// </summary>
[System.Serializable]
public class fadeinTexture : MonoBehaviour
{
	public float fadeTime = 2;
	private float fadeProgress;
	Color solidColor;

	public void  Start (){
		solidColor = renderer.material.color;
		renderer.material.color = Color.clear;
	}

	public void  Update (){
		fadeProgress += Time.deltaTime;
		renderer.material.color = Color.Lerp(Color.clear, solidColor, fadeProgress / fadeTime);
	}
}
