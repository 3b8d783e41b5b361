using UnityEngine;
using System;
using Boo.Lang;

/// <summary>
/// Requests the display ad once when this component starts; Update and Main are empty.
/// </summary>
[System.Serializable]
public class CallLeadbolt : MonoBehaviour
{
	
	public override void Start ()
	{
		LeadboltAd.loadDisplayAd ();
	}
		
	public override void Update ()
	{	
	}

	public override void Main ()
	{
	}

}
