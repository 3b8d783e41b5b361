/*
 * Caches the attached GUITexture at start and sets its transform's z to 100, keeping x and y
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class newguitexture : MonoBehaviour
{
	private GUITexture gui;

	public newguitexture()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		int z;
		Vector3 _position;
		z = 100;
		_position = gui.transform.position;
		_position.z = z;
		gui.transform.position = _position;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
