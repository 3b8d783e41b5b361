/*
 * Each physics step turns this object's forward toward target by at most speed * Time.deltaTime
 * radians, while the game is unpaused and the player is not destroyed. It only rotates the object
 * and never moves it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TargetEnemyTank : MonoBehaviour
{

    public Transform target;

    public float speed;

    public TargetEnemyTank()
    {
        speed = 4;
    }

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
		if (GameControllerScript.isPause == false) {
			if (EnemyBulletCollision.isPlayerDestroyed == false) {
				Vector3 direction = target.position - transform.position;
				float step = speed * Time.deltaTime;
				Vector3 moveVelocity = Vector3.RotateTowards (transform.forward, direction, step,0);

				transform.rotation = Quaternion.LookRotation (moveVelocity);
			}
		}
    }

    public virtual void Main()
    {
    }
}
