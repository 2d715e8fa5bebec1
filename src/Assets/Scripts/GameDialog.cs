using UnityEngine;

// What GameGUI and the dialogs share: the click delegate, the shown state, and their text and buttons
// placed on the 800x480 design screen.
public class GameDialog
{
	public delegate void OnClickEvent ();

	public bool isShown;

	public void Show ()
	{
		isShown = true;
	}

	public void Hide ()
	{
		isShown = false;
	}

	protected void Question (string text)
	{
		GUI.Label (new Rect (Utils.getX (250), Utils.getY (140), Utils.getX (300), Utils.getY (50)), text);
	}

	protected bool Button (float x, float y, string text)
	{
		return GUI.Button (new Rect (Utils.getX (x), Utils.getY (y), Utils.getX (160), Utils.getY (50)), text);
	}
}
