using UnityEngine;

// Scales a coordinate of the 800x480 design screen to the real screen.
public class Utils
{
	public static float getX (float x)
	{
		return x * Screen.width / 800.0f;
	}

	public static float getY (float y)
	{
		return y * Screen.height / 480.0f;
	}
}
