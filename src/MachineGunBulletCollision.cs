/*
 * Handles a machine-gun bullet striking a Player-tagged object: each hit adds to a static counter
 * shared by all bullets and flags falling health. The fourteenth hit resets the counter and takes
 * 2 from the shared health, while other hits show a brief spark. At zero health, it flags the
 * player destroyed and plays a death effect.
 */
using UnityEngine;

[System.Serializable]
public class MachineGunBulletCollision : MonoBehaviour {
	[System.NonSerialized]
    public static int countBulletCollision;
    
    public Transform dieEffectsPrefab;
    public Transform sparkEffect;
    
    public virtual void OnCollisionEnter (Collision other) {
    	// Hits are ignored while paused, after the player is destroyed, or after game over.
    	if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver) {
    		return;
    	}
        if(other.gameObject.tag=="Player"){
        	
            countBulletCollision++;
            GameControllerScript.isHealthFall = true;
            // For example, thirteen earlier hits from any bullets make this hit the fourteenth.
            if(MachineGunBulletCollision.countBulletCollision == 14) {
            	MachineGunBulletCollision.countBulletCollision = 0;
            	GameControllerScript.maxHealth -= 2;
            	Destroy(gameObject);
            } else {
            	Transform Spark = ((Transform)(Instantiate(sparkEffect, transform.position, transform.rotation)));
            	Destroy(Spark.gameObject, 0.18f);
            	Destroy(gameObject);
            }
            
            if(GameControllerScript.maxHealth <= 0){
	           	EnemyBulletCollision.isPlayerDestroyed = true;
	            Destroy(other.gameObject);
	            Destroy(GameObject.Find("Player Tank"));
	            Destroy(gameObject);
	            Transform particle = ((Transform)(Instantiate(dieEffectsPrefab, transform.position, transform.rotation)));
				Destroy(particle.gameObject, 2f);
	        }
        }
    }
}
