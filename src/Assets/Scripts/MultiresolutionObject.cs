/*
 * Forces landscape-left orientation, then at start multiplies the sprite's local x scale and local
 * x position once by 0.6 times the screen aspect ratio; on 1280x720 that is 0.6 × 1.778 ≈ 1.067.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {

	public float x;
	public float y;
	SpriteRenderer render;
	
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		render = gameObject.GetComponent<SpriteRenderer>();
		
		float initialWidth = Screen.width;
		float initialHeight = Screen.height;
		
		float currentScaleX  = transform.localScale.x;
		
		float sX = currentScaleX*(480.0f / 800.0f)*(initialWidth/initialHeight);
		
		transform.localScale = new Vector3(sX , transform.localScale.y, transform.localScale.z);
			float pX = transform.localPosition.x * (480.0f / 800.0f)*(initialWidth/initialHeight);
			transform.localPosition = new Vector3(pX, transform.localPosition.y, transform.localPosition.z);		
	}
	public static void MultiScaleX(GameObject obj)
	{
		// Only the local x position changes, and each call multiplies again, so calling it twice
		// on one object applies the factor twice.
		float pX = obj.transform.localPosition.x * (480.0f / 800.0f)*Screen.width/Screen.height;
			obj.transform.localPosition = new Vector3(pX, obj.transform.localPosition.y, obj.transform.localPosition.z);
	}
}
