/*
 * Runs the in-game HUD and the end-of-mission screens with Unity's immediate-mode GUI. Start
 * resets the public static counters and flags, loads textures from Resources and works out pixel
 * rectangles from the screen size. OnGUI then reads those counters and flags on every GUI event to
 * choose what to draw: the pause button, the pause menu, the level-one completion panel, the
 * mission summary or the mission-failed screen. Scene changes go through Application.LoadLevel,
 * and XP and the unlocked level are stored in PlayerPrefs. Start must run before OnGUI so that the
 * textures and rectangles exist.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class GameControllerScript : MonoBehaviour {

	public static int maxHealth=100;
	/// <summary>
	/// Start replaces this with 50 on level 1 or 40 on level 2. On any other level it keeps the
	/// value it last held, which is 60 on first load, because statics persist across scene loads.
	/// </summary>
	public static int cannonRocket=60;
	
	/// <summary>
	/// This is an instance field, so it is true again after every scene reload. The death branch
	/// clears it, so the interstitial is requested once per scene.
	/// </summary>
	public bool isDeathAds = true;
	
	/// <summary>
	/// OnGUI compares these counters directly: 2 machine guns together with 9 tanks completes level
	/// one, and 40 tanks selects the level-complete buttons.
	/// </summary>
	public static int tankDestroyedCount;
	public static int machineGunDestroyedCount;
	public static int oilTankerDestroyedCount;
	public static int cannonGunDestroyedCount;
	public static int xpPoint;
	public static int xpEarn;
	public static int gamelevel;

	public static bool isHealthFall=false;
	public static bool isRocketLanucherDestroyed = false;
	public static bool isgameLevelTwo = false;
	public static bool isPause =false;
	public static bool gameOver=false;
	/// <summary>
	/// Guards GetPreferencesData so that the mission's XP is added to the stored total only once.
	/// This matters because OnGUI runs on every GUI event while the summary is showing.
	/// </summary>
	bool isGameOver = true;
	
	public GUISkin guiSkin;
	public GUIStyle objectiveFont;
	public GUIStyle scoreStyle;
	public GUIStyle scoreFont;
	public GUIStyle statusFont;
	public GUIStyle missionStatusFont;
	public GUIStyle enemyDescriptionFont;
	public GUIStyle xpEarnFont;
	public GUIStyle resumeFont;
	
	Texture pauseBtn;
	Texture pauseBG;
	Texture resumeBG;
	Texture gameoverBG;
	Texture menuBG;
	Texture restartBG;
	Texture blackFillTexture;
	Texture pauseInfBG;
	Texture meneTex;
	Texture nextLevelTex;
	Texture restartTex;
	Texture popupTex;
	public static int topScore;
	
	int btnpauseX;
	int btnpauseY;
	int btnpauseWidth;
	int btnpauseHeight;
	
	int pauseDialogX;
	int pauseDialogY;
	int pauseDialogWidth;
	int pauseDialogeHeight;
	
	int restartX;
	int restartY;
	int restartWidth;
	int restartHeight;
	
	int MMX;
	int MMY;
	int MMWidth;
	int MMHeight;
	
	int restartX1;
	int restartY1;
	int restartWidth1;
	int restartHeight1;
	
	int MMX1;
	int MMY1;
	int MMWidth1;
	int MMHeight1;
	
	int resumeX;
	int resumeY;
	int resumeWidth;
	int resumeHeight;
	
	
	int labelX;
	int labelY;
	int labelWidth;
	int labelHeight;
	
	int wonX;
	int wonY;
	int wonWidth;
	int wonHeight;
	//level finish variables

	
	int titleX;
	int titleY;
	int titleWidth;
	int titleHeight;
	
	int detailX;
	int detailY;
	int detailWidth;
	int detailHeight;
	
	 int earnedX;
	 int earnedY;
	 int earnedWidth;
	 int earnedHeight;
	
	int buttonX;
	int buttonY;
	int buttonWidth;
	int buttonHeight;
	//level complete dialog variables
	Texture texBG;
	Texture Next;
	Texture Back;
	Texture levelcompletebg;
	string messageString;
	public static AndroidJavaClass pluginClassP;
	public static AndroidJavaObject jObjectP;
	
	// Use this for initialization

	void Start ()
	{
		// Static fields survive Application.LoadLevel. Without these resets, a restart would open
		// with the previous run's pause, game-over and kill counts already set.
		gameOver=false;
		isHealthFall=false;
		isRocketLanucherDestroyed = false;
		isgameLevelTwo =false;
		isPause=false;		
		maxHealth=100;
		tankDestroyedCount=0;
		machineGunDestroyedCount=0;
		if(Tankselection.level==1)cannonRocket=50;
		else if(Tankselection.level==2)cannonRocket=40;
		oilTankerDestroyedCount=0;
		cannonGunDestroyedCount=0;
		xpPoint=0;
		gamelevel=0;
		xpEarn=0;
		EnemyBulletCollision.isPlayerDestroyed =false;
		Joystick.showlevelcompletemenu=false;
		CannonBulletCollision.helihitcount=0;
		// The textures must be loaded before the first OnGUI call draws them.
		LoadMyResources();
		
		// Screen.width is an int, so each division truncates. At 1280 wide this gives a 106-pixel
		// button at x = y = 26.
		btnpauseWidth=(int)Screen.width/12;
		btnpauseHeight=(int)btnpauseWidth;
		btnpauseX=(int)btnpauseWidth/4;
		btnpauseY=(int)btnpauseWidth/4;
		
		
		// At 1280x720: width 640, height (int)(720/3.2) = 225, x 320, y 225/4 = 56.
		pauseDialogWidth=(int)Screen.width/2;
		pauseDialogeHeight=(int)(Screen.height/3.2f);
		pauseDialogX=(int)Screen.width/2-pauseDialogWidth/2;
		pauseDialogY=(int)pauseDialogeHeight/4;
		
		// At 1280x720: restart is 320x56 at (426, 236), and the menu button sits one width plus a
		// tenth to its right, at x 778.
		restartWidth=(int)pauseDialogWidth/2;
		restartHeight=(int)pauseDialogeHeight/4;
		restartX=(int)pauseDialogX+restartWidth/3;
		restartY=(int)pauseDialogY+pauseDialogeHeight-pauseDialogeHeight/5;
		
		
		MMWidth=(int)restartWidth;
		MMHeight=(int)restartHeight;
		MMX=(int)restartX+restartWidth+restartWidth/10;
		MMY=(int)restartY;
		
		
		
		// These second button rectangles serve the completion and failure panels. At 1280x720 they
		// give retry at (346, 236) and Next/menu at 346 + 320 + 320 = 986, each 320x45.
		restartWidth1=(int)pauseDialogWidth/2;
		restartHeight1=(int)pauseDialogeHeight/5;
		restartX1=(int)pauseDialogX+restartWidth/12;
		restartY1=(int)pauseDialogY+pauseDialogeHeight-pauseDialogeHeight/5;
		
		MMWidth1=(int)restartWidth1;
		MMHeight1=(int)restartHeight1;	
		MMX1=(int)restartX1+restartWidth1+restartWidth1/1;
		MMY1=(int)restartY1;
		
		// At 1280x720, resume lands at x = 426 + 320 + 320 + 80 = 1146, to the right of the menu
		// button.
		resumeWidth=(int)restartWidth;
		resumeHeight=(int)restartHeight;
		resumeX=(int)restartX+restartWidth+MMWidth+restartWidth/4;
		resumeY=(int)restartY;
		
		labelWidth=(int)Screen.width/2;
		labelHeight=(int)(Screen.height/3.2f);
		labelX=(int)Screen.width/2-labelWidth/2;
		labelY=(int)pauseDialogY+pauseDialogeHeight+restartHeight/3;
		
		// At 1280x720: 752x360 centred at (264, 180). The title and detail rectangles below are
		// offsets within it.
		wonWidth=(int)(Screen.width/1.7f);
		wonHeight=(int)(Screen.height/2);
		wonX=(int)Screen.width/2-wonWidth/2;
		wonY=(int)Screen.height/2-wonHeight/2;
		
		
		titleWidth=(int)wonWidth;
		titleHeight=(int)wonHeight/6;
		titleX=(int)wonX;
		titleY=(int)wonY;
		
		// At 1280x720: detail rows are 300x36 starting at (294, 300), two title heights below the
		// top.
		detailWidth=(int)(wonWidth/2.5f);
		detailHeight=(int)wonHeight/10;
		detailX=(int)wonX+detailWidth/10;
		detailY=(int)titleY+titleHeight+titleHeight;
		
		earnedWidth=(int)wonWidth/2;
		earnedHeight=(int)wonHeight/2;
		earnedX=(int)wonX+titleWidth/2;
		earnedY=(int)wonY+wonHeight/2;
		
		buttonWidth= (int)(wonWidth/3.5f);
		buttonHeight=(int)wonHeight/8;
		buttonX=(int)wonX+buttonWidth/2;
		buttonY=(int)wonY+wonHeight+buttonHeight/2;
	}
	
	void OnGUI ()
	{
		// Comparing the completion flag with this local is the same as testing the flag itself.
		bool check = true;
		GUISkin skin = guiSkin;

		
		// The pause button and the Escape toggle work only during live play: not paused, player
		// alive and no summary shown.
		if((isPause==false) && (EnemyBulletCollision.isPlayerDestroyed==false) && (gameOver==false))
		{

         	// The button is 1.45 times as wide as it is tall and uses custom style 1. Its content
         	// is empty, so the style alone supplies the look.
         	if(GUI.Button(new Rect(btnpauseX, btnpauseY, btnpauseWidth*1.45f, btnpauseWidth), string.Empty, skin.customStyles[1]))
			{
				// Every press of pause initialises the ad binding again and requests an
				// interstitial before pausing.
				Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE");
				Chartboost.CBBinding.showInterstitial("Default");
				isPause=true;
	        }

		         if (Input.GetKeyDown(KeyCode.Escape))   isPause=!isPause;

			
		}
		// The !showlevelcompletemenu test makes the unlock of level 2 in PlayerPrefs happen on
		// only the first event that meets the kill counts.
		if(Tankselection.level==1 && machineGunDestroyedCount==2 && tankDestroyedCount==9 && !Joystick.showlevelcompletemenu)
		{
			Joystick.showlevelcompletemenu=true;
			PlayerPrefs.SetInt("gamelevelpref",2);
			PlayerPrefs.Save();
		}
		if(Joystick.showlevelcompletemenu == check &&  Tankselection.level ==1) {
			// Setting timeScale to 0 freezes time-based gameplay. Both buttons set it back to 1
			// before loading, because timeScale is global and would otherwise carry into the next
			// scene.
			Time.timeScale=0;
			print("level1compelete!!!!!!!!!!!!!!!!!");
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), texBG);
			GUI.DrawTexture(new Rect ((Screen.width - Screen.width * 0.6f) / 2, (Screen.height - Screen.height * 0.6f) / 2, Screen.width * 0.6f,  Screen.height * 0.6f), levelcompletebg);


			// Each texture is drawn first and then covered by a button with empty content at the
			// same rectangle, so the image serves as the button's face.
			GUI.DrawTexture(new Rect ( restartX1,  restartY1, restartWidth1, restartHeight1), restartBG);
			GUI.DrawTexture(new Rect ( MMX1,  MMY1,MMWidth1,  MMHeight1), Next);
			
			if(GUI.Button(new Rect( restartX1,  restartY1, restartWidth1, restartHeight1), string.Empty, skin.customStyles[0]))
			{
				Time.timeScale=1;
				isPause=false;
				GunScript.isDroneActive = false;
				StartCoroutine(Load());
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(GUI.Button(new Rect(MMX1, MMY1, MMWidth1, MMHeight1), string.Empty, skin.customStyles[0]))
			{
				Time.timeScale=1;
				isPause=false;
				StartCoroutine(Load());
				// Set before loading scene index 3, so that Start, which reads it, picks 40
				// rockets.
				Tankselection.level = 2;
				Application.LoadLevel(3);
			}
			
		}
		
		// The pause menu is drawn after the completion panel, so if both flags are set it appears
		// on top.
		if(isPause==true)
		{
			
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), texBG);
			GUI.DrawTexture(new Rect ((Screen.width - Screen.width * 0.6f) / 2, (Screen.height - Screen.height * 0.6f) / 2, Screen.width * 0.6f,  Screen.height * 0.6f), blackFillTexture);
			GUI.DrawTexture(new Rect ( resumeX,  resumeY,  resumeWidth,  resumeHeight), resumeBG);
			GUI.DrawTexture(new Rect ( restartX,  restartY,  restartWidth,  restartHeight), restartBG);
			GUI.DrawTexture(new Rect ( MMX,  MMY,  MMWidth,  MMHeight), menuBG);
			
			if(GUI.Button(new Rect( resumeX,  resumeY,  resumeWidth,  resumeHeight), string.Empty, skin.customStyles[0]))isPause=false;
			
			if(GUI.Button(new Rect( restartX,  restartY,  restartWidth,  restartHeight), string.Empty, skin.customStyles[0]))
			{
				Time.timeScale=1;
				isPause=false;
				GunScript.isDroneActive = false;
				StartCoroutine(Load());
				// Restarting from pause also resets the stored XP and unlocked level to 0, unlike
				// the retry buttons on the other panels.
				PlayerPrefs.SetInt("XPPoint",0);
				PlayerPrefs.SetInt("gamelevelpref",0);
				PlayerPrefs.Save();
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(GUI.Button(new Rect(MMX, MMY, MMWidth, MMHeight), string.Empty, skin.customStyles[0]))
			{
				Time.timeScale=1;
				isPause=false;
				StartCoroutine(Load());
				// The menu button here loads build index 1, while the summary's menu button loads
				// index 0.
				Application.LoadLevel(1);
			}
		}
		
		// This is checked independently of the completion panel and needs build index 1 to be
		// active. Setting gameOver hides the pause button from the next event on.
		if(machineGunDestroyedCount==2 && tankDestroyedCount ==9 && Application.loadedLevel ==1)
		{
			gameOver=true;
			isPause=false;
			if(isGameOver)GetPreferencesData();

			// Spans 20% to 80% of the width and 20% to 75% of the height. At 1280 wide, that is x
			// 256 to 1024.
			GUI.DrawTexture(new Rect (Screen.width *0.2f, Screen.height * 0.2f, Screen.width *0.6f, Screen.height * 0.55f), popupTex);
			
			GUI.Label(new Rect(titleX, titleY, titleWidth, titleHeight), "Game Status", skin.customStyles[3]);

			GUI.Label(new Rect(titleX, titleY+titleHeight/1.2f , titleWidth, titleHeight), "Mission Completed ", skin.customStyles[4]);
			
			GUI.Label(new Rect(detailX,  detailY ,  detailWidth,  detailHeight), "Enemy Tanks", skin.customStyles[5]);

			// The values sit one detail width to the right of their labels. Rows step by
			// detailHeight, so at 1280x720 they fall at y 300, 336, 372, 408 and 444.
			GUI.Label(new Rect(detailX + detailWidth,  detailY ,detailWidth  , detailHeight), tankDestroyedCount.ToString(), skin.customStyles[6]);
			GUI.Label(new Rect(detailX,  detailY + detailHeight,  detailWidth,  detailHeight), "Machine Guns", skin.customStyles[5]);
			GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight , detailWidth, detailHeight), machineGunDestroyedCount.ToString(), skin.customStyles[6]);
			GUI.Label(new Rect(detailX,  detailY + detailHeight*2,  detailWidth,  detailHeight), "RocketLanucher", skin.customStyles[5]);
			
			if(isRocketLanucherDestroyed)GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight*2 , detailWidth, detailHeight), "1", skin.customStyles[6]);
			else
				GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight*2 , detailWidth, detailHeight),"0", skin.customStyles[6]);
			
			GUI.Label(new Rect(detailX,  detailY + detailHeight*3 , detailWidth,  detailHeight), "Cannon Guns", skin.customStyles[5]);
			GUI.Label(new Rect(detailX + detailWidth,detailY + detailHeight*3 , detailWidth, detailHeight), cannonGunDestroyedCount.ToString(), skin.customStyles[6]);
			GUI.Label(new Rect(detailX, detailY + detailHeight*4,  detailWidth,  detailHeight), "Oil Container", skin.customStyles[5]);
			GUI.Label(new Rect(detailX + detailWidth,  detailY + detailHeight*4, detailWidth, detailHeight), oilTankerDestroyedCount.ToString(), skin.customStyles[6]);
			GUI.Label(new Rect(earnedX-earnedWidth/8, earnedY-earnedHeight/2.5f,  earnedWidth,  earnedHeight), "XP Earned:", skin.customStyles[3]);
			// Placed 2.6 rows down, between two rows. It shows xpEarn, which GetPreferencesData
			// sets to the new stored total.
			GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight*2.6f , detailWidth /1.2f, detailHeight), xpEarn.ToString(), skin.customStyles[7]);
			
			// meneTex loads the same "menu" resource as menuBG. This button loads build index 0.
			if(GUI.Button(new Rect(Screen.width*0.28f, Screen.height*0.75f, Screen.width*0.2f,  Screen.height* 0.2f), meneTex, skin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}

			
			
		}else if(tankDestroyedCount == 40)
		{
			print("Level Complete");
			isPause=false;
			
			if(GUI.Button(new Rect( restartX1,  restartY1, restartWidth1, restartHeight1), string.Empty, skin.customStyles[0]))
			{
				isPause=false;
				GunScript.isDroneActive = false;
				StartCoroutine(Load());
				Application.LoadLevel(Application.loadedLevel);	

			}
			
			if(GUI.Button(new Rect(MMX1, MMY1, MMWidth1, MMHeight1), string.Empty, skin.customStyles[0]))
			{
				isPause=false;

				StartCoroutine(Load());
				Application.LoadLevel(0);	

			}
		
		}else if((EnemyBulletCollision.isPlayerDestroyed==true))
		{
			
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), texBG);
			print("Player destroyed");
			
			// The flag makes the ad SDK start and the interstitial show once, even though this
			// branch runs on every GUI event after death.
			if(isDeathAds)
			{
				HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
				HZInterstitialAd.show("");
			isDeathAds =false;
			}
			isPause=false;
			GUI.DrawTexture(new Rect ((Screen.width - Screen.width * 0.6f) / 2, (Screen.height - Screen.height * 0.6f) / 2, Screen.width * 0.6f,  Screen.height * 0.6f), gameoverBG);
			

			GUI.DrawTexture(new Rect ( restartX1,  restartY1, restartWidth1, restartHeight1), restartBG);
			GUI.DrawTexture(new Rect ( MMX1,  MMY1,MMWidth1,  MMHeight1), menuBG);
			
			if(GUI.Button(new Rect( restartX1,  restartY1, restartWidth1, restartHeight1), string.Empty, skin.customStyles[0]))
			{
				isPause=false;
				GunScript.isDroneActive = false;
				StartCoroutine(Load());
				Application.LoadLevel(Application.loadedLevel);	
			}
			
			if(GUI.Button(new Rect(MMX1, MMY1, MMWidth1, MMHeight1), string.Empty, skin.customStyles[0]))
			{
				isPause=false;

				StartCoroutine(Load());
				Application.LoadLevel(1);	
			}
		}
		
	}
	// Load all the resources requred for this script
	public  void LoadMyResources(){
		
		// The names are paths relative to a Resources folder, without file extensions.
		pauseBtn = (Texture)Resources.Load("pause", typeof(Texture));
		resumeBG = (Texture)Resources.Load("resume", typeof(Texture));
		gameoverBG = (Texture)Resources.Load("Mission Failed",typeof(Texture));
		restartBG = (Texture)Resources.Load ("retry",typeof(Texture));
		menuBG = (Texture)Resources.Load ("menu",typeof(Texture));
		pauseInfBG = (Texture)Resources.Load("pauseInfoBG 1", typeof(Texture));
		blackFillTexture =  (Texture)Resources.Load("game paused", typeof(Texture));
		meneTex = (Texture)Resources.Load("menu", typeof(Texture));
		nextLevelTex = (Texture)Resources.Load("next level-1", typeof(Texture));
		restartTex = (Texture)Resources.Load("Restart 2", typeof(Texture));
		popupTex =  (Texture)Resources.Load("popup", typeof(Texture));
		texBG  =  (Texture)Resources.Load("texBG", typeof(Texture));
		Next =  (Texture)Resources.Load("next 1", typeof(Texture));
		Back =  (Texture)Resources.Load("back_e", typeof(Texture));
		levelcompletebg =  (Texture)Resources.Load("Mission Complete", typeof(Texture));
	}
	
	//Adds the XP of this mission to the stored XP total and shows the new total
	public void GetPreferencesData()
	{
		// GetInt returns 0 when the key is absent, so a first run simply stores this mission's
		// xpPoint.
		int xpSave = PlayerPrefs.GetInt("XPPoint");
		
		int sum=xpSave+xpPoint;
		
		PlayerPrefs.SetInt("XPPoint",sum);
		
		// Reading the total back after SetInt gives the same sum. For example, stored 120 plus
		// xpPoint 30 gives xpEarn 150, the running total rather than the mission's share.
		sum = PlayerPrefs.GetInt("XPPoint");
		isGameOver=false;
		xpEarn = sum;
		PlayerPrefs.Save();
	}

	public IEnumerator Load()
	{
		// Shows the handheld large activity indicator. The zero-second wait resumes on the next
		// frame, after which the coroutine ends.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (0f);
	}
	
	
	
}
