/*
 * Draws a Pause button centred at the top of the design screen and raises its event on a click.
 */
using UnityEngine;

public class GameGUI : GameDialog
{
	public event OnClickEvent MainMenu_Button_Pause_OnClick;

	public void OnGUI ()
	{
		if (Button (320, 10, "Pause"))
			MainMenu_Button_Pause_OnClick ();
	}
}
