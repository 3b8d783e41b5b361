/*
 * Runs enemy scripts frame by frame on the stub host and judges them by position, angle, active
 * state and log text: tanks that chase and then hold a distance, a machine gun, a helicopter,
 * several turning or following movers, and wave controllers. Each scene comes either from
 * StartLevel plus Find or from bare objects whose script fields are set by hand.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	static float Distance(GameObject a, GameObject b) { return Vector3.Distance(a.transform.position, b.transform.position); }

	[Fact]
	public void EnemyTankWakesInRangeChasesHoldsAndFires()
	{
		StartLevel(1);
		GameObject tank = Find("Enemy Tank 1"), player = Find("Player Tank");
		tank.transform.position = new Vector3(0, 0, -45);
		Vector3 farAway = Find("Enemy Tank 2").transform.position;
		Host.Frames(5 * 60);
		// Ending 39 to 40 units away rather than at zero shows the tank stopped short of the
		// player instead of closing in.
		Assert.InRange(Distance(tank, player), 39, 40);
		Assert.True(Logged("sound enemy shot"));
		Assert.Equal(farAway, Find("Enemy Tank 2").transform.position);
	}

	[Fact]
	public void OtherEnemyTankHoldsOnlyAt31()
	{
		GameObject player = new GameObject("Player Tank");
		GameObject tank = new GameObject("Tank");
		tank.transform.position = new Vector3(0, 0, 45);
		EnemyScriptm enemy = tank.AddComponent<EnemyScriptm>();
		enemy.navObj = tank.AddComponent<NavMeshAgent>();
		enemy.bullet = Host.Prefab("Shell").AddComponent<Rigidbody>();
		enemy.enemyTurretPosition = tank.transform;
		Host.Frames(5 * 60);
		Assert.InRange(Distance(tank, player), 31, 32);
		// No clip is set on this tank, so PlayClipAtPoint logs its clip name as null, giving a
		// line that starts with this text.
		Assert.True(Logged("sound null at"));
	}

	[Fact]
	public void MachineGunTurnsAndFiresWithinRange()
	{
		StartLevel(1);
		GameObject near = Find("Machine Gun 1"), far = Find("Machine Gun 2");
		near.transform.position = new Vector3(20, 0, 10);
		Host.Frames(30);
		Assert.NotNull(Find("Machine Gun Bullet(Clone)"));
		// isPlaying turns true only through Play on an enabled source of an active object, so this
		// shows the near gun fired.
		Assert.True(near.GetComponent<AudioSource>().isPlaying);
		Assert.True(Vector3.Angle(near.transform.forward, Vector3.forward) > 20);
		Assert.False(far.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, Vector3.Angle(far.transform.forward, Vector3.forward));
	}

	[Fact]
	public void HelicopterClosesInBacksOffAndBobs()
	{
		GameObject player = new GameObject("Player Tank");
		GameObject heli = new GameObject("Helicopter");
		heli.transform.position = new Vector3(0, 0, 40);
		helifollowplayer follow = heli.AddComponent<helifollowplayer>();
		follow.navTarget = player;
		follow.bullet = Host.Prefab("Heli Shell").AddComponent<Rigidbody>();
		follow.enemyTurretPosition = heli.transform;
		heli.AddComponent<heliupdown>().targetplayer = player.transform;
		Host.Frames(60);
		Assert.InRange(Distance(heli, player), 22, 26);
		Assert.True(Logged("invoked"));
		// Placed 10 units from the player, the helicopter must be beyond 10.5 one frame later,
		// showing it backs away.
		heli.transform.position = new Vector3(0, 0, 10);
		Host.Frame();
		Assert.True(Distance(heli, player) > 10.5f);
		// top keeps the highest y seen and bottom the lowest: with readings of 1.5 then 2.0,
		// Clamp(y, top, 5) leaves top at 2.0.
		float top = -5, bottom = 5;
		for (int i = 0; i < 8 * 60; i++)
		{
			Host.Frame();
			top = Mathf.Clamp(heli.transform.position.y, top, 5);
			bottom = Mathf.Clamp(heli.transform.position.y, -5, bottom);
		}
		Assert.InRange(top, 1.9f, 2.05f);
		Assert.InRange(bottom, -1.05f, -0.9f);
	}

	[Fact]
	public void OtherMoversTurnSweepMoveAndFollow()
	{
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(10, 0, 0);
		// Target and player share (10, 0, 0) while the scripted objects start at the origin, so
		// each one that faces its target should end with forward along +x.
		GameObject target = new GameObject("Target") { tag = "Enemy3" };
		target.transform.position = new Vector3(10, 0, 0);
		target.AddComponent<TextureOnObjects>().enabled = false;
		new GameObject("Far") { tag = "Enemy3" }.transform.position = new Vector3(20, 0, 0);
		new GameObject("Enemy 7") { tag = "Enemy7" }.transform.position = new Vector3(-10, 0, 0);
		new GameObject("Camera").AddComponent<Camera>();

		GameObject turner = new GameObject("Turner");
		turner.AddComponent<TargetEnemyTank>().target = player.transform;
		GameObject tracker3 = new GameObject("Tracker 3");
		tracker3.AddComponent<Enemy3Tracker>().cam = Find("Camera").GetComponent<Camera>();
		GameObject tracker7 = new GameObject("Tracker 7");
		tracker7.AddComponent<Enemy7Tracker>();
		GameObject mover = new GameObject("Mover");
		mover.AddComponent<enemy7>();
		GameObject sweeper = new GameObject("Sweeper");
		sweeper.AddComponent<PingPongRotation>();
		GameObject menuTurret = new GameObject("Menu Turret");
		menuTurret.AddComponent<menuturrentmovement>();
		GameObject looker = new GameObject("Looker");
		looker.AddComponent<camrarotatenewgame>().target = player.transform;
		GameObject follower = new GameObject("Follower");
		follower.AddComponent<destroy>().player = player.transform;
		Host.Frame();
		// After one frame the Enemy3 tracker has turned only about 1.4 degrees, so it turns
		// gradually rather than snapping.
		Assert.InRange(Vector3.Angle(tracker3.transform.forward, Vector3.forward), 1.4f, 1.5f);
		Host.Frames(3 * 60);

		Assert.True(Vector3.Angle(turner.transform.forward, Vector3.right) < 1);
		Assert.True(Vector3.Angle(tracker3.transform.forward, Vector3.right) < 1);
		Assert.True(target.GetComponent<TextureOnObjects>().enabled);
		Assert.True(Vector3.Angle(tracker7.transform.forward, -Vector3.right) < 1);
		Assert.InRange(Vector3.Distance(mover.transform.position, new Vector3(-33.22f, 0.109f, 38)), 42.5f, 43.5f);
		Assert.InRange(Vector3.Angle(sweeper.transform.forward, Vector3.forward), 29, 31);
		Assert.InRange(Vector3.Angle(menuTurret.transform.forward, Vector3.forward), 19, 21);
		Assert.True(Vector3.Angle(looker.transform.forward, Vector3.right) < 1);
		Assert.InRange(Vector3.Distance(follower.transform.position, new Vector3(10, 8, 7)), 0, 0.5f);
		// Tag lookups and Find in the stub skip inactive objects, so the new tracker finds no
		// Enemy 7; the frame must log no exception from it.
		Find("Enemy 7").SetActive(false);
		new GameObject("Late Tracker 7").AddComponent<Enemy7Tracker>();
		Host.Frame();
		Assert.False(Logged("Exception in Enemy7Tracker"));
	}

	[Theory]
	[InlineData(typeof(TankSequencer), 5, new[] { 1 }, new[] { 2 })]
	[InlineData(typeof(TankSequenceController), 12, new[] { 1, 5 }, new[] { 2, 3, 4, 6 })]
	[InlineData(typeof(autospawn), 12, new[] { 1, 5 }, new[] { 2, 3, 4, 6 })]
	public void ClearedWaveSwitchesTheNextOnOnce(System.Type script, int tanks, int[] secondWave, int[] thirdWave)
	{
		GameObject[] tankArray = new GameObject[tanks];
		for (int i = 0; i < tanks; i++)
		{
			tankArray[i] = new GameObject("Tank " + i);
			tankArray[i].AddComponent<MeshCollider>();
			tankArray[i].SetActive(i == 0);
		}
		Component waves = new GameObject("Waves").AddComponent(script);
		// Type.GetField finds only public fields, so each script must expose tankArray and
		// tankActive under these names.
		script.GetField("tankArray").SetValue(waves, tankArray);
		script.GetField("tankActive").SetValue(waves, new[] { false, true, true, true });
		Host.Frame();
		Assert.False(tankArray[1].activeSelf);
		tankArray[0].SetActive(false);
		Host.Frame();
		Assert.All(secondWave, i => Assert.True(tankArray[i].activeSelf));
		foreach (int i in secondWave)
			tankArray[i].SetActive(false);
		// For TankSequencer with 5 tanks: clearing tank 0 raises tank 1, clearing tank 1 raises
		// tank 2, and tank 1 must stay off, so each wave is raised once.
		Host.Frame();
		Assert.All(thirdWave, i => Assert.True(tankArray[i].activeSelf));
		Assert.All(secondWave, i => Assert.False(tankArray[i].activeSelf));
	}
}
