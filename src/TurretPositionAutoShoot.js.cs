/// <summary>
/// Fires the turret automatically: each GUI pass outside pause, game over and player loss runs a
/// time-gated cadence that spawns a short-lived rocket and muzzle effect and may play the shot
/// clip. Touches run the cadence first, then ClickRocketButton runs it again, so firing goes on
/// with no touch at all. The gate compares against nextFireTime, so the several GUI passes within
/// one frame add no extra shots.
/// </summary>
[System.Serializable]
public class TurretPositionAutoShoot : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip  Shot;
	public int  timer = 50;
	public int  bulletspeed;
	private float  nextFireTime;
	public int  fireRate = 2;
	public UnityEngine.GUIStyle  rocketFont;
	public UnityEngine.Transform  bullet;
	public UnityEngine.Transform  tankCannonParticle;
	public UnityEngine.GUISkin  guiSkin;
	private UnityEngine.Texture  texFire;
	private UnityEngine.Rect  rectFire;
	private float  SW = UnityEngine.Screen.width;
	private float  SH = UnityEngine.Screen.height;
	private bool  istexFire = true;
	private int  btnpauseX;
	private int  btnpauseY;
	private int  btnpauseWidth;
	private int  btnpauseHeight;
	private int  btnFireSize;
	private int  btnPosition;
	
	public virtual void  Start (){
		LoadMyResources();
		this.SW = ((float)UnityEngine.Screen.width);
		this.SH = ((float)UnityEngine.Screen.height);
		rectFire = new UnityEngine.Rect(this.SW - this.SH * 0.237F, this.SH - this.SH * 0.9F, this.SH * 0.216F, this.SH * 0.216F);
		btnpauseWidth = (int)UnityEngine.Screen.width / 12;
		btnpauseHeight = btnpauseWidth;
		btnpauseX = (int)UnityEngine.Screen.width - btnpauseWidth - (btnpauseWidth / 2);
		btnpauseY = (int)UnityEngine.Screen.height / 2 - (btnpauseHeight / 2);
		   btnFireSize = (int)(UnityEngine.Screen.height * 0.18f);
		btnPosition = UnityEngine.Screen.width - btnFireSize;
	}
	
	public virtual void  OnGUI (){
		bool soundOn = true;
		
		UnityEngine.GUISkin skin = guiSkin;
		
		skin.customStyles[1].fontSize = (int)UnityEngine.Screen.height / 45;
		
		if(GameControllerScript.isPause == true)
			return;
		
		if(EnemyBulletCollision.isPlayerDestroyed == true)
		{
			return;
		}
		if(GameControllerScript.gameOver == true)
		{
			return;
		}
		
		
		for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
			istexFire = false;
				if(GameControllerScript.isPause == false)
				{
					// Same gate as in ClickRocketButton, so a touch cannot add shots beyond the
					// fireRate cadence.
					if(!(UnityEngine.Time.time - fireRate <= nextFireTime))
						
						nextFireTime = UnityEngine.Time.time - UnityEngine.Time.deltaTime;
					
					while (nextFireTime < UnityEngine.Time.time) 
					{
						FireRocket();
						this.audio.clip = Shot;
						
						if( Menu.GameSound == soundOn )
						{
							UnityEngine.MonoBehaviour.print("mmmmmmmmmm");
							this.audio.Play ();
						}
						
						nextFireTime += fireRate;
					}
				}
				else
					istexFire = false;
		}
		
		ClickRocketButton();
		
		
		
		if(UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
		{
		if(istexFire == false)
		{
			istexFire = false;
		}
		}
	}
	
	public virtual void  ClickRocketButton (){
		bool soundOn = true;
		
		istexFire = false;
		// If the schedule lags more than fireRate seconds, it jumps to just before now so the loop
		// fires once. With fireRate 2 and Time.time 10, a nextFireTime of 5 becomes about 9.98,
		// one shot fires, and the next is due near 11.98.
		if(!(UnityEngine.Time.time - fireRate <= nextFireTime))
			nextFireTime = UnityEngine.Time.time - UnityEngine.Time.deltaTime;
		
		// After the step above nextFireTime is no lower than Time.time minus fireRate, so for
		// fireRate of 1 or more one increment ends the loop and each call fires at most one shot.
		while (nextFireTime < UnityEngine.Time.time) {
			FireRocket();
			this.audio.clip = Shot;
			// The clip plays only when Menu.GameSound is true, and it plays even when FireRocket
			// spawned nothing.
			if( Menu.GameSound == soundOn )
			{
				UnityEngine.MonoBehaviour.print("kkkkk");
				this.audio.Play ();
			}
			nextFireTime += fireRate;
		}
	}
	
	public virtual void  FireRocket (){
		if(GameControllerScript.cannonRocket != 0)
		{
			UnityEngine.Transform rocketObject = null;
			rocketObject = (UnityEngine.Transform)UnityEngine.Object.Instantiate(bullet, this.transform.position, this.transform.rotation);
			// Needs an object named TurretParticlePos in the scene, or Find returns null and this
			// throws; the effect is destroyed after 0.2 s and the rocket after 0.5 s.
			UnityEngine.Vector3 start_position = UnityEngine.GameObject.Find("TurretParticlePos").transform.position;
			UnityEngine.Quaternion start_rot = UnityEngine.GameObject.Find("TurretParticlePos").transform.rotation;
			UnityEngine.Transform obj = (UnityEngine.Transform)UnityEngine.Object.Instantiate(tankCannonParticle,start_position ,  start_rot);
			UnityEngine.Object.Destroy(obj.gameObject, 0.2F);
			UnityEngine.Object.Destroy(rocketObject.gameObject,0.5F);
		}
	}
	
	public virtual void  LoadMyResources (){
		texFire = ((UnityEngine.Texture)(UnityEngine.Resources.Load("fire 1", typeof(UnityEngine.Texture))));
	}
	
	public virtual void  Main (){
	}
}
