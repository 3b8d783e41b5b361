/*
 * Each physics step pushes the rigidbody along its local forward axis with force bulletspeed.
 */
using System;
using UnityEngine;

[Serializable]
public class CannonBullet : MonoBehaviour
{
	public int bulletspeed;

	public Transform bullet;

	public CannonBullet()
	{
	}

	public virtual void FixedUpdate()
	{
		rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0, bulletspeed)));
	}

	public virtual void Main()
	{
	}
}
