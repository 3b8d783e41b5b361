using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	[Fact]
	public void PauseButtonShowsThePauseScreenWithItsArt()
	{
		Tankselection.level = 1;
		Load(2);
		Click(new Rect(26, 26, 154, 106));
		Assert.True(GameControllerScript.isPause);
		Assert.True(Drew("game paused") && Drew("resume") && Drew("retry") && Drew("menu"));
		Assert.False(Logged("null texture"));
		Assert.True(Logged("ad: Chartboost interstitial"));
	}

	[Fact]
	public void LevelOneGoalUnlocksLevelTwo()
	{
		Tankselection.level = 1;
		Load(2);
		Transform shell = Find("Turret").GetComponent<TurretPosition>().bullet;
		string[] targets = { "Enemy Tank 1", "Enemy Tank 2", "Enemy Tank 3", "Enemy Tank 4", "Enemy Tank 5", "Enemy Tank 6", "Enemy Tank 7", "Enemy Tank 8", "Enemy Tank 9", "Machine Gun 1", "Machine Gun 2" };
		foreach (string target in targets)
			Host.Contact(((Transform)Object.Instantiate(shell)).gameObject, Find(target));
		Host.Frame();
		Assert.True(Drew("Mission Complete"));
		Assert.Equal(110, GameControllerScript.xpPoint);
		ClickDrawn("next 1");
		Host.Frame();
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(40, GameControllerScript.cannonRocket);
		Assert.False(Joystick.showlevelcompletemenu);

		Load(1);
		Assert.Equal(2, Host.Drawn.FindAll(d => d.Name == "lock").Count);
		Click(new Rect(72, 233, 144, 108));
		Click(new Rect(854, 554, 288, 144));
		Assert.Equal(3, Application.loadedLevel);
	}
}
