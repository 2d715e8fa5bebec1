/*
 * Draws the go-back-to-menu question with Yes and No buttons each frame and raises the matching
 * event on a click.
 */
using UnityEngine;

public class ConfirmationExitDialog : GameDialog
{
	public event OnClickEvent Exit_Button_Yes_OnClick;
	public event OnClickEvent Exit_Button_No_OnClick;

	public void OnGUI ()
	{
		Question ("Go back to the main menu?");
		if (Button (220, 240, "Yes"))
			Exit_Button_Yes_OnClick ();
		if (Button (420, 240, "No"))
			Exit_Button_No_OnClick ();
	}
}
