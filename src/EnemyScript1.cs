/*
 * Drives an enemy tank that chases the object named Player Tank with a NavMeshAgent and shells it.
 * Update makes the tank active when it is within 50 units or is named by
 * forturrentadil.TargetChild. While active, it points the agent at the player and queues
 * FireBullet two seconds ahead. The nextFire check in FireBullet turns those many queued calls
 * into at most one shell every fireRate seconds.
 */
using System;
using UnityEngine;



[System.Serializable]
public class EnemyScript1 : MonoBehaviour
{
	
	public NavMeshAgent navObj;
	
	public GameObject navTarget;
		
	public Rigidbody bullet;
	
	public Transform enemyTurretPosition;
	
	public AudioClip bulletSound;
	
	float fireRate;
	
	float nextFire;
	
	bool isStopTank;
	
	bool activation = false;
	
	public GameObject sensedObjects;
	
	public GameObject objectMain;

	public forturrentadil Turret;
		public string StatusText;
string m;

	public EnemyScript1 ()
	{
		fireRate = 2;
	}
	
	public virtual void  Start ()
	{
		navTarget = GameObject.Find ("Player Tank");
	}



	
	
	public virtual void  Update ()
	{
		
		if (!navTarget) return;
		// The distance is truncated to an int, so 49.9 units counts as 49 and activates the tank,
		// while 50.2 counts as 50 and does not.
		int iDistance = (int)Vector3.Distance (navTarget.transform.position, transform.position);
	
			m=forturrentadil.TargetChild ? forturrentadil.TargetChild.name : null;
			// Compares the targeted object's name with this tank's first child, so the tank needs
			// at least one child.
			if(iDistance<50 || m==transform.GetChild(0).transform.gameObject.name){
			activation=true;
		}
		else 
		{
			activation=false;
		}

		
		if (activation == true){
				if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver) {
					return;
				}
		
		
		
		
		navTarget = GameObject.Find ("Player Tank");
	
		if (GameControllerScript.isPause == false) {
			if (EnemyBulletCollision.isPlayerDestroyed == false) {
			
				navObj.destination = navTarget.transform.position;
					
			
			
					Invoke ("FireBullet", 2);
			
					// Integer distances from 31 to 39 halt the agent. Closer or farther, it
					// resumes chasing.
					if (iDistance > 30 && iDistance < 40) {
				
						navObj.Stop (true);
					} else {
				
						navObj.Resume ();
						isStopTank =false;
					}
			
				}
		} else {
			CancelInvoke ("FireBullet");
			navObj.Stop (true);
		}
		
		
	}
}
	
	public virtual void  FireBullet ()
	{
		bool b = true;
		isStopTank = true;
		
		if (Time.time > nextFire && EnemyBulletCollision.isPlayerDestroyed == false) {
			String str = PlayerPrefs.GetString ("Sound Status");
			if (Menu.GameSound == b) {
				AudioSource.PlayClipAtPoint (bulletSound, transform.position);
			}
			
			Rigidbody cannonBallInstantiate = (Rigidbody)Instantiate (bullet, enemyTurretPosition.position, enemyTurretPosition.rotation);
			
			cannonBallInstantiate.transform.LookAt (navTarget.transform);
			
			
			cannonBallInstantiate.rigidbody.AddForce (cannonBallInstantiate.transform.forward * 30000);
			
			Destroy (cannonBallInstantiate.gameObject, 1);
			// For example, a shot at 10 s sets nextFire to 12, so queued calls at 11.5 s do
			// nothing.
			nextFire = Time.time + fireRate;
		}
		
	}

    public virtual void Main()
    {

    }
}
