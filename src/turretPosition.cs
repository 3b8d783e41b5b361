/*
 * Handles the player's rocket firing. OnGUI reads touches inside a fire rectangle on devices, or
 * held LeftControl in the Windows editor. It spawns rockets on a fire-rate schedule and plays the
 * shot clip when menu sound is on. Each rocket uses one count of
 * GameControllerScript.cannonRocket, which is also drawn as a label. Input is ignored while
 * paused, after game over, or once the player is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class TurretPosition : MonoBehaviour {
	
	// VARIABLES PUBLIC PERSONALIZÁVEIS
	public AudioClip Shot;
	public int timer = 50;
	public int bulletspeed;
	private float nextFireTime = 0;
	public int fireRate = 2; //taxa de disparo do tiro
	public GUIStyle rocketFont;
	public Transform bullet; //prefab do tiro
	public Transform tankCannonParticle;
	public GUISkin guiSkin;
	
	// VARIABEL DO GUP
	private Texture texFire;
	private Rect rectFire;
	private float SW = Screen.width;
	private float SH = Screen.height;
	private bool istexFire = true;
	
	private int btnpauseX;
	private int btnpauseY;
	private int btnpauseWidth;
	private int btnpauseHeight;
	
	
	private int btnFireSize;
	private int btnPosition;

	public void Start(){
		LoadMyResources();
		// The fire area is sized from screen height. For example, on 1920x1080 it becomes roughly
		// x 1664, y 108, 233 pixels square.
		rectFire = new Rect(SW-SH*0.237f, SH-SH*0.9f, SH*0.216f, SH*0.216f);
		
		btnpauseWidth = Screen.width/12;
		btnpauseHeight = btnpauseWidth;
		// This is a square of one twelfth of the screen width, inset half its width from the right
		// edge and vertically centred.
		btnpauseX = Screen.width - btnpauseWidth - btnpauseWidth/2;
		btnpauseY = Screen.height/2 - btnpauseHeight/2;
		
		btnFireSize = (int)(Screen.height * 0.18f);
		btnPosition = Screen.width - btnFireSize;
	}
	public void OnGUI(){
		//GUI.depth
		GUI.depth = 0;
		
		GUISkin guiSkin = this.guiSkin;
		// The font is resized on every GUI pass, e.g. 1080 / 45 = 24.
		guiSkin.customStyles[1].fontSize = Screen.height / 45;
		
		if(GameControllerScript.isPause == true || EnemyBulletCollision.isPlayerDestroyed == true || GameControllerScript.gameOver == true)
			return;
		
		if (Application.platform != RuntimePlatform.WindowsEditor) {
			//Fire two rockets with multitouch
			for (int i = 0; i < Input.touchCount; ++i) {
				if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0) {
					istexFire = false;
					if (GameControllerScript.isPause == false) {
						// If the last shot is more than one interval old, the schedule restarts
						// just before now, so only one rocket fires instead of catching up. With
						// fireRate 2, nextFireTime 0 and time 10, it becomes 10 - deltaTime.
						if (Time.time - fireRate > nextFireTime)
							nextFireTime = Time.time - Time.deltaTime;
			
						// Each shot pushes nextFireTime forward by fireRate seconds, so a held
						// touch yields one rocket per fireRate seconds.
						while (nextFireTime < Time.time) {
							FireRocket();
							audio.clip = Shot;
							string soundText = PlayerPrefs.GetString("SoundOn");
							if(Menu.GameSound == true)
								audio.Play();
						nextFireTime += fireRate;
						}
					}
				}else {
					istexFire = true;
				}
			}
		}else {
			if(Input.GetKey(KeyCode.LeftControl)){
				ClickRocketButton();
			}	
		}
		
		if(Application.platform != RuntimePlatform.WindowsEditor && istexFire ==false){
			istexFire = true;
		}
		// This shows the remaining rocket count near the bottom-right corner.
		GUI.Label (new Rect (SW-SH*0.1f, SH*0.85f, SH*0.1f, SH*0.1f), string.Empty+GameControllerScript.cannonRocket, guiSkin.customStyles[1]);
	}
	
	/// <summary>
	/// This uses the same schedule as the touch path and is used for the editor key.
	/// </summary>
	public void ClickRocketButton() {
		istexFire = false;
		if (GameControllerScript.isPause == false) {
			if (Time.time - fireRate > nextFireTime)
				nextFireTime = Time.time - Time.deltaTime;
			
			while (nextFireTime < Time.time) {
				FireRocket();
				audio.clip = Shot;
				string soundText = PlayerPrefs.GetString("SoundOn");
				if(Menu.GameSound == true)
					audio.Play();
				nextFireTime += fireRate;
			}
		}else {
			istexFire = true;
		}
	}
	
	public void FireRocket() { //metodo para replicar tiros
		// At zero rockets nothing spawns, but callers still advance the schedule and play the
		// sound.
		if (GameControllerScript.cannonRocket != 0) {
			GameControllerScript.cannonRocket--;
			Transform firedShell = null;
		              firedShell = (Transform)Instantiate(bullet, transform.position, transform.rotation);
		               // The muzzle effect is placed at the scene object named TurretParticlePos,
		               // which is looked up by name on each shot.
		               Vector3 position = GameObject.Find("TurretParticlePos").transform.position;
		              Quaternion rotation = GameObject.Find("TurretParticlePos").transform.rotation;
		              Transform firedShell1 = (Transform)Instantiate(tankCannonParticle, position, rotation);
		              // The effect is removed after 0.2 seconds and the shell after 0.9 seconds.
		              Destroy(firedShell1.gameObject, 0.2f);
		              Destroy(firedShell.gameObject, 0.9f);
		              
		}
	}
	public void LoadMyResources() {
		
		texFire = (Texture)Resources.Load("fire_button",typeof(Texture));

	}	
	
	
}
