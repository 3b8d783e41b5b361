/*
 * Draws an on-screen fire button and a one-time drone button, and spawns rate-limited projectiles
 * with a muzzle effect and an optional sound. Start resets the shared static drone flags and sizes
 * both buttons from the screen. OnGUI hides both buttons while the pause, player-destroyed or
 * game-over flags of other scripts are set. The drone button shows only while droneCount is zero,
 * so it works once per scene load. Pressing it sets the static drone flags for other scripts and
 * swaps which camera object is active.
 */
using System;
using UnityEngine;

[Serializable]
public class GunScript : MonoBehaviour
{
	public Rigidbody bullet;

	public Transform gunPosition;

	public AudioClip bulletSound;

	public Transform machineGunParticle;

	public float fireRate;

	/// <summary>
	/// Earliest Time.time at which FireBullet may spawn again; it starts at zero, so the first
	/// press fires.
	/// </summary>
	private float nextFire;

	private bool isMachineFire;

	public GUIStyle gunFireTexture;

	private Texture machineBulletBtn;

	private Texture droneBtn;

	public GUISkin guiSkin;

	private string deviceName;

	[NonSerialized]
	public static bool isDroneActive;

	[NonSerialized]
	public static bool isDroneView;

	public GameObject DroneCameraObj;

	public GameObject defaultCam;

	private int droneCount;

	[NonSerialized]
	public static bool isDroneButtonActive;

	private int btnpauseX;

	private int btnpauseY;

	private int btnpauseWidth;

	private int btnpauseHeight;

	public GunScript()
	{
		fireRate = 0.3f;
	}

	static GunScript()
	{
	}

	public virtual void Start()
	{
		isDroneButtonActive = false;
		isDroneView = false;
		isMachineFire = false;
		isDroneActive = false;
		// Buttons are squares one twelfth of the screen width: a 1200-wide screen gives 100x100,
		// placed at x = 1200 - 100 - 25 = 1075.
		btnpauseWidth = Screen.width / 12;
		btnpauseHeight = btnpauseWidth;
		btnpauseX = Screen.width - btnpauseWidth - btnpauseWidth / 4;
		btnpauseY = Screen.height / 2 - btnpauseHeight / 18;
	}

	public virtual void Update()
	{
		// Textures are reloaded every frame before OnGUI uses them.
		LoadMyResources();
	}

	public virtual void OnGUI()
	{
		GUISkin buttonGUISkin;
		buttonGUISkin = guiSkin;
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;
		if (GUI.Button(new Rect(btnpauseX, btnpauseY, btnpauseWidth, btnpauseHeight), machineBulletBtn, gunFireTexture))
			FireBullet();
		if (droneCount == 0 && GUI.Button(new Rect(btnpauseX, btnpauseY + btnpauseHeight, btnpauseWidth, btnpauseHeight), droneBtn, buttonGUISkin.customStyles[0]))
		{
			droneCount++;
			isDroneButtonActive = true;
			isDroneActive = true;
			isDroneView = true;
			DroneCameraObj.SetActive(true);
			defaultCam.SetActive(false);
		}
	}

	public virtual void FireBullet()
	{
		if (Time.time > nextFire)
		{
			Rigidbody clone = (Rigidbody)Instantiate(bullet, gunPosition.position, gunPosition.rotation);
			clone.AddForce(gunPosition.forward * 30000);
			Transform particle = (Transform)Instantiate(machineGunParticle, gunPosition.position, gunPosition.rotation);
			Destroy(particle.gameObject, 0.2f);
			Destroy(clone.gameObject, 1);
			if (Menu.GameSound)
				AudioSource.PlayClipAtPoint(bulletSound, gunPosition.position);
			nextFire = Time.time + fireRate;
		}
	}

	public virtual void LoadMyResources()
	{
		machineBulletBtn = (Texture)Resources.Load("machineGunBtn", typeof(Texture));
		droneBtn = (Texture)Resources.Load("dronebtn", typeof(Texture));
	}

	public virtual void Main()
	{
	}
}
