/*
 * Moves the player tank each frame, using the touch joystick on devices and the keyboard axes in
 * the Windows editor. While moving by touch it drains the shared fuel value. Once fuel runs out
 * and a five-second grace period has passed, it destroys the tank and spawns an explosion. Play
 * halts while GameControllerScript reports a pause or game over, or while EnemyBulletCollision
 * reports the player destroyed.
 */
using UnityEngine;

public class FirstPersonControl : MonoBehaviour {

	public Joystick moveTouchPad;
	public Joystick rotateTouchPad;
	public GameObject smokeL, smokeR;
	public GameObject explosion;
	public float rotateSpeed = 45.0f, speed = 5.0f;
	/* Tank settings */
	int gameOverTime;	
	public static bool isFuelStart = false;
	bool isFuelEnd = false;
	public float moveSpeed = 5.0f, turnSpeed = 45.0f;
	public static float maxFuel=100;
	public static Vector3 defaultpos;
	// Use this for initialization
	void Start () {
		
		smokeL.particleEmitter.emit=false;
		smokeR.particleEmitter.emit=false;
		maxFuel=100;

	}
	
	void OnEndGame() {
		
		moveTouchPad.Disable();
		if (rotateTouchPad) rotateTouchPad.Disable();
		this.enabled = false;
	}

	// Update is called once per frame
	void Update () {
		// Recorded before the early return, so the static position keeps updating even while play
		// is halted.
		defaultpos=this.transform.position;
		if ((GameControllerScript.isPause)||(EnemyBulletCollision.isPlayerDestroyed)||(GameControllerScript.gameOver))
					return;


	
		// Movement needs fuel above zero, so once maxFuel reaches 0 the tank stays still until it
		// is destroyed.
		if(!GameControllerScript.isPause && (maxFuel > 0))
		{
			
			if (Application.platform != RuntimePlatform.WindowsEditor) {
				
				
				isFuelStart = true;
				float moveAmount = moveSpeed * moveTouchPad.position.y * Time.deltaTime;
				// Fuel drops a fixed 0.01 per frame of any nonzero stick input, whatever its size,
				// so 100 fuel lasts 10000 moving frames. The editor branch below never drains
				// fuel.
				if(moveAmount != 0)
					maxFuel -= 0.01f;
				GameObject.Find("Player Tank").transform.Translate(0.0f, 0.0f, moveAmount);
				
				float turnAmount = turnSpeed * moveTouchPad.position.x * Time.deltaTime;
				// Turning is scaled by 0.3, so with turnSpeed 45 and a full stick the tank turns
				// 13.5 degrees per second.
				GameObject.Find("Player Tank").transform.Rotate(0.0f, turnAmount*0.3f, 0.0f);
				
			} else {
				
				isFuelStart = true;
				float moveAmount = moveSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
				GameObject.Find("Player Tank").transform.Translate(0.0f, 0.0f, moveAmount);
				
				float turnAmount = turnSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
				GameObject.Find("Player Tank").transform.Rotate(0.0f, turnAmount*0.3f, 0.0f);
				
			}
		}
		
		if((maxFuel < 2) && (!isFuelEnd))
		{	
			// The time is truncated to an int, so at Time.time 12.7 this gives 17. The isFuelEnd
			// flag makes this run only once.
			gameOverTime = (int)(Time.time + 5);
			isFuelEnd = true;
		}
		
		// Both conditions are needed: fuel fully spent and the timer passed. Setting
		// isPlayerDestroyed below stops this block from running twice.
		if((maxFuel <= 0) && (Time.time > gameOverTime) && (!EnemyBulletCollision.isPlayerDestroyed))
		{
			
			Vector3 destroyPos = GameObject.Find("Player Tank").transform.position;
			Destroy(GameObject.Find("Player Tank"));
			GameObject expVaiable = (GameObject)Instantiate(explosion,destroyPos, Quaternion.Euler(0,0,0));
			Destroy(expVaiable.gameObject,2);
			EnemyBulletCollision.isPlayerDestroyed = true;
		}	
	}

	void Main()
	{
	}
}
