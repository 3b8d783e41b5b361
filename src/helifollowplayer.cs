/*
 * Chases the object named Player Tank and fires at it. Each frame it takes the distance truncated
 * to an int. Beyond 25 units it closes in at 20 units per second. Within 22 it steps one unit
 * straight away. Within 25 it fires, at most once every 2 seconds by checking Time.time against
 * nextFire.
 */
using UnityEngine;

[System.Serializable]
public class helifollowplayer : MonoBehaviour {
    public GameObject navTarget;
    public Rigidbody bullet;
    public Transform enemyTurretPosition;
    public AudioClip bulletSound;
    float fireRate = 2;
    float nextFire;
    bool isStopTank = false;
    bool activation = false;
    public GameObject sensedObjects;
    public GameObject objectMain;
    public forturrentadil TurretController;
    public string TargetTag;
    public Transform targetplayer;
    string m;
    
    public virtual void Start () {
    }
    
    public virtual void Update () {
        // Distance is measured before the Find call below, so the first frame uses the navTarget
        // set in the inspector.
        int dist = (int)Vector3.Distance(navTarget.transform.position, transform.position);
        print("distance" + dist);
        if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver) {
			return;
		}
		navTarget = GameObject.Find("Player Tank");
		if(!GameControllerScript.isPause && !EnemyBulletCollision.isPlayerDestroyed) {
			if(dist <= 25){        		
				if(dist <= 22) {     	
					var dir = navTarget.transform.position-transform.position;
					dir.Normalize();
		   			this.transform.position = transform.position-dir;
		   			
				}
		        FireBullet();
		   	} else if(dist > 25) {
				transform.position = Vector3.MoveTowards(transform.position, navTarget.transform.position, 20 * Time.deltaTime);
		    }
	    }
    }
    
    public virtual void FireBullet () {
        isStopTank = true;
        if(Time.time>nextFire){
            if(!EnemyBulletCollision.isPlayerDestroyed ) {
	            string sound = PlayerPrefs.GetString("Sound Status");
	        	// A missing key makes GetString return an empty string, so sound plays by default.
	        	if(sound == "False" || sound == string.Empty) {
	            	AudioSource.PlayClipAtPoint(bulletSound, transform.position);
	            }
	            print("invoked");
	            Rigidbody clone = ((Rigidbody)(Instantiate(bullet, enemyTurretPosition.position, enemyTurretPosition.rotation)));
	            clone.transform.LookAt(navTarget.transform);
	            // The push follows the shooter's negative forward axis rather than the direction
	            // the clone faces.
	            clone.rigidbody.AddForce(transform.forward * -30000);
	            Destroy(clone.gameObject, 1);
	            nextFire = Time.time + fireRate;
            }
        }
    }
}
