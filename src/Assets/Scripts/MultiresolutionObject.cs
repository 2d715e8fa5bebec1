using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {

	public float x;
	public float y;
	SpriteRenderer render;
	
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		render = (SpriteRenderer)gameObject.GetComponent<SpriteRenderer>().renderer;
	
		Vector3 v = Camera.main.WorldToScreenPoint(render.transform.localScale);
		
		float initialWidth = Screen.width;
		float initialHeight = Screen.height;
		
		float currentScaleX  = transform.localScale.x;
		float currentScaleY = transform.localScale.y;
		
		float sX1 = currentScaleX *(480.0f / 800.0f)*(initialHeight/initialWidth);
		float sX2 = currentScaleX*(480.0f / 800.0f)*(initialWidth/initialHeight);
		float sX3 = currentScaleX*(800.0f/ 480.0f)*(initialWidth/initialHeight);
		float sX4 = currentScaleX*(800.0f/ 480.0f)*(initialHeight/initialWidth);
		
		
		float sY1 = currentScaleY *(480.0f / 800.0f)*(initialHeight/initialWidth);
		float sY2 = currentScaleY *(480.0f / 800.0f)*(initialWidth/initialHeight);
		float sY3 = currentScaleY *(800.0f/ 480.0f)*(initialWidth/initialHeight);
		float sY4 = currentScaleY *(800.0f/ 480.0f)*(initialHeight/initialWidth);
		
		
		transform.localScale = new Vector3(sX2 , transform.localScale.y, transform.localScale.z);
			float pX = transform.localPosition.x * (480.0f / 800.0f)*(initialWidth/initialHeight);
			transform.localPosition = new Vector3(pX, transform.localPosition.y, transform.localPosition.z);		
	}
	public static void MultiScaleX(GameObject obj)
	{
		float pX = obj.transform.localPosition.x * (480.0f / 800.0f)*Screen.width/Screen.height;
			obj.transform.localPosition = new Vector3(pX, obj.transform.localPosition.y, obj.transform.localPosition.z);
	}
}
