/*
 * Draws the main menu with immediate-mode GUI: a title, a play button that loads scene 1, a sound
 * toggle, a store-link button, and a quit dialog that Escape shows or hides. Start requests a
 * display ad only on the first menu load in the process, because the static isMenuAds flag is
 * cleared afterwards. Update turns the audio component on or off from the "MusicOn" preference.
 * The static GameSound flag, flipped by the toggle, decides whether the play button's click sound
 * plays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

public class Menu : MonoBehaviour {

 Texture2D mainMenuBtnBG;
 Texture missionBtn,helpBtn,helpText,startBtn,instructionBG,backText;
 public Texture musicOnText, musicOffText;
 public static AndroidJavaClass pluginClass;
 public static AndroidJavaObject jObject;
 
 public static bool GameSound = true;
 public static bool isSoundOff;
 static bool isMenuAds = true;
 public bool isDeathAds = true;
 Texture texShare;
 Texture texApp;
 public Texture texSoundOn;
 public Texture texSoundOff;

 Texture texTitle;
 Texture texBG;
 Texture texQuit;
 Texture texTryMe;
	Texture logo;
 public Texture texMenu;
 public Texture gridbg;
 public AudioClip buttonClick;
 bool isQuit = false;
 /// <summary>
 /// Captured once when the component is created, so the whole layout uses the screen size at that
 /// moment.
 /// </summary>
 float SW = Screen.width, SH = Screen.height;
	public GUISkin mySkin;
	public Texture title;
	
	/// <summary>
	/// A square 25.6% of screen height in the bottom-left corner; at 1000 pixels high that is
	/// 256x256 at y 744.
	/// </summary>
	Rect rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
	bool istexTryMe = true;
	public GameObject MenuAudio;

	// Use this for initialization
	void Start () {

		 if(isMenuAds)
		{
			loadDisplayAd();	
			isMenuAds = false;
		}
		
		// Writes "SoundOn" as "True" on every menu start and saves it to disk straight away.
		PlayerPrefs.SetString("SoundOn", "True");
		PlayerPrefs.Save();
	}
	
 // Update is called once per frame
 void Update () {
 
		if (Input.GetKeyDown(KeyCode.Escape))
			isQuit=!isQuit;
	
		// Only the exact strings "True" and "False" change the audio component. Any other stored
		// value, or none, leaves it as it is.
		if(PlayerPrefs.GetString("MusicOn") == "True")
		audio.enabled = true;
		if(PlayerPrefs.GetString("MusicOn") == "False")
		audio.enabled = false;
 }
	
 void OnGUI () {
  bool temp;
  temp=true;
  
  
  
  
GUI.skin = mySkin;
  

  
  // Positions are screen fractions; at 1280x720 the title sits at x 512, y 61.2, size 768x216.
  GUI.DrawTexture(new Rect(SW * 0.4f,SH * 0.085f ,SW * 0.6f,SH * 0.30f),title);
  GUI.DrawTexture(new Rect(0 ,0 ,SW * 0.35f,SH),gridbg);
  
  if(!isQuit ) {
  
  // Button sizes come from SH, so they keep their shape across aspect ratios. The customStyles
  // index picks each button's look. The level load is requested right after the indicator
  // coroutine starts.
  if(GUI.Button(new Rect(0, SH * 0.34f ,SH * 0.40f,SH * 0.20f), string.Empty,mySkin.customStyles[2])) {
     StartCoroutine(Load());
   	  Application.LoadLevel(1);
	if(GameSound == temp)
	  audio.PlayOneShot(buttonClick, 3);  }
  

  
  
  
  // Style 0 shows the sound-off state and style 3 the sound-on state. Switching off plays the
  // click before GameSound is cleared.
  if(!GameSound) {
	  	if(GUI.Button(new Rect(0, 0,Screen.height * 0.33f, Screen.height * 0.22f), string.Empty,mySkin.customStyles[0])) {
	  		GameSound = true;}
  }
		else {if(GUI.Button(new Rect(0, 0, Screen.height * 0.33f, Screen.height * 0.22f), string.Empty,mySkin.customStyles[3])) {
				audio.PlayOneShot(buttonClick, 3);
	  		GameSound = false;}}
  if(GUI.Button(new Rect(0, Screen.height*0.60f   ,SH*0.40f,SH*0.20f), string.Empty,mySkin.customStyles[7]))
  		{
 	 	Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");}
  
  
 }
  else  {
  // The dialog covers the whole screen. One button quits the application and the other returns to
  // the menu.
  GUI.DrawTexture(new Rect(0 ,0 ,SW,SH),texBG);
  GUI.DrawTexture(new Rect(SW * 0.23f ,SH * 0.2f,SW * 0.55f,SH * 0.55f),texQuit);
  
  if(GUI.Button(new Rect(SW * 0.32f, SH*0.3f+SH*0.14f, SH*0.22f, SH*0.12f), string.Empty,mySkin.customStyles[5]))
   Application.Quit();
  
  if(GUI.Button(new Rect(SW * 0.55f, SH*0.3f+SH*0.14f, SH*0.22f, SH*0.12f), string.Empty,mySkin.customStyles[6]))
   		isQuit = false;
  
  }
 }
	
	/// <summary>
	/// A failed ad module triggers a fresh request through the same init, cache and load sequence.
	/// </summary>
	void onModuleFailedEvent()
	{
		loadDisplayAd();
	}
	
	 /// <summary>
	 /// Runs three steps in order: initialise with a section id and the display type, cache the ad,
	 /// then load it.
	 /// </summary>
	 public void loadDisplayAd()
		{
			AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
			AdController.loadAdToCache();
			AdController.loadAd();
		}
	
	/// <summary>
	/// Loads each texture by name from Resources; in these files only Main calls it.
	/// </summary>
	void LoadMyResources()
	{
		title = (Texture2D)Resources.Load("tittle name",typeof(Texture2D));
		mainMenuBtnBG = (Texture2D)Resources.Load("buttonsBg",typeof(Texture2D));
		missionBtn = (Texture)Resources.Load("Play_Btn", typeof(Texture));
		helpBtn = (Texture)Resources.Load("helpBtn", typeof(Texture));
		helpText=(Texture)Resources.Load("HelpScreen",typeof(Texture));
		instructionBG = (Texture)Resources.Load("instructionBG", typeof(Texture));
		musicOnText = (Texture)Resources.Load("Music_On_Btn", typeof(Texture));
		musicOffText = (Texture)Resources.Load("Music_Off_Btn", typeof(Texture));
		texShare = (Texture)Resources.Load("Share_Btn", typeof(Texture));
		texApp = (Texture)Resources.Load("more_apps_btn", typeof(Texture));		
		texTitle = (Texture)Resources.Load("texTitle", typeof(Texture));
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
		texQuit = (Texture)Resources.Load("game quit", typeof(Texture));
		texTryMe = (Texture)Resources.Load("texTryMe", typeof(Texture));
		logo = (Texture)Resources.Load("title", typeof(Texture));
		gridbg = (Texture)Resources.Load("grid2", typeof(Texture));
	}
	
	/// <summary>
	/// Hides the activity indicator's style, starts it, then yields once before finishing.
	/// </summary>
	IEnumerator Load()
	{
  Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
  Handheld.StartActivityIndicator();
  yield return new WaitForSeconds(0); //artificial wait
	}

	
	void Main()
	{
		LoadMyResources();
	}
}
