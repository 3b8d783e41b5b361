/*
 * Covers the weapons: the machine-gun button, the drone strike, the fire button and editor key,
 * the auto-shooting turret, and what each kind of shell does on contact. Hits are staged with
 * Host.Contact on copies of the prefabs the level's scripts fire, and results are read from
 * GameControllerScript's statics, the log and what was drawn.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
	[Fact]
	public void MachineGunFiresAtMostOncePerFireRate()
	{
		StartLevel(1);
		ClickDrawn("machineGunBtn");
		// A second press in the same frame is ignored; after 20 frames the fire rate has passed
		// and a second shot sounds.
		ClickDrawn("machineGunBtn");
		Assert.Equal(1, Count("sound machine gun shot"));
		Host.Frames(20);
		ClickDrawn("machineGunBtn");
		Assert.Equal(2, Count("sound machine gun shot"));
		Assert.NotNull(Find("Bullet(Clone)"));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android)]
	[InlineData(RuntimePlatform.WindowsEditor)]
	public void DroneStrikeSwitchesOffTheTargetOnce(RuntimePlatform platform)
	{
		Host.Platform = platform;
		StartLevel(1);
		GameObject target = Find("Enemy Tank 1");
		ClickDrawn("dronebtn");
		Assert.True(Find("Drone Camera").activeSelf);
		Assert.Null(Find("Main Camera"));
		Host.Frame();
		Assert.False(Drew("health bar") || Drew("fuel bar") || Logged("Exception in Drone"));
		Vector3 p = Find("Drone Camera").GetComponent<Camera>().WorldToScreenPoint(target.transform.position);
		// The drone camera's screen point counts y from the bottom, so the touch uses it as is
		// while the GUI click flips it against a 720-pixel height.
		if (platform == RuntimePlatform.Android)
			Host.Touch(p.x, p.y);
		else
			Host.Click(p.x, 720 - p.y);
		Host.Frame();
		Assert.False(target.activeSelf);
		Assert.Equal(1, GameControllerScript.tankDestroyedCount);
		Host.Lift();
		// About three seconds after the strike the drone view ends, the main camera returns and
		// the drone button is no longer drawn.
		Host.Frames(185);
		Assert.NotNull(Find("Main Camera"));
		Assert.Null(Find("Drone Camera"));
		Assert.False(Drew("dronebtn"));
	}

	[Fact]
	public void DroneTapOnNoTargetStillReturnsToTheDefaultCamera()
	{
		StartLevel(1);
		ClickDrawn("dronebtn");
		Host.Frame();
		// A tap on a corner with no target still ends the drone view and destroys nothing.
		Host.Touch(10, 10);
		Host.Frame();
		Host.Lift();
		Host.Frames(185);
		Assert.Equal(0, GameControllerScript.tankDestroyedCount + GameControllerScript.machineGunDestroyedCount);
		Assert.False(GunScript.isDroneView);
		Assert.NotNull(Find("Main Camera"));
		Assert.Null(Find("Drone Camera"));
	}

	[Fact]
	public void FireButtonLaunchesARocketPerFireRatePushedForward()
	{
		StartLevel(1);
		// Holding the fire button leaves 49 rockets after 30 frames and 48 after 100 more, one
		// rocket per fire-rate interval.
		Host.Touch(1180, 140);
		Host.Frames(30);
		Assert.Equal(49, GameControllerScript.cannonRocket);
		Assert.True(Drew("49"));
		GameObject shell = Find("Shell(Clone)");
		Assert.True(Vector3.Dot(shell.rigidbody.velocity, shell.transform.forward) > 0);
		Host.Frames(100);
		Assert.Equal(48, GameControllerScript.cannonRocket);
	}

	[Fact]
	public void LeftControlFiresInTheEditorButNotAtZeroAmmo()
	{
		StartLevel(1);
		Host.Platform = RuntimePlatform.WindowsEditor;
		// At zero rockets a held Left Control fires nothing; with one rocket it fires it and ammo
		// ends at zero.
		GameControllerScript.cannonRocket = 0;
		Host.Hold(KeyCode.LeftControl);
		Host.Frames(2);
		Assert.Null(Find("Shell(Clone)"));
		GameControllerScript.cannonRocket = 1;
		Host.Frames(150);
		Assert.NotNull(Find("Shell(Clone)"));
		Assert.Equal(0, GameControllerScript.cannonRocket);
	}

	[Fact]
	public void AutoShootFiresOnItsScheduleAndTheOtherTurretShowsAmmo()
	{
		GameObject turret = new GameObject("Turret");
		turret.AddComponent<AudioSource>();
		new GameObject("TurretParticlePos");
		TurretPositionAutoShoot auto = turret.AddComponent<TurretPositionAutoShoot>();
		auto.bullet = Host.Prefab("Rocket").transform;
		auto.tankCannonParticle = Host.Prefab("Flash").transform;
		auto.guiSkin = Skin();
		TurretPosition1 manual = turret.AddComponent<TurretPosition1>();
		manual.guiSkin = auto.guiSkin;
		// In 250 frames the auto-shooting turret fires three times, while the manual turret draws
		// its fire button and a count of 60.
		Host.Frames(250);
		Assert.Equal(3, Count("playing on Turret"));
		Assert.NotNull(Find("Rocket(Clone)"));
		Assert.True(Drew("fire 1") && Drew("60"));
	}

	[Fact]
	public void ShellHitDestroysTargetsAndThreeBringTheHelicopterDown()
	{
		StartLevel(1);
		GameObject gun = Find("Machine Gun 1");
		Host.Contact(Shell(), gun);
		Assert.False(gun.activeSelf);
		Assert.Equal(1, GameControllerScript.machineGunDestroyedCount);
		Assert.Equal(10, GameControllerScript.xpPoint);
		Assert.NotNull(Find("Explosion(Clone)"));

		GameObject heli = new GameObject("Helicopter") { tag = "Helicopter" };
		heli.AddComponent<Collider>();
		heli.AddComponent<helidestoryscript>();
		heliupdown hover = heli.AddComponent<heliupdown>();
		hover.targetplayer = Find("Player Tank").transform;
		hover.dieEffectsPrefab = Host.Prefab("Heli Blast");
		GameObject rotor = new GameObject("Rotor");
		rotor.AddComponent<TopFanSpin>();
		// Three shell hits bring the helicopter down: it sinks below -0.9 within a second, and its
		// blast appears only in the next half second, with the object still active.
		for (int i = 0; i < 3; i++)
			Host.Contact(Shell(), heli);
		Assert.Equal(3, CannonBulletCollision.helihitcount);
		Host.Frames(60);
		Assert.True(heli.transform.position.y < -0.9f);
		Assert.Null(Find("Heli Blast(Clone)"));
		Host.Frames(30);
		Assert.NotNull(Find("Heli Blast(Clone)"));
		Assert.True(heli.activeSelf);
	}

	[Theory]
	[InlineData(2, 1, 96)]
	[InlineData(2, 2, 85)]
	[InlineData(3, 2, 80)]
	public void EnemyShellCostsHealthByLevel(int scene, int level, int health)
	{
		// The level is set after loading, and from 100 health one enemy shell leaves 96 on level 1
		// in scene 2, 85 on level 2 in scene 2, and 80 on level 2 in scene 3.
		Load(scene);
		Tankselection.level = level;
		Host.Contact(EnemyShell(), Find("Player Tank"));
		Assert.Equal(health, GameControllerScript.maxHealth);
		Assert.False(EnemyBulletCollision.isPlayerDestroyed);
	}

	[Fact]
	public void EveryFourteenthMachineGunBulletCostsTwoAndZeroDestroys()
	{
		StartLevel(1);
		GameControllerScript.maxHealth = 2;
		GameObject player = Find("Player Tank"), bullet = Find("Machine Gun 1").GetComponent<MachineGunScript>().bullet;
		// Thirteen machine-gun bullets cost nothing; the fourteenth costs 2, taking health from 2
		// to 0, which marks the player destroyed and removes the tank on the next frame.
		for (int i = 0; i < 13; i++)
			Host.Contact((GameObject)Object.Instantiate(bullet), player);
		Assert.Equal(2, GameControllerScript.maxHealth);
		Host.Contact((GameObject)Object.Instantiate(bullet), player);
		Assert.Equal(0, GameControllerScript.maxHealth);
		Assert.True(EnemyBulletCollision.isPlayerDestroyed);
		Host.Frame();
		Assert.Null(Find("Player Tank"));
	}

	[Fact]
	public void TerrainAndFenceRemoveEnemyShells()
	{
		StartLevel(1);
		// Enemy shells that touch a Terrain or a Fench object are gone after one frame.
		foreach (string tag in new[] { "Terrain", "Fench" })
		{
			GameObject ground = new GameObject(tag) { tag = tag };
			ground.AddComponent<Collider>();
			Host.Contact(EnemyShell(), ground);
		}
		Host.Frame();
		Assert.Null(Find("Enemy Shell(Clone)"));
	}

	[Fact]
	public void PickupsFillFuelAndHealthAndAddAmmo()
	{
		StartLevel(1);
		FirstPersonControl.maxFuel = 30;
		GameControllerScript.maxHealth = 40;
		GameObject player = Find("Player Tank");
		foreach (string name in new[] { "Oil Drum", "Ammo Pickup", "Power Pickup" })
			Host.Contact(player, Find(name));
		// Touching the pickups fills fuel and health to 100 and leaves 60 rockets, and the ammo
		// pickup is gone after one frame.
		Assert.Equal(100, FirstPersonControl.maxFuel);
		Assert.Equal(60, GameControllerScript.cannonRocket);
		Assert.Equal(100, GameControllerScript.maxHealth);
		Host.Frame();
		Assert.Null(Find("Ammo Pickup"));
	}
}
