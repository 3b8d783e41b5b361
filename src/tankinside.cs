/*
 * Draws the "coins" resource texture in the lower left on each GUI pass, reloading it every time,
 * at a tenth of the screen width and 30% of the height, using the screen size cached at
 * construction.
 */
using System;
using UnityEngine;

[Serializable]
public class tankinside : MonoBehaviour
{
	private float SW;

	private float SH;

	public Texture tankin;

	public Texture tankin1;

	public tankinside()
	{
		SW = Screen.width;
		SH = Screen.height;
	}

	public virtual void Start()
	{
		print("asasasas");
	}

	public virtual void Update()
	{
	}

	public virtual void LoadMyResources()
	{
		tankin = (Texture)Resources.Load("coins", typeof(Texture));
		GUI.DrawTexture(new Rect(SH * 0.36f, SH * 0.68f, SH * 0.35f, SH * 0.3f), tankin);
	}

	public virtual void OnGUI()
	{
		GUI.depth = 0;
		tankin = (Texture)Resources.Load("coins", typeof(Texture));
		GUI.DrawTexture(new Rect(0, SH * 0.68f, SW * 0.1f, SH * 0.3f), tankin);
	}

	public virtual void Main()
	{
	}
}
