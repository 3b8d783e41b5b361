using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
	static int Shots() { return Host.Log.FindAll(l => l.Contains("sound machine gun shot")).Count; }

	[Fact]
	public void MachineGunFiresAtMostOncePerFireRate()
	{
		Tankselection.level = 1;
		Load(2);
		ClickDrawn("machineGunBtn");
		ClickDrawn("machineGunBtn");
		Assert.Equal(1, Shots());
		Host.Frames(20);
		ClickDrawn("machineGunBtn");
		Assert.Equal(2, Shots());
		Assert.NotNull(Find("Bullet(Clone)"));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android)]
	[InlineData(RuntimePlatform.WindowsEditor)]
	public void DroneStrikeSwitchesOffTheTargetOnce(RuntimePlatform platform)
	{
		Tankselection.level = 1;
		Host.Platform = platform;
		Load(2);
		GameObject target = Find("Enemy Tank 1");
		ClickDrawn("dronebtn");
		Assert.True(Find("Drone Camera").activeSelf);
		Assert.Null(Find("Main Camera"));
		Host.Frame();
		Assert.False(Drew("health bar") || Drew("fuel bar"));
		Vector3 p = Find("Drone Camera").GetComponent<Camera>().WorldToScreenPoint(target.transform.position);
		if (platform == RuntimePlatform.Android)
			Host.Touch(p.x, p.y);
		else
			Host.Click(p.x, 720 - p.y);
		Host.Frame();
		Assert.False(target.activeSelf);
		Assert.Equal(1, GameControllerScript.tankDestroyedCount);
		Host.Lift();
		Host.Frames(185);
		Assert.NotNull(Find("Main Camera"));
		Assert.Null(Find("Drone Camera"));
		Assert.False(Drew("dronebtn"));
	}
}
