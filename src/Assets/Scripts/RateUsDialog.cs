/*
 * Draws the rate-us question with Sure and Later buttons each frame and raises the matching event
 * on a click.
 */
using UnityEngine;

public class RateUsDialog : GameDialog
{
	public event OnClickEvent RateUs_Button_Sure_OnClick;
	public event OnClickEvent RateUs_Button_Later_OnClick;

	public void OnGUI ()
	{
		Question ("Enjoying the game? Rate us!");
		if (Button (220, 240, "Sure"))
			RateUs_Button_Sure_OnClick ();
		if (Button (420, 240, "Later"))
			RateUs_Button_Later_OnClick ();
	}
}
