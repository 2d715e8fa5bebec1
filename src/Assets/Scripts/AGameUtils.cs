/*
 * Opens the feedback mail link or the store search for more apps through Application.OpenURL.
 */
using UnityEngine;

public class AGameUtils
{
	public static string feedbackMail = "mailto:feedback@example.com?subject=Tractor%20Parking%20Feedback";
	public static string moreAppsUrl = "market://search?q=pub:AGame";

	public static void SendFeedbackMail ()
	{
		Application.OpenURL (feedbackMail);
	}

	public static void moreAppsLink ()
	{
		Application.OpenURL (moreAppsUrl);
	}
}
