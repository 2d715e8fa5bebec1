/*
 * Stacks Resume, Restart and Main Menu buttons at design x 320, 70 units apart, each raising its
 * own event when clicked.
 */
using UnityEngine;

public class GamePauseDialog : GameDialog
{
	public event OnClickEvent Button_Resume_OnClick;
	public event OnClickEvent Button_Restart_OnClick;
	public event OnClickEvent Button_MainMenu_OnClick;

	public void OnGUI ()
	{
		if (Button (320, 130, "Resume"))
			Button_Resume_OnClick ();
		if (Button (320, 200, "Restart"))
			Button_Restart_OnClick ();
		if (Button (320, 270, "Main Menu"))
			Button_MainMenu_OnClick ();
	}
}
