/*
 * Each frame, this object's AudioSource is stopped while the game is paused or menu sound is off.
 */
using UnityEngine;

[System.Serializable]
public class sound : MonoBehaviour {
	public sound(){
		
	}
	public void Start () {
		
	}
	
	public void Update () {

		if(GameControllerScript.isPause == true)
			audio.Stop();
		
		string soundText = PlayerPrefs.GetString("SoundOn");
		
		if(Menu.GameSound == false)
			audio.Stop();
	}

}
