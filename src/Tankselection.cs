/*
 * Runs an immediate-mode GUI tank selection screen. Start finds four scene objects by tag and
 * loads textures from Resources, and OnGUI then draws everything each GUI event. The tank buttons
 * set the static SelectedTankIndex and show one tagged object while hiding the others. The play
 * button loads a scene chosen by that index and a saved PlayerPrefs value. Escape, flipped in
 * Update, and the back button both load scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Tankselection : MonoBehaviour {


	/// <summary>
	/// Skin whose customStyles 0 to 5 give the six buttons their looks, so it must hold at least
	/// six custom styles.
	/// </summary>
	public GUISkin tantselectionskin;
    /// <summary>
    /// Replaced in Start by the object tagged OilDrum; activate1 to activate3 take the objects
    /// tagged Tank2, Tank3 and Tank4.
    /// </summary>
    public GameObject activate;
	public GameObject activate1;
	public GameObject activate2;
	public GameObject activate3;
	

	
	/// <summary>
	/// Screen size read once at construction, so every Rect below scales from these values; at
	/// 1920x1080, bgx is 230.4, bgy 135, bgw 1536 and bgh 777.6.
	/// </summary>
	float SW;
	float SH;
	float bgx; //x and y coords of where to put the graphic
	float bgy;
	Texture bg; // the grapgic

	float bgw; //width and height of graphic as drawn on screen
	float bgh;

	public Texture tank1fatures;
	Texture tank2fatures;
	Texture tank3fatures;
	Texture tank4fatures;	

	Texture level1;
	Texture level2;
	Texture level3;
	Texture level4;

	Texture texBG1;

	Texture tank1;
	Texture tank2;
	Texture tank3;
	Texture tank4;

	Texture tank1n;
	Texture tank2n;
	Texture tank3n;
	Texture tank4n;

	Texture locked1;
	Texture locked2;
	Texture locked3;
	Texture locked4;
	
	Texture lockon;

	public Tankselection()
	{
		SW = Screen.width;
		SH = Screen.height;
		bgx = SW * 0.12f; //x and y coords of where to put the graphic
		bgy = SH / 8;
		bgw = SW * 0.8f; //width and height of graphic as drawn on screen
		bgh = SH * 0.72f;
	}
	[System.NonSerialized]
	public static int SelectedTankIndex = 1;
	bool islevelscreenon = false;
	
	[System.NonSerialized]
	public static int level;
	bool  isQuit;
	public AudioClip buttonClick;

	
	// Use this for initialization	
	void Start () {
		// Each tag needs a matching object in the scene, because OnGUI calls SetActiveRecursively
		// on all four references.
		activate = GameObject.FindGameObjectWithTag("OilDrum");
		activate1 = GameObject.FindGameObjectWithTag("Tank2");
		activate2 = GameObject.FindGameObjectWithTag("Tank3");
		activate3 = GameObject.FindGameObjectWithTag("Tank4");
		LoadMyResources() ;
	}

	// Update is called once per frame
	void Update () {
		// Each press flips the flag, and OnGUI loads scene 0 whenever it is true.
		if(Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
	}
	void OnGUI () {
		if(isQuit==true)
		{
			Application.LoadLevel(0);
		}
		// Draw order sets layering, so this info panel sits under the left background drawn next,
		// and the selected branch further down draws it again on top.
		GUI.DrawTexture (new Rect (SW * 0.26f, SH * 0.48f, SW * 0.4f,  SH*0.5f),tank1fatures);
		GUI.DrawTexture (new Rect (0f, 0f, SW * 0.3f, Screen.height), texBG1);
		
		// Button column: at a height of 1080 each button is 108 px from the left, 216 wide and 162
		// high, with tops at 140.4, 348.4, 568.4 and 771.4.
		if (GUI.Button (new Rect (SH * 0.1f, SH * 0.13f, SH * 0.2f, SH * 0.15f), "",tantselectionskin.customStyles[0]))
		{
			activate.SetActiveRecursively(true);
			activate1.SetActiveRecursively(false);
			activate2.SetActiveRecursively(false);
			activate3.SetActiveRecursively(false);
			SelectedTankIndex = 1;
		}

		// Button 2 shows the Tank4-tagged object, button 3 the Tank2 one and button 4 the Tank3
		// one, as written below.
		if (GUI.Button (new Rect (SH * 0.1f, SH / 3.1f, SH * 0.2f, SH * 0.15f), "",tantselectionskin.customStyles[1]))
		{	
			SelectedTankIndex = 2;
			activate.SetActiveRecursively(false);
			activate1.SetActiveRecursively(false);
			activate2.SetActiveRecursively(false);
			activate3.SetActiveRecursively(true);			
		}

		if (GUI.Button (new Rect (SH * 0.1f, SH / 1.9f, SH * 0.2f, SH*0.15f), "",tantselectionskin.customStyles[2]))
		{
			SelectedTankIndex = 3;	
			activate.SetActiveRecursively(false);
			activate1.SetActiveRecursively(true);
			activate2.SetActiveRecursively(false);
			activate3.SetActiveRecursively(false);
		}

		if (GUI.Button (new Rect (SH * 0.1f, SH / 1.4f, SH * 0.2f, SH * 0.15f), "",tantselectionskin.customStyles[3]))
		{
			SelectedTankIndex = 4;
			activate.SetActiveRecursively(false);
			activate1.SetActiveRecursively(false);
			activate2.SetActiveRecursively(true);
			activate3.SetActiveRecursively(false);
		}
		// Back button, drawn top right, which returns to scene 0.
		if (GUI.Button (new Rect (SW / 1.2f, SH / 50, SH * 0.25f, SH * 0.2f), "",tantselectionskin.customStyles[4]))
		{
			if(Menu.GameSound==true)
				audio.PlayOneShot (buttonClick, 3);
			Application.LoadLevel (0);
		} 
		
		// Play button: index 1 loads scene 2; index 2 loads scene 3 only when unlocked; indices 3
		// and 4 have no branch, so clicking does nothing for them.
		if (GUI.Button (new Rect (SW / 1.5f, SH/ 1.3f, SH * 0.4f, SH * 0.2f), "",tantselectionskin.customStyles[5]))
		{
			if(SelectedTankIndex == 1)
			{
				if(Menu.GameSound==true)
					audio.PlayOneShot (buttonClick, 3);
				Application.LoadLevel(2);
				
				level = 1;
			}
			if(SelectedTankIndex == 2)
			{
				if(Menu.GameSound==true)
					audio.PlayOneShot (buttonClick, 3);
				// With no saved key, GetInt returns level, so when level is 0 the result is 0, not
				// 2, and tank 2 stays locked.
				if(PlayerPrefs.GetInt("gamelevelpref",level)==2)
				{
					// Starts the coroutine by its name, so the string must match the Load method.
					StartCoroutine("Load");
					Application.LoadLevel(3);
					
					level = 2;
				}
	
			}		
		}


		// Default look with tank 1 highlighted and the other slots plain. The selected branch
		// below paints over this.
		GUI.DrawTexture (new Rect (SH * 0.1f, SH * 0.13f, SH * 0.2f, SH * 0.15f), tank1);
		
		GUI.DrawTexture (new Rect (SH *0.1f, SH /3.1f, SH * 0.2f, SH * 0.15f), tank2n);
		
		// Lock icon on slot 2 unless the saved value is 2. Slots 3 and 4 always get a lock.
		if(PlayerPrefs.GetInt("gamelevelpref",level)!=2)
		{
			print ("i m here");
			GUI.DrawTexture (new Rect (SH * 0.15f, SH /3.1f, SH * 0.08f, SH * 0.11f), lockon);
		}
		
		GUI.DrawTexture (new Rect (SH *0.1f, SH /1.9f, SH * 0.2f, SH * 0.15f), tank3n);
		
		GUI.DrawTexture (new Rect (SH * 0.15f, SH /1.91f, SH * 0.08f, SH * 0.11f), lockon);
			
		GUI.DrawTexture (new Rect (SH *0.1f, SH /1.4f, SH * 0.2f, SH * 0.15f), tank4n);
		
		GUI.DrawTexture (new Rect (SH * 0.15f, SH /1.41f, SH * 0.08f, SH * 0.11f), lockon);
				
		// Drawn last, so these images cover the defaults: the chosen slot turns highlighted and
		// its info panel shows.
		if(SelectedTankIndex==1)
		{
			GUI.DrawTexture (new Rect (SW * 0.26f, SH * 0.48f, SW * 0.4f,  SH*0.5f),tank1fatures);
			GUI.DrawTexture (new Rect (SH * 0.1f, SH * 0.13f, SH * 0.2f, SH * 0.15f), tank1);
		}
		else if(SelectedTankIndex==2)
		{
			GUI.DrawTexture (new Rect (SW * 0.26f, SH * 0.48f, SW * 0.4f,  SH*0.5f),tank2fatures);
			GUI.DrawTexture (new Rect (SH *0.1f, SH /3.1f, SH * 0.2f, SH * 0.15f), tank2);
			// Covers the default tank 1 highlight with its plain image when another tank is
			// chosen.
			GUI.DrawTexture (new Rect (SH * 0.1f, SH * 0.13f, SH * 0.2f, SH * 0.15f), tank1n);

			if(PlayerPrefs.GetInt("gamelevelpref",level)!=2)
				GUI.DrawTexture (new Rect (SH * 0.15f, SH /3.11f, SH * 0.08f, SH * 0.11f), lockon);			
		}

		else if(SelectedTankIndex==3)
		{
			GUI.DrawTexture (new Rect (SW * 0.26f, SH * 0.48f, SW * 0.4f,  SH*0.5f),tank3fatures);
			GUI.DrawTexture (new Rect (SH *0.1f, SH /1.9f, SH * 0.2f, SH * 0.15f), tank3);
			GUI.DrawTexture (new Rect (SH * 0.1f, SH * 0.13f, SH * 0.2f, SH * 0.15f), tank1n);
			GUI.DrawTexture (new Rect (SH * 0.15f, SH /1.91f, SH * 0.08f, SH * 0.11f), lockon);
		}
		
		else if(SelectedTankIndex==4)
		{
			GUI.DrawTexture (new Rect (SW * 0.26f, SH * 0.48f, SW * 0.4f,  SH*0.5f),tank4fatures);
			GUI.DrawTexture (new Rect (SH *0.1f, SH /1.4f, SH * 0.2f, SH * 0.15f), tank4);
			GUI.DrawTexture (new Rect (SH * 0.1f, SH * 0.13f, SH * 0.2f, SH * 0.15f), tank1n);
			GUI.DrawTexture (new Rect (SH * 0.15f, SH /1.41f, SH * 0.08f, SH * 0.11f), lockon);
		}
		
	
		
	}

	public virtual void LoadMyResources()
	{
		// Each name must exist under a Resources folder. The textures are loaded once, from Start.
		texBG1 = ((Texture)(Resources.Load("tankselectionbg",typeof(Texture))));
		tank1fatures = ((Texture)(Resources.Load("tank 1 info",typeof(Texture))));
		tank2fatures = ((Texture)(Resources.Load("tank 2 info",typeof(Texture))));
		tank3fatures = ((Texture)(Resources.Load("tank 3 info",typeof(Texture))));
		tank4fatures = ((Texture)(Resources.Load("tank 4 info",typeof(Texture))));
		
		bg =  ((Texture)(Resources.Load("levels",typeof(Texture)))); 
		level1 = ((Texture)(Resources.Load("level_1",typeof(Texture))));
		level2 = ((Texture)(Resources.Load("level_lock",typeof(Texture))));
		tank1n = ((Texture)(Resources.Load("tank1n",typeof(Texture))));
		tank2n = ((Texture)(Resources.Load("tank2n",typeof(Texture))));
		tank3n = ((Texture)(Resources.Load("tank3n",typeof(Texture))));
		tank4n = ((Texture)(Resources.Load("tank4n",typeof(Texture))));
		tank1 = ((Texture)(Resources.Load("tank1",typeof(Texture))));
		tank2 = ((Texture)(Resources.Load("tank2",typeof(Texture))));
		tank3 = ((Texture)(Resources.Load("tank3",typeof(Texture))));
		tank4 = ((Texture)(Resources.Load("tank4",typeof(Texture))));
		lockon = ((Texture)(Resources.Load("lock",typeof(Texture))));
	}
	public virtual IEnumerator  Load ()
	{
		// Shows the large handheld activity indicator while the scene load goes on.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		// A zero-second wait, so the coroutine ends on a later frame.
		yield return new WaitForSeconds (0);
	}
	
	
	public virtual void Main (){}
}
