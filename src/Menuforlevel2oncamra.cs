/*
 * Runs a title screen that draws a logo with play, more-apps and sound-toggle buttons, and
 * switches to a quit-confirmation panel when Escape toggles isQuit. Sound and music settings live
 * in PlayerPrefs as the strings "True" and "False". Update enables or disables the audio component
 * from MusicOn each frame, and OnGUI reads SoundOn to decide whether clicks play and which toggle
 * texture to draw. Main writes both keys back as "True" unless they already hold "False", then
 * loads textures that OnGUI draws, such as the logo and the quit panel.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menuforlevel2oncamra : MonoBehaviour
{
	private Texture2D mainMenuBtnBG;

	private Texture missionBtn;

	private Texture helpBtn;

	private Texture helpText;

	private Texture startBtn;

	private Texture instructionBG;

	private Texture backText;

	public Texture musicOnText;

	[NonSerialized]
	public static bool isSoundOff;

	public Texture musicOffText;

	private Texture texShare;

	private Texture texApp;

	public Texture texSoundOn;

	public Texture texSoundOff;

	private Texture texTitle;

	private Texture texBG;

	private Texture texQuit;

	private Texture texTryMe;

	private Texture logo;

	public Texture texMenu;

	public AudioClip buttonClick;

	private bool isQuit;

	public GUISkin mySkin;

	private float SW;

	private float SH;

	private Rect rectTryMe;

	private bool istexTryMe;

	public GameObject MenuAudio;

	[NonSerialized]
	public static AndroidJavaClass pluginClass;

	[NonSerialized]
	public static AndroidJavaObject jObject;

	[NonSerialized]
	private static bool isMenuAds = true;

	public Menuforlevel2oncamra()
	{
		// Screen size is captured once at construction, and most layout uses these cached values,
		// while some rects read Screen.height directly.
		SW = Screen.width;
		SH = Screen.height;
		rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
		istexTryMe = true;
	}

	public virtual void Start()
	{
		if (isMenuAds)
			isMenuAds = false;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
		// A missing or different value leaves the audio component as it was, because only the
		// exact strings are checked.
		if (PlayerPrefs.GetString("MusicOn") == "True")
			audio.enabled = true;
		if (PlayerPrefs.GetString("MusicOn") == "False")
			audio.enabled = false;
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect((SW - SW * 0.67f) / 2, SH * 0.07f, SW * 0.67f, SH * 0.3f), logo);
		if (!isQuit)
		{
			// Play button: starts the activity indicator coroutine, then requests level 1, and
			// plays the click sound after the load request.
			if (GUI.Button(new Rect((SW / 4 - Screen.height * 0.35f) / 2, Screen.height * 0.55f, Screen.height * 0.35f, Screen.height * 0.35f), string.Empty, mySkin.customStyles[2]))
			{
				StartCoroutine(Load());
				Application.LoadLevel(1);
				if (PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick, 3);
			}
			// More-apps button opens a store page in the browser and plays a quieter click.
			if (GUI.Button(new Rect((SW / 4 - Screen.height * 0.2f) / 2 + SW / 1.27f, (SH / 2 - Screen.height * 0.04f) / 2, Screen.height * 0.2f, Screen.height * 0.2f), string.Empty, mySkin.customStyles[1]))
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
				if (PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick, 2);
			}
			// The toggle drawn depends on SoundOn; turning sound on plays the click first, and
			// turning it off plays nothing.
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				if (GUI.Button(new Rect((SW / 4 - Screen.height * 0.2f) / 2 + SW / 1.27f, (SH / 2 - Screen.height * 0.22f) / 2 + SH / 2.5f, Screen.height * 0.2f, Screen.height * 0.22f), texSoundOn, mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save();
				}
			}
			else if (GUI.Button(new Rect((SW / 4 - Screen.height * 0.2f) / 2 + SW / 1.27f, (SH / 2 - Screen.height * 0.22f) / 2 + SH / 2.5f, Screen.height * 0.2f, Screen.height * 0.22f), texSoundOff, mySkin.customStyles[0]))
			{
				audio.PlayOneShot(buttonClick, 3);
				PlayerPrefs.SetString("SoundOn", "True");
				PlayerPrefs.Save();
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
			GUI.DrawTexture(new Rect((SW - SW * 0.5f) / 2, SH * 0.3f, SW * 0.55f, SH * 0.55f), texQuit);
			// Quit confirmation: the first button exits the application, and the second returns to
			// the menu by clearing isQuit.
			if (GUI.Button(new Rect((SW / 2 - SH * 0.1f) / 1.2f, SH * 0.41f + SH * 0.16f, SH * 0.12f, SH * 0.08f), string.Empty, mySkin.customStyles[5]))
				Application.Quit();
			if (GUI.Button(new Rect((SW / 2 - SH * 0.1f) / 1.2f + SW / 4.2f, SH * 0.41f + SH * 0.16f, SH * 0.12f, SH * 0.08f), string.Empty, mySkin.customStyles[6]))
				isQuit = false;
		}
	}

	public virtual void LoadMyResources()
	{
		mainMenuBtnBG = (Texture2D)Resources.Load("buttonsBg", typeof(Texture2D));
		missionBtn = (Texture)Resources.Load("Play_Btn", typeof(Texture));
		helpBtn = (Texture)Resources.Load("helpBtn", typeof(Texture));
		helpText = (Texture)Resources.Load("HelpScreen", typeof(Texture));
		instructionBG = (Texture)Resources.Load("instructionBG", typeof(Texture));
		musicOnText = (Texture)Resources.Load("Music_On_Btn", typeof(Texture));
		musicOffText = (Texture)Resources.Load("Music_Off_Btn", typeof(Texture));
		texShare = (Texture)Resources.Load("Share_Btn", typeof(Texture));
		texApp = (Texture)Resources.Load("more_apps_btn", typeof(Texture));
		texTitle = (Texture)Resources.Load("texTitle", typeof(Texture));
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
		texQuit = (Texture)Resources.Load("quit", typeof(Texture));
		texTryMe = (Texture)Resources.Load("texTryMe", typeof(Texture));
		logo = (Texture)Resources.Load("title", typeof(Texture));
	}

	public virtual IEnumerator Load()
	{
		// Shows the large handheld activity indicator, then yields for a zero-second wait.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}

	public virtual void Main()
	{
		// Any value other than exactly "False", including a missing key, is normalized to "True".
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
		LoadMyResources();
	}
}
