/*
 * Draws a full-screen background and a square button one twelfth of the screen width that loads
 * level 2; btnpauseX and btnpauseY are never assigned, so the button sits at the top-left corner.
 */
using System;
using UnityEngine;

[Serializable]
public class forpremenuscene : MonoBehaviour
{
	public Texture2D yourtexture;

	public Texture2D st_button;

	private int btnpauseX;

	private int btnpauseY;

	private int btnpauseWidth;

	private int btnpauseHeight;

	public GUISkin mySkin1;

	public forpremenuscene()
	{
	}

	public virtual void OnGUI()
	{
		btnpauseWidth = Screen.width / 12;
		btnpauseHeight = btnpauseWidth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), yourtexture);
		if (GUI.Button(new Rect(btnpauseX, btnpauseY, btnpauseWidth, btnpauseHeight), string.Empty, mySkin1.customStyles[0]))
			Application.LoadLevel(2);
	}

	public virtual void Main()
	{
	}
}
