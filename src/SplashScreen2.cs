/*
 * Shows a full-screen splash image, starts the activity indicator, and loads scene 1 five seconds
 * after drawing begins.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

public class SplashScreen2 : MonoBehaviour {

 public Texture splashTexture;

 // Use this for initialization
 void Start () {
	StartCoroutine(Load());
 }
 
 void OnGUI () {

		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),splashTexture); 
		// Invoke is scheduled again on every OnGUI call; the first one to fire loads the scene.
		Invoke("LoadMenueScene",5);
 }
	
	void LoadMenueScene()
	{
 		Application.LoadLevel(1);
	}

	IEnumerator Load()
	{
  Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
  Handheld.StartActivityIndicator();
  yield return new WaitForSeconds(0); //artificial wait
	}

	
	void Main()
	{	
	}
}
