/*
 * Turns a fixed machine gun toward the object named Player Tank while it is within 25 units, and
 * fires up to five bullets per second. Update turns the gun and queues FireBullet. FireBullet
 * spawns the bullet and sets isMachineFire, which the next Update uses to start the gun sound on
 * the component's AudioSource.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MachineGunScript : MonoBehaviour
{

    public Transform target;

    public Transform bulletPosition;

    public Transform bulletRotation;

    public GameObject bullet;

    public AudioClip machineGunSound;

    float fireRate;

    float machineGunDelay;

    float nextTimeFire;

    public float nextFire;

    public float bulletSpeed;

    public float speed;

    bool isMachineFire = false;

    float distance;


    public MachineGunScript()
    {
        fireRate = 0.2f;
        machineGunDelay = 3;
        bulletSpeed = 8f;
    }

    public virtual void Start()
    {
        isMachineFire = false;
        target = GameObject.Find("Player Tank").transform;
    }
	// Update is called once per frame
	public virtual void Update ()
	{
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver) {
			return;
		}
        if (GameControllerScript.isPause == false) {
            if (isMachineFire) {
                // isMachineFire stays true while the clip is being started and is cleared once the
                // clip is already playing, so FireBullet must set it again for the sound to
                // restart.
                if (audio.isPlaying==false) {
                    audio.clip = machineGunSound;
                    string str=PlayerPrefs.GetString("Sound Status");
                    if(str=="False" || str==string.Empty){
                    audio.Play();
                           
                    }
                  
                    isMachineFire = true;
                } else {
                    
                    isMachineFire = false;
                    
                }
            }

            if (EnemyBulletCollision.isPlayerDestroyed == false) {
                Vector3 direction = target.position - transform.position;

                distance = Vector3.Distance (target.position, transform.position);

                if (distance < 25 && distance > -25) {


                    float step = speed * Time.deltaTime;
                    // The forward axis is turned toward -direction, away from the player, because
                    // FireBullet shoots along local -z. Each frame it turns by at most speed *
                    // Time.deltaTime radians.
                    Vector3 moveVelocity = Vector3.RotateTowards (transform.forward, -direction, step,0);
                    transform.rotation = Quaternion.LookRotation (moveVelocity);
                    Invoke ("FireBullet", 0);
                
             
                }
            }
		}
	}

    public virtual void FireBullet()
    {

        if (Time.time > nextFire)
        {
          
            isMachineFire=true;
            GameObject clone;

            clone = (GameObject)Instantiate(bullet, bulletPosition.position, bulletRotation.rotation);


            // Local (0, 0, -8) converted to world space sends the bullet toward the player at 8
            // units per second, so it travels 4 units in its 0.5 s life.
            clone.rigidbody.velocity = transform.TransformDirection(new Vector3(0, 0, -bulletSpeed));


            Physics.IgnoreCollision(clone.collider, collider);


            Destroy(clone.gameObject, 0.5f);


            // With a fireRate of 0.2, a shot at 5.0 s blocks further shots until after 5.2 s.
            nextFire = Time.time + fireRate;
        }

    }

    public virtual void Main()
    {
    }
}
