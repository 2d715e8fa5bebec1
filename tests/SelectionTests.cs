/*
 * Drives the game through Game.Play with saved prefs and a script of clicks, waits, key presses
 * and show commands. It then checks the printed log and the PlayerPrefs left behind. The tests
 * cover buying and selecting a tractor, going back to the menu, and which levels open.
 */
using UnityEngine;
using Xunit;

public class SelectionTests
{
	[Fact]
	public void LockedTractorIsBoughtAboveItsPriceThenSelected ()
	{
		string output = Game.Play (Game.Saved ("cash", 7501), "click play", "wait 0.1", "show txTotalSocre", "click right", "show Tractor1", "show Locked",
			"show buyButton", "click Select", "click buyButton", "show Locked", "click Select");
		// Clicking Select before buying gives only a click sound and loads no scene.
		Assert.Matches ("text \"Cash = 7501\\$\"\\s+sound buttonClick\\s+Tractor1: active.*\\s+Locked: active.*\\s+buyButton: active.*\\s+sound buttonClick\\s+sound buttonClick", output);
		Assert.Matches ("Locked: hidden.*\\s+sound buttonClick\\s+scene 2 loaded", output);
		Assert.Equal ("Tractor1", PlayerPrefs.GetString ("SelectedTractor"));
	}

	[Fact]
	public void BuyingAtThePriceIsRefused ()
	{
		// At cash 7500 the buy leaves Gun1 at 0, while 7501 succeeds in the test above.
		string output = Game.Play (Game.Saved ("cash", 7500), "click play", "click right", "click buyButton", "click Select");
		Assert.Equal (0, PlayerPrefs.GetInt ("Gun1"));
		Assert.DoesNotContain ("scene 2", output);
	}

	[Fact]
	public void BackAndTheBackKeyReturnToTheMenu ()
	{
		Assert.Matches ("scene 1 loaded\\s+sound buttonClick\\s+scene 0 loaded", Game.Play (null, "click play", "click backButton"));
		// Escape reaches scene 0 with no buttonClick sound between the two loads.
		Assert.Matches ("scene 1 loaded\\s+scene 0 loaded", Game.Play (null, "click play", "key Escape"));
	}

	[Fact]
	public void OnlyUnlockedLevelsOpenAndBackReturnsToTheMenu ()
	{
		string output = Game.Play (null, "click play", "click Select", "wait 0.1", "show Lock1", "show Lock2", "click Level2", "click Backbutton");
		Assert.Equal (1, PlayerPrefs.GetInt ("levels"));
		Assert.Contains ("Lock1: hidden", output);
		Assert.Contains ("Lock2: active", output);
		// Level2 stays locked, so clicking it loads nothing, while Level1 loads scene 4 below.
		Assert.DoesNotContain ("scene 5", output);
		Assert.Matches ("scene 2 loaded[\\s\\S]*scene 0 loaded", output);
		Assert.Contains ("scene 4 loaded", Game.Play (null, "click play", "click Select", "click Level1"));
	}
}
