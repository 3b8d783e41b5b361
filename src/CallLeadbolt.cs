/*
 * Asks LeadboltAd to load a display ad once, when the component starts.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CallLeadbolt : MonoBehaviour
{
	
	public virtual void Start ()
	{
		LeadboltAd.loadDisplayAd ();
	}
		
	public virtual void Update ()
	{	
	}

	public virtual void Main ()
	{
	}

}
