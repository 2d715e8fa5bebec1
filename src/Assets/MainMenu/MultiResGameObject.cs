/*
 * Once at start, multiplies the local x scale and, separately, the local x position by 480/800
 * times the screen aspect ratio, each step switched by its flag. On a 1024x768 screen the factor
 * is 0.6 × 1.333 = 0.8, so an x scale of 1 becomes 0.8.
 */
using UnityEngine;

public class MultiResGameObject : MonoBehaviour {
	
	public bool MultiresPosition = true;
	public bool MultiresScale = true;

	// Use this for initialization
	void Start () {

		float initialWidth = Screen.width;
		float initialHeight = Screen.height;

		float currentScaleX  = transform.localScale.x;

		float sX = currentScaleX *(480.0f / 800.0f)*(initialWidth/initialHeight);

		if(MultiresScale)
		transform.localScale = new Vector3(sX, transform.localScale.y, transform.localScale.z);
		if(MultiresPosition)
		{
			float pX = transform.localPosition.x * (480.0f / 800.0f)*(initialWidth/initialHeight);
			transform.localPosition = new Vector3(pX, transform.localPosition.y, transform.localPosition.z);
		}

	}
	
	
}
