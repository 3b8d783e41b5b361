/*
 * Runs an enemy tank that chases the object named Player Tank with a NavMeshAgent and fires shells
 * at it once it has come within 50 units. activation is private and only ever set to true here, so
 * the tank stays active even if the player later moves away. Update queues FireBullet two seconds
 * ahead in every active frame. The nextFire check in FireBullet limits real shots to one per
 * fireRate seconds.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EnemyScriptm : MonoBehaviour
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

    public EnemyScriptm()
    {
        fireRate = 2;
    }

    public virtual void Start()
    {
        navTarget = GameObject.Find("Player Tank");
    }

    public virtual void Update()
    {

        if (!navTarget) return;
        int iDistance = (int)Vector3.Distance(navTarget.transform.position, transform.position);

        if (iDistance < 50)
        {
            activation = true;
        }


        if (activation == true)
        {
            if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
            {
                return;
            }




        

            navTarget = GameObject.Find("Player Tank");

            if (GameControllerScript.isPause == false)
            {
                if (EnemyBulletCollision.isPlayerDestroyed == false)
                {

                    navObj.destination = navTarget.transform.position;



                    Invoke("FireBullet", 2);

                    // Only an integer distance of exactly 31 passes this test, so the tank halts
                    // in a one-unit band and keeps moving everywhere else.
                    if (iDistance > 30 && iDistance < 32)
                    {

                        navObj.Stop(true);
                    }
                    else
                    {

                        navObj.Resume();
                        isStopTank = false;
                    }

                }
            }
            else
            {
                CancelInvoke("FireBullet");
                navObj.Stop(true);
            }
        }


	}

    public virtual void FireBullet()
    {
        isStopTank = true;

        if (Time.time > nextFire && EnemyBulletCollision.isPlayerDestroyed == false)
        {
            String str = PlayerPrefs.GetString("Sound Status");
            // PlayerPrefs.GetString returns an empty string for a missing key, so the sound also
            // plays when the setting has never been saved.
            if (str == "False" || str == string.Empty)
            {
                AudioSource.PlayClipAtPoint(bulletSound, transform.position);
            }

            Rigidbody cannonBallInstantiate = (Rigidbody)Instantiate(bullet, enemyTurretPosition.position, enemyTurretPosition.rotation);

            cannonBallInstantiate.transform.LookAt(navTarget.transform);


            // The shell is aimed at the player before the force is applied, and it is removed one
            // second later whether or not it hits.
            cannonBallInstantiate.rigidbody.AddForce(cannonBallInstantiate.transform.forward * 30000);

            Destroy(cannonBallInstantiate.gameObject, 1);
            nextFire = Time.time + fireRate;
        }

    }

    public virtual void Main()
    {
    }
}
