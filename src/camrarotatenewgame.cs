/*
 * Turns this object every frame to face the assigned target transform.
 */
using System;
using UnityEngine;

[Serializable]
public class camrarotatenewgame : MonoBehaviour
{
	public Transform target;

	public camrarotatenewgame()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
