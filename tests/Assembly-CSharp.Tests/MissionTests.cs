/*
 * Runs the mission flow screens: pause, mission complete, the forty-tank finish and mission
 * failed. Each test reaches its screen either by real hits and clicks in a loaded level or by
 * setting GameControllerScript's static counters and letting a frame draw the result, then follows
 * the screen's buttons to the next scene.
 */
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	[Fact]
	public void PauseButtonShowsThePauseScreenWithItsArt()
	{
		StartLevel(1);
		Click(new Rect(26, 26, 154, 106));
		Assert.True(GameControllerScript.isPause);
		Assert.True(Drew("game paused") && Drew("resume") && Drew("retry") && Drew("menu"));
		Assert.False(Logged("null texture"));
		Assert.True(Logged("ad: Chartboost interstitial"));
	}

	[Fact]
	public void LevelOneGoalUnlocksLevelTwo()
	{
		StartLevel(1);
		Transform shell = Find("Turret").GetComponent<TurretPosition>().bullet;
		// Nine tanks and two machine guns, one shell each, meet the level-one goal, and at 10 XP a
		// kill they earn 110.
		string[] targets = { "Enemy Tank 1", "Enemy Tank 2", "Enemy Tank 3", "Enemy Tank 4", "Enemy Tank 5", "Enemy Tank 6", "Enemy Tank 7", "Enemy Tank 8", "Enemy Tank 9", "Machine Gun 1", "Machine Gun 2" };
		foreach (string target in targets)
			Host.Contact(((Transform)Object.Instantiate(shell)).gameObject, Find(target));
		Host.Frame();
		Assert.True(Drew("Mission Complete"));
		Assert.Equal(110, GameControllerScript.xpPoint);
		ClickDrawn("next 1");
		Host.Frame();
		Assert.Equal(3, Application.loadedLevel);
		// Moving on to level 2 leaves 40 rockets and clears the level-complete flag.
		Assert.Equal(40, GameControllerScript.cannonRocket);
		Assert.False(Joystick.showlevelcompletemenu);

		Load(1);
		// With level 2 unlocked only two locks remain, and the second tank slot now plays scene 3.
		Assert.Equal(2, Host.Drawn.FindAll(d => d.Name == "lock").Count);
		Click(new Rect(72, 233, 144, 108));
		Click(new Rect(854, 554, 288, 144));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void PauseMenuResumesRetriesClearingSavesAndLeaves()
	{
		StartLevel(1);
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(GameControllerScript.isPause);
		// A second Escape while paused keeps the game paused.
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(GameControllerScript.isPause);
		ClickDrawn("resume");
		Assert.False(GameControllerScript.isPause);
		PlayerPrefs.SetInt("XPPoint", 300);
		PlayerPrefs.SetInt("gamelevelpref", 2);
		Host.Key(KeyCode.Escape);
		Host.Frame();
		ClickDrawn("retry");
		// Retry clears the saved XP and level and reloads scene 2, which is logged once at start
		// and once on retry.
		Assert.Equal(0, PlayerPrefs.GetInt("XPPoint", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("gamelevelpref", -1));
		Assert.Equal(2, Count("scene 2 loaded"));
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Joystick.showlevelcompletemenu = true;
		ClickDrawn("menu");
		Assert.Equal(1, Application.loadedLevel);
		// Leaving for the menu puts time back to normal speed.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MissionCompletedShowsStatsAndSavesXpOnce()
	{
		Load(1);
		PlayerPrefs.SetInt("XPPoint", 300);
		new GameObject("Game Controller").AddComponent<GameControllerScript>().guiSkin = Skin();
		Host.Frame();
		// The counters change only after the first frame; the shown and saved XP is the stored 300
		// plus the 110 earned, 410, added once across three frames.
		GameControllerScript.machineGunDestroyedCount = 2;
		GameControllerScript.tankDestroyedCount = 9;
		GameControllerScript.xpPoint = 110;
		Host.Frames(3);
		Assert.True(Drew("popup") && Drew("Mission Completed ") && Drew("9") && Drew("2") && Drew("410"));
		Assert.Equal(410, PlayerPrefs.GetInt("XPPoint"));
		ClickDrawn("menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void FortyTanksOfferRetryAndMenu()
	{
		StartLevel(2);
		GameControllerScript.tankDestroyedCount = 40;
		Host.Frame();
		Assert.True(Logged("Level Complete"));
		// Retry reloads scene 3 and zeroes the tank count; with forty set again, the menu button
		// returns to scene 0.
		Click(new Rect(346, 236, 320, 45));
		Host.Frame();
		Assert.Equal(2, Count("scene 3 loaded"));
		Assert.Equal(0, GameControllerScript.tankDestroyedCount);
		GameControllerScript.tankDestroyedCount = 40;
		Host.Frame();
		Click(new Rect(986, 236, 320, 45));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MissionFailedShowsOneAdRetriesAndLeaves()
	{
		StartLevel(1);
		// An enemy shell costs 4 health on level 1, so this hit takes health to zero and destroys
		// the player.
		GameControllerScript.maxHealth = 4;
		Host.Contact(EnemyShell(), Find("Player Tank"));
		Host.Frames(3);
		Assert.Null(Find("Player Tank"));
		Assert.True(Drew("Mission Failed"));
		Assert.Equal(1, Count("ad: Heyzap interstitial"));
		ClickDrawn("retry");
		Host.Frame();
		Assert.Equal(2, Count("scene 2 loaded"));
		Assert.NotNull(Find("Player Tank"));
		EnemyBulletCollision.isPlayerDestroyed = true;
		Host.Frame();
		ClickDrawn("menu");
		Assert.Equal(1, Application.loadedLevel);
	}
}
