/*
 * Draws the restart question with Yes and No buttons each frame and raises the matching event on a
 * click.
 */
using UnityEngine;

public class ConfirmationRestartDialog : GameDialog
{
	public event OnClickEvent Restart_Button_Yes_OnClick;
	public event OnClickEvent Restart_Button_No_OnClick;

	public void OnGUI ()
	{
		Question ("Restart this level?");
		if (Button (220, 240, "Yes"))
			Restart_Button_Yes_OnClick ();
		if (Button (420, 240, "No"))
			Restart_Button_No_OnClick ();
	}
}
