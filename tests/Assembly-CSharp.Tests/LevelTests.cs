/*
 * Plays level 1 from the built scenes and checks movement, fuel, the turret and what pausing or
 * losing freezes. Input comes as touches on pads found in the scene or, once the platform is set
 * to the editor, as axes and keys, and time passes as frames counted at 60 a second.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void MovePadDrivesTheTankAndBurnsFuel()
	{
		StartLevel(1);
		Rect pad = Find("Move Pad").GetComponent<GUITexture>().pixelInset;
		Host.Touch(pad.center.x, pad.center.y);
		Host.Frame();
		// Dragging from the pad's centre to its corner pushes both axes, so the tank moves forward
		// and turns in the same ten frames.
		Host.Touch(pad.x + pad.width, pad.y + pad.height);
		Host.Frames(10);
		Assert.True(Find("Player Tank").transform.position.z > 0.5f);
		Assert.True(Vector3.Angle(Find("Player Tank").transform.forward, Vector3.forward) > 1);
		Assert.True(FirstPersonControl.maxFuel < 100);
	}

	[Fact]
	public void EmptyTankExplodesPastItsDeadline()
	{
		StartLevel(1);
		FirstPersonControl.maxFuel = 0;
		// With no fuel the tank still stands after four seconds and is gone by six, leaving an
		// explosion and the destroyed flag.
		Host.Frames(4 * 60);
		Assert.NotNull(Find("Player Tank"));
		Host.Frames(2 * 60);
		Assert.Null(Find("Player Tank"));
		Assert.True(EnemyBulletCollision.isPlayerDestroyed);
		Assert.NotNull(Find("Explosion(Clone)"));
	}

	[Fact]
	public void TurretAimsAtEnemy3InViewElseTurnsBack()
	{
		Tankselection.level = 1;
		Host.SceneLoader = Scenes.Build;
		// The scene loads without a frame running, so Enemy Tank 3 can be switched off before the
		// turret's first update looks for it.
		Host.LoadScene(2);
		GameObject turret = Find("Turret"), target = Find("Enemy Tank 3");
		target.SetActive(false);
		Host.Frame();
		Assert.False(Logged("Exception"));
		target.SetActive(true);
		target.transform.position = new Vector3(25, 0, 60);
		Host.Frames(30);
		Assert.True(target.GetComponent<TextureOnObjects>().enabled);
		Assert.True(Vector3.Angle(turret.transform.forward, target.transform.position - turret.transform.position) < 5);
		target.transform.position = new Vector3(60, 0, 0);
		Host.Frames(60);
		Assert.True(Vector3.Angle(turret.transform.forward, Vector3.forward) < 1);
		// In the editor the horizontal axis turns the turret head while a touch rests inside the
		// rotate pad.
		Host.Platform = RuntimePlatform.WindowsEditor;
		Rect pad = Find("Rotate Pad").GetComponent<GUITexture>().pixelInset;
		Host.Touch(pad.x + 1, pad.y + 1);
		Host.Axis("Horizontal", 1);
		Host.Frames(2);
		Assert.NotEqual(0, Find("Turret Head").transform.rotation.z);
	}

	[Fact]
	public void PauseDestroyedAndGameOverFreezeTheTankAndIgnoreHits()
	{
		StartLevel(1);
		Host.Platform = RuntimePlatform.WindowsEditor;
		Host.Axis("Vertical", 1);
		Host.Frames(5);
		GameObject player = Find("Player Tank"), tank = Find("Enemy Tank 1");
		float z = player.transform.position.z;
		Assert.True(z > 0);
		GameControllerScript.isPause = true;
		Host.Frames(3 * 60);
		Assert.Equal(z, player.transform.position.z);
		int shots = Count("sound enemy shot");
		Host.Frames(3 * 60);
		Assert.Equal(shots, Count("sound enemy shot"));
		// These hits land while paused, during game over and after the player is destroyed, and
		// none of them changes health, the enemy tank or the destroyed count.
		Host.Contact(EnemyShell(), player);
		GameControllerScript.isPause = false;
		GameControllerScript.gameOver = true;
		Host.Contact(Shell(), tank);
		GameControllerScript.gameOver = false;
		EnemyBulletCollision.isPlayerDestroyed = true;
		Host.Contact(Shell(), tank);
		Assert.Equal(100, GameControllerScript.maxHealth);
		Assert.True(tank.activeSelf);
		Assert.Equal(0, GameControllerScript.tankDestroyedCount);
	}
}
