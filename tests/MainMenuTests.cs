using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void MenuOpensWithMusicBannerFadingTitleAndArtScaledToTheScreen ()
	{
		string output = Game.Play (() =>
		{
			Screen.width = 1280;
			Screen.height = 720;
		}, "wait 0.4", "show Title", "wait 0.4", "show Title", "show Background", "show Logo");
		Assert.Contains ("sound Menubackground", output);
		Assert.Contains ("ad: showBanner", output);
		string[] title = output.Split ('\n').Where (line => line.StartsWith ("Title:")).ToArray ();
		Assert.NotEqual (title [0], title [1]);
		Assert.Matches ("Background: .*scale \\(1.07, 1.00, 1.00\\)", output);
		Assert.Matches ("Logo: .*scale \\(1.07, 1.00, 1.00\\)", output);
	}

	[Fact]
	public void MusicButtonMutesAndUnmutesTheMusic ()
	{
		string output = Game.Play (null, "click MusicButton", "show MusicButton", "show MainMenu", "click MusicButton", "show MusicButton", "show MainMenu");
		Assert.Matches ("sprite OnImage\\s+MainMenu: .*volume 0,[^\\n]*\\s+MusicButton: .*sprite OffImage\\s+MainMenu: .*volume 1,", output);
	}

	[Fact]
	public void ChosenDrivingStyleSteersTheTractor ()
	{
		string output = Game.Play (null, "click settings", "show drivingstyle", "click tilt", "show drivingstyle",
			"click play", "click Select", "click Level1", "wait 4.5", "tilt 0.5", "axis Horizontal 1", "wait 1", "show Tractor");
		Assert.Contains ("drivingstyle: active", output);
		Assert.Contains ("drivingstyle: hidden", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("steering"));
		Assert.Contains ("rotation (0.00, 30.00, 0.00)", output);
	}

	[Fact]
	public void TheWheelSteersWhenChosen ()
	{
		string output = Game.Level (1, null, "tilt 0.5", "axis Horizontal 1", "wait 1", "show Tractor");
		Assert.Contains ("rotation (0.00, 60.00, 0.00)", output);
	}

	[Fact]
	public void PlayOpensTractorSelectionAndPlayButtonAfterItsClickSound ()
	{
		Assert.Contains ("scene 1 loaded", Game.Play (null, "click play"));
		string output = Game.Play (null, "click PlayButton", "wait 0.4", "show MainMenu", "wait 0.2");
		Assert.Matches ("sound sound_touch\\s+MainMenu: active.*\\s+scene 1 loaded", output);
	}

	[Fact]
	public void MoreAppsAndFeedbackOpenTheirAddresses ()
	{
		string output = Game.Play (null, "click mor", "click feed");
		Assert.Contains ("url " + AGameUtils.moreAppsUrl, output);
		Assert.Contains ("url mailto:", output);
	}

	[Fact]
	public void BackKeyOpensTheExitDialogAndYesQuits ()
	{
		string output = Game.Play (null, "key Escape", "show ExitDia", "click yes", "show ExitDia");
		Assert.Matches ("ad: showAd interstitial-exit\\s+ExitDia: active.*\\s+quit\\s*$", output);
	}

	[Fact]
	public void RateUsShowsAfterTheSecondReturnFromALevelAndLaterClosesIt ()
	{
		string[] toMenu = { "click play", "click Select", "click Level1", "wait 4.5", "click Pause", "click Main Menu", "click Yes" };
		string output = Game.Play (null, toMenu.Concat (new[] { "wait 0.1", "click Later" }).Concat (toMenu).Concat (new[] { "wait 0.1", "click Later", "wait 0.1", "click Later" }).ToArray ());
		Assert.Equal (2, Regex.Matches (output, "nothing to click named Later").Count);
		Assert.Equal (0, PlayerPrefs.GetInt ("rateus"));
	}

	[Fact]
	public void SureStopsRateUsForGood ()
	{
		Game.Play (Game.Saved ("rateus", 2), "wait 0.1", "click Sure");
		Assert.Equal (-1, PlayerPrefs.GetInt ("rateus"));
		string output = Game.Level (1, Game.Saved ("rateus", -1), "click Pause", "click Main Menu", "click Yes", "wait 0.1", "click Sure");
		Assert.Equal (-1, PlayerPrefs.GetInt ("rateus"));
		Assert.Contains ("nothing to click named Sure", output);
	}
}
