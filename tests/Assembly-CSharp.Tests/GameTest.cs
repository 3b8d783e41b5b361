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
	}

	protected static void Load(int scene)
	{
		Host.SceneLoader = Scenes.Build;
		Host.LoadScene(scene);
		Host.Frame();
	}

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
