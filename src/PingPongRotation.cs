/*
 * Swings the object about its Y axis between 0 and 60 degrees, moving 10 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class PingPongRotation : MonoBehaviour
{
	public PingPongRotation()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.rotation = Quaternion.Euler(0, Mathf.PingPong(Time.time * 10, 60), 0);
	}

	public virtual void Main()
	{
	}
}
