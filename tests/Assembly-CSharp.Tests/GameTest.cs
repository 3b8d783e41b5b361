using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh host and the game's statics as a new run has them.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Host.Echo = false;
		typeof(Menu).GetField("isMenuAds", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		Menu.GameSound = true;
		Tankselection.level = 0;
		Tankselection.SelectedTankIndex = 1;
		GameControllerScript.isPause = GameControllerScript.gameOver = false;
		GameControllerScript.maxHealth = 100;
		GameControllerScript.cannonRocket = 60;
		EnemyBulletCollision.isPlayerDestroyed = false;
		GunScript.isDroneActive = GunScript.isDroneView = false;
		FirstPersonControl.maxFuel = 100;
		Joystick.showlevelcompletemenu = false;
		CannonBulletCollision.helihitcount = 0;
		helidestoryscript.isterrainhit = false;
		MachineGunBulletCollision.countBulletCollision = 0;
		forturrentadil.target = forturrentadil.TargetChild = null;
	}

	protected static void Load(int scene)
	{
		Host.SceneLoader = Scenes.Build;
		Host.LoadScene(scene);
		Host.Frame();
	}

	// Level 1 (scene 2) or level 2 (scene 3), chosen as tank selection does.
	protected static void StartLevel(int level)
	{
		Tankselection.level = level;
		Load(level + 1);
	}

	protected static GUISkin Skin()
	{
		GUISkin skin = new GUISkin { customStyles = new GUIStyle[10] };
		for (int i = 0; i < 10; i++)
			skin.customStyles[i] = new GUIStyle();
		return skin;
	}

	// A player's shell and an enemy shell, copied from the prefabs the level's scripts fire.
	protected static GameObject Shell() { return ((Transform)Object.Instantiate(Find("Turret").GetComponent<TurretPosition>().bullet)).gameObject; }

	// An enemy shell's Start resets the player's state, so the shell flies a frame before it hits.
	protected static GameObject EnemyShell()
	{
		GameObject shell = ((Rigidbody)Object.Instantiate(Find("Enemy Tank 1").GetComponent<EnemyScript1>().bullet)).gameObject;
		Host.Frame();
		return shell;
	}

	protected static int Count(string text) { return Host.Log.FindAll(l => l.Contains(text)).Count; }

	protected static bool Logged(string text) { return Host.Log.Exists(l => l.Contains(text)); }

	protected static bool Drew(string name) { return Host.Drawn.Exists(d => d.Name == name); }

	// Clicks the centre of a GUI rect and runs the frame that sees it.
	protected static void Click(Rect r)
	{
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
		Host.Frame();
	}

	// Clicks where the last frame drew the texture or button of that name.
	protected static void ClickDrawn(string name) { Click(Host.Drawn.Find(d => d.Name == name).Rect); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }
}
