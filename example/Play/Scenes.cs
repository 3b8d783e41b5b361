// The host's part: builds each scene's objects, with the inspector values and blank art their scripts use.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Index 0 is the menu, 1 is tank selection, and 2 and 3 are the two levels; any other index
	/// builds nothing, and because LoadScene unloads first, that scene stays empty.
	/// </summary>
	public static void Build(int index)
	{
		if (index == 0)
			MainMenu();
		else if (index == 1)
			TankSelection();
		else if (index == 2 || index == 3)
			Level(index);
	}

	/// <summary>
	/// GUI.DrawTexture records image.name, so the name given here is what the screen command prints
	/// for this art.
	/// </summary>
	static Texture2D Art(string name) { return new Texture2D(32, 32) { name = name }; }

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// new GUIStyle[10] holds ten nulls, so the loop fills each slot; a script that reads
	/// customStyles[0] to [9] then gets a blank style.
	/// </summary>
	static GUISkin Skin()
	{
		GUISkin skin = new GUISkin { name = "skin", customStyles = new GUIStyle[10] };
		for (int i = 0; i < skin.customStyles.Length; i++)
			skin.customStyles[i] = new GUIStyle();
		return skin;
	}

	static GameObject Make(string name, string tag, float x, float y, float z, Transform parent = null)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		o.transform.parent = parent;
		return o;
	}

	static T Solid<T>(GameObject o, float size, bool trigger = false) where T : Collider
	{
		T c = o.AddComponent<T>();
		c.size = size;
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>
	/// Tagged MainCamera because Camera.main looks the camera up by that tag.
	/// </summary>
	static GameObject MenuCamera()
	{
		GameObject camera = Make("Main Camera", "MainCamera", 0, 1, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	// A prefab that flies and hits: collider and rigidbody.
	static GameObject Projectile(string name, float size)
	{
		// A prefab is kept out of the scene, and the frame loop walks only scene objects, so no
		// Start or Update runs on the prefab itself.
		GameObject o = Host.Prefab(name);
		Solid<Collider>(o, size);
		o.AddComponent<Rigidbody>();
		return o;
	}

	static void MainMenu()
	{
		GameObject camera = MenuCamera();
		Menu menu = camera.AddComponent<Menu>();
		menu.mySkin = Skin();
		menu.buttonClick = Clip("button click");
	}

	static void TankSelection()
	{
		Make("Tank 1 Preview", "OilDrum", 0, 0, 0);
		Make("Tank 2 Preview", "Tank4", 0, 0, 0);
		Make("Tank 3 Preview", "Tank2", 0, 0, 0);
		Make("Tank 4 Preview", "Tank3", 0, 0, 0);
		GameObject camera = MenuCamera();
		Tankselection selection = camera.AddComponent<Tankselection>();
		selection.tantselectionskin = Skin();
		selection.buttonClick = Clip("button click");
	}

	static void Level(int index)
	{
		// One skin and one Explosion and Effect prefab are shared by every script of the level.
		GUISkin skin = Skin();
		GameObject explosion = Host.Prefab("Explosion");
		GameObject effect = Host.Prefab("Effect");

		GameObject moveObject = Make("Move Pad", "Untagged", 0, 0, 0);
		// Joystick.Update reads guiTexture.pixelInset, so each pad needs a GUITexture on the same
		// object; the inset is left at its default here.
		moveObject.AddComponent<GUITexture>();
		moveObject.AddComponent<TxturePostionJoy>().guiJoy = Art("move pad");
		Joystick movePad = moveObject.AddComponent<Joystick>();
		GameObject rotateObject = Make("Rotate Pad", "Untagged", 0, 0, 0);
		rotateObject.AddComponent<GUITexture>();
		rotateObject.AddComponent<TxturePostionJoy1>().guiJoy = Art("rotate pad");
		Joystick rotatePad = rotateObject.AddComponent<Joystick>();

		GameObject player = Make("Player Tank", "Player", 0, 0, 0);
		Solid<Collider>(player, 2);
		player.AddComponent<Rigidbody>();
		// The rotate pad goes both to the player's control and to the turret's steer, so one touch
		// on it drives both.
		FirstPersonControl control = player.AddComponent<FirstPersonControl>();
		control.moveTouchPad = movePad;
		control.rotateTouchPad = rotatePad;
		control.smokeL = Make("Smoke L", "Untagged", -1, 0, -2, player.transform);
		control.smokeL.AddComponent<ParticleEmitter>();
		control.smokeR = Make("Smoke R", "Untagged", 1, 0, -2, player.transform);
		control.smokeR.AddComponent<ParticleEmitter>();
		control.explosion = explosion;
		player.AddComponent<PlayerPickUp>();

		GameObject shell = Projectile("Shell", 0.5f);
		shell.AddComponent<CannonBullet>().bulletspeed = 100;
		shell.AddComponent<CannonBulletCollision>().explosion = explosion;
		GameObject turret = Make("Turret", "Untagged", 0, 1, 0);
		turret.AddComponent<AudioSource>();
		TurretPosition launcher = turret.AddComponent<TurretPosition>();
		// The turret fires the Shell prefab, which already carries its speed of 100 and its
		// collision script.
		launcher.bullet = shell.transform;
		launcher.tankCannonParticle = effect.transform;
		launcher.guiSkin = skin;
		launcher.Shot = Clip("rocket shot");
		forturrentadil aim = turret.AddComponent<forturrentadil>();
		aim.refernce = Make("Turret Rest", "Untagged", 0, 1, 10);
		TurretMove steer = turret.AddComponent<TurretMove>();
		steer.playerTurret = Make("Turret Head", "Untagged", 0, 1.5f, 0, turret.transform);
		steer.rotateJoystick = rotatePad;
		Make("TurretParticlePos", "Untagged", 0, 1, 2);

		// Only this camera is tagged MainCamera, so Camera.main finds it rather than the drone
		// camera.
		GameObject defaultCam = Make("Main Camera", "MainCamera", 0, 4, -8);
		defaultCam.AddComponent<Camera>();
		defaultCam.AddComponent<forTurrentOnCamera>();
		GameObject droneCam = Make("Drone Camera", "Untagged", 0, 60, 40);
		// The drone camera starts inactive, and the host starts and updates only behaviours on
		// active objects, so its Drone and DroneMoveing scripts stay idle until it is switched on.
		droneCam.SetActive(false);
		// Euler(90, 0, 0) turns the forward axis (0, 0, 1) into (0, -1, 0), so this camera looks
		// straight down from height 60.
		droneCam.transform.rotation = Quaternion.Euler(90, 0, 0);
		DroneMoveing flight = droneCam.AddComponent<DroneMoveing>();
		flight.gamePlayCamObj = droneCam;
		flight.gamePlayCam = droneCam.AddComponent<Camera>();
		flight.defaultCam = defaultCam;
		flight.guiSkin = skin;
		GameObject bullet = Projectile("Bullet", 0.2f);
		GameObject gunObject = Make("Gun", "Untagged", 0, 1, 1);
		GunScript gun = gunObject.AddComponent<GunScript>();
		gun.bullet = bullet.GetComponent<Rigidbody>();
		gun.gunPosition = gunObject.transform;
		gun.machineGunParticle = effect.transform;
		gun.bulletSound = Clip("machine gun shot");
		gun.guiSkin = skin;
		gun.gunFireTexture = new GUIStyle();
		gun.DroneCameraObj = droneCam;
		gun.defaultCam = defaultCam;
		Drone drone = droneCam.AddComponent<Drone>();
		drone.SDroneMoving = flight;
		drone.SGunScript = gun;
		drone.droneExplosion = explosion;

		GameObject controller = Make("Game Controller", "Untagged", 0, 0, 0);
		controller.AddComponent<GameControllerScript>().guiSkin = skin;
		HealthBarScript1 health = controller.AddComponent<HealthBarScript1>();
		health.clockBG = Art("health bar");
		health.clockFG = Art("health fill");
		FuelBarScript fuel = controller.AddComponent<FuelBarScript>();
		fuel.clockBG = Art("fuel bar");
		fuel.clockFG = Art("fuel fill");
		fuel.scriptObject = control;

		GameObject enemyShell = Projectile("Enemy Shell", 0.5f);
		// Index 2 gives the enemy shell EnemyBulletCollision and index 3 gives it
		// EnemyBulletCollisionlevel2; both get the same effects and sound.
		if (index == 2)
		{
			EnemyBulletCollision hit = enemyShell.AddComponent<EnemyBulletCollision>();
			hit.smallExplosion = effect.transform;
			hit.smallExplosion1 = explosion;
			hit.dieEffectsPrefab = explosion.transform;
			hit.explosionSound = Clip("explosion");
		}
		else
		{
			EnemyBulletCollisionlevel2 hit = enemyShell.AddComponent<EnemyBulletCollisionlevel2>();
			hit.smallExplosion = effect.transform;
			hit.smallExplosion1 = explosion;
			hit.dieEffectsPrefab = explosion.transform;
			hit.explosionSound = Clip("explosion");
		}
		for (int i = 1; i <= 9; i++)
		{
			// The nine tanks sit on a circle of radius 60 around the origin, at (i - 3) * 0.7
			// radians from +z. Tank 3 is at (0, 0, 60), tank 1 at -1.4 rad is near (-59.1, 0,
			// 10.2), and tank 9 at 4.2 rad is near (-52.3, 0, -29.4). Their tags, Enemy1 to
			// Enemy9, are ones that CannonBulletCollision counts as tanks.
			float angle = (i - 3) * 0.7f;
			GameObject tank = Make("Enemy Tank " + i, "Enemy" + i, 60 * (float)Math.Sin(angle), 0, 60 * (float)Math.Cos(angle));
			Solid<Collider>(tank, 2);
			// The turret child is placed at the tank's own x and z, at height 1.
			Make("Enemy Tank " + i + " Turret", "Untagged", tank.transform.position.x, 1, tank.transform.position.z, tank.transform);
			EnemyScript1 enemy = tank.AddComponent<EnemyScript1>();
			enemy.navObj = tank.AddComponent<NavMeshAgent>();
			// Every enemy shares the one Enemy Shell rigidbody, and its turret position is the
			// tank's transform, not the turret child.
			enemy.bullet = enemyShell.GetComponent<Rigidbody>();
			enemy.enemyTurretPosition = tank.transform;
			enemy.bulletSound = Clip("enemy shot");
			// Only tank 3 gets the target mark, and it is added disabled; the host runs only
			// enabled behaviours, so the mark does nothing until it is enabled.
			if (i == 3)
			{
				TextureOnObjects mark = tank.AddComponent<TextureOnObjects>();
				mark.tex = Art("target mark");
				mark.target = tank.transform;
				mark.enabled = false;
			}
		}

		GameObject gunBullet = Projectile("Machine Gun Bullet", 0.2f);
		MachineGunBulletCollision gunHit = gunBullet.AddComponent<MachineGunBulletCollision>();
		gunHit.sparkEffect = effect.transform;
		gunHit.dieEffectsPrefab = explosion.transform;
		for (int i = 1; i <= 2; i++)
		{
			// The two posts stand at x -20 and 20, z 30, tagged MachineGun and MachineGun2;
			// CannonBulletCollision counts both as machine guns.
			GameObject post = Make("Machine Gun " + i, i == 1 ? "MachineGun" : "MachineGun2", i == 1 ? -20 : 20, 0, 30);
			Solid<Collider>(post, 1);
			post.AddComponent<AudioSource>();
			MachineGunScript machineGun = post.AddComponent<MachineGunScript>();
			machineGun.bulletPosition = post.transform;
			machineGun.bulletRotation = post.transform;
			machineGun.bullet = gunBullet;
			machineGun.machineGunSound = Clip("machine gun loop");
			machineGun.speed = 2;
		}

		// These three are triggers, so Host.Contact sends OnTriggerEnter to both sides instead of
		// OnCollisionEnter.
		Solid<Collider>(Make("Oil Drum", "OilDrum", 5, 0, 5), 1, true);
		Solid<Collider>(Make("Ammo Pickup", "AmmoPickup", -5, 0, 5), 1, true);
		Solid<Collider>(Make("Power Pickup", "PowerPickup", 0, 0, -5), 1, true);
	}
}
