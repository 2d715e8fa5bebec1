using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	static readonly string[] AroundTheCoin = { "axis Vertical 1", "axis Horizontal 1", "wait 0.5", "axis Horizontal -1", "wait 0.5", "axis Horizontal 0", "wait 1",
		"axis Horizontal -1", "wait 0.5", "axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 1", "axis Vertical 0", "wait 2" };

	static int Score (int level)
	{
		return PlayerPrefs.GetInt ("cash_level" + (level - 1)) / 10;
	}

	[Fact]
	public void LevelStartsWithTheChosenTractorAfterLabelAndIgnition ()
	{
		string output = Game.Play (null, "click play", "click Select", "click Level1", "axis Vertical 1", "wait 3", "show Tractor", "wait 1.5", "show Tractor", "show Tractor1");
		Assert.Matches ("sound Sounds/car1[\\s\\S]*Tractor: .*position \\(0.00, 0.00, 0.00\\)[\\s\\S]*sound engine", output);
		Assert.Matches ("Tractor: .*position \\(0.00, 0.00, [1-9]", output);
		Assert.Contains ("Tractor1: hidden", output);
	}

	[Fact]
	public void ParkingCompletesTheLevel ()
	{
		string output = Game.Level (1, null, Game.Park.Concat (new[] { "show GameOverDialogue", "show Next", "show Cashshow", "show Timeshow" }).ToArray ());
		Assert.Contains ("sprite Completed", output);
		Assert.Contains ("Next: active", output);
		Assert.Contains ("Cashshow: active", output);
		Assert.True (PlayerPrefs.GetInt ("cash") > 0);
		Assert.Contains ("text \"" + PlayerPrefs.GetInt ("cash") + "\"", output);
		Assert.Contains ("text \"" + PlayerPrefs.GetString ("time") + "\"", output);
		Assert.Equal (2, PlayerPrefs.GetInt ("levels"));
		Assert.Equal (3, PlayerPrefs.GetInt ("level_star0"));
		Assert.InRange (PlayerPrefs.GetInt ("time_level0"), 4, 6);
	}

	[Fact]
	public void ScoreAddsTheLifeBonusFromLevelSixAndCashGrowsByTenTimesIt ()
	{
		Game.Level (1, Game.Saved ("cash", 1000), Game.Park);
		Assert.Equal (100 + (int)((30 - PlayerPrefs.GetInt ("time_level0")) / 60.0f * 100.0f), Score (1));
		Assert.Equal (1000 + Score (1) * 10, PlayerPrefs.GetInt ("cash"));
		Game.Level (6, Game.Saved ("levels", 6), Game.Park);
		Assert.Equal (600 + (int)((30 - PlayerPrefs.GetInt ("time_level5")) / 60.0f * 100.0f) + 100, Score (6));
	}

	[Fact]
	public void ReplayingAnOldLevelKeepsTheUnlockedLevelsAndTheBestTime ()
	{
		Game.Level (1, Game.Saved ("levels", 3) + Game.Saved ("time_level0", 2), Game.Park);
		Assert.Equal (3, PlayerPrefs.GetInt ("levels"));
		Assert.Equal (2, PlayerPrefs.GetInt ("time_level0"));
	}

	[Fact]
	public void CoinPickedUpGivesTheBoxRewardFromLevelSix ()
	{
		Assert.Contains ("sound Sounds/star", Game.Level (6, Game.Saved ("levels", 6), Game.Park));
		Assert.Equal (3, PlayerPrefs.GetInt ("box_level5"));
		Assert.Equal (300, PlayerPrefs.GetInt ("coins"));
	}

	[Fact]
	public void NoBoxRewardWithoutACoinOrBeforeLevelSix ()
	{
		Assert.DoesNotContain ("sound Sounds/star", Game.Level (6, Game.Saved ("levels", 6), AroundTheCoin));
		Assert.Equal (7, PlayerPrefs.GetInt ("levels"));
		Assert.Equal (0, PlayerPrefs.GetInt ("box_level5"));
		Game.Level (5, Game.Saved ("levels", 5), Game.Park);
		Assert.Equal (6, PlayerPrefs.GetInt ("levels"));
		Assert.Equal (0, PlayerPrefs.GetInt ("box_level4"));
	}

	[Fact]
	public void HittingTheObstacleCrashes ()
	{
		string output = Game.Level (1, null, "axis Vertical 1", "wait 6", "show GameOverDialogue", "wait 0.3", "show GameOverDialogue", "show Cashshow");
		Assert.Matches ("vibrate\\s+sound Sounds/crash[\\s\\S]*sound Sounds/fail\\s+GameOverDialogue: active.*sprite \\s+GameOverDialogue: .*sprite crashed\\s+Cashshow: active.*text \"0\"", output);
		Assert.Equal (0, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levels"));
	}

	[Fact]
	public void ClockRunsOutAfterSixtySecondsOfPlayOrAPenaltyAndStopsWhilePaused ()
	{
		string output = Game.Level (1, null, "wait 30", "click Pause", "wait 40", "click Resume", "wait 29", "show GameOverDialogue", "wait 1.5", "show GameOverDialogue");
		Assert.Matches ("GameOverDialogue: hidden.*\\s+vibrate[\\s\\S]*sound Sounds/fail\\s+GameOverDialogue: active.*sprite timeup", output);
		Assert.Equal (0, PlayerPrefs.GetInt ("cash"));
		Game.Level (1, null, "wait 5");
		GameObject.Find ("GameTimer(Clone)").GetComponent<GameTimer> ().Decrement (100);
		for (int frame = 0; frame < 45; frame++)
			Engine.Step ();
		Assert.Equal ("timeup", GameObject.Find ("GameOverDialogue").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void PauseResumesOrAsksBeforeRestartAndMainMenu ()
	{
		string output = Game.Level (1, null, "click Pause", "axis Vertical 1", "wait 1", "show Tractor", "click Resume", "wait 1", "show Tractor",
			"click Pause", "click Restart", "click No", "click Main Menu", "click No", "click Restart", "click Yes", "wait 4.5",
			"click Pause", "click Main Menu", "click Yes");
		Assert.Matches ("Tractor: .*position \\(0.00, 0.00, 0.00\\)[\\s\\S]*Tractor: .*position \\(0.00, 0.00, [1-9]", output);
		Assert.DoesNotContain ("nothing to click", output);
		Assert.Matches ("scene 4 loaded[\\s\\S]*scene 4 loaded[\\s\\S]*scene 0 loaded", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("rateus"));
	}

	[Fact]
	public void GameOverDialogRestartsGoesToTheNextLevelOrTheMenu ()
	{
		string output = Game.Level (1, null, Game.Park.Concat (new[] { "click Next", "wait 4.5" }).Concat (Game.Park)
			.Concat (new[] { "click Restart", "wait 4.5" }).Concat (Game.Park).Concat (new[] { "click Mainmenu" }).ToArray ());
		Assert.Matches ("sound Sounds/win\\s+sound Sounds/click\\s+scene 5 loaded[\\s\\S]*sound Sounds/click\\s+ad: showAd interstitial-gameplay-end\\s+scene 5 loaded[\\s\\S]*sound Sounds/click\\s+scene 0 loaded", output);
	}

	[Fact]
	public void NextIsHiddenOnTheLastLevel ()
	{
		string output = Game.Level (20, Game.Saved ("levels", 20), Game.Park.Concat (new[] { "show Next", "show Restart" }).ToArray ());
		Assert.Contains ("Next: hidden", output);
		Assert.Contains ("Restart: active", output);
	}
}
