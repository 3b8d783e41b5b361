/*
 * Handles an enemy bullet hitting something in level 2. Unless the game is paused, over, or the
 * player is already destroyed, a hit on a "Player" object takes 20 from the shared
 * GameControllerScript.maxHealth, spawns a short-lived explosion at "Player Tank" and removes the
 * bullet. Once health is zero or below, it sets the shared EnemyBulletCollision.isPlayerDestroyed
 * flag, destroys the hit object and the tank, and spawns death effects. The static counters belong
 * to the class, so every bullet's Start resets them for all bullets.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class EnemyBulletCollisionlevel2 : MonoBehaviour
{		
	public AudioClip explosionSound;
	public Transform dieEffectsPrefab;
	public Transform smallExplosion;
	public GameObject smallExplosion1;
	[System.NonSerialized]
	public static int playerPower = 100;
	[System.NonSerialized]
	public static int countBulletCollision;	
	/// <summary>
	/// The constructor sets 3, but a value serialized in the Inspector replaces it after
	/// construction.
	/// </summary>
	public float timeOut;

	public EnemyBulletCollisionlevel2 ()
	{
		timeOut =  3.0f;
	}

	public virtual void  Start ()
	{
		// Each bullet that starts resets the shared statics and clears the player-destroyed flag.
		playerPower = 100;
		countBulletCollision = 0;
		EnemyBulletCollision.isPlayerDestroyed = false;
	}

	public virtual void  OnCollisionEnter (Collision other)
	{
		if (GameControllerScript.isPause == true || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver == true) {
			return;
		}

		Transform temp = null;

		if (other.gameObject.tag == "Player") {
			// The counter starts at 0, becomes 1 here and is reset to 0 below, so each player hit
			// takes 20: from 100, the fifth hit reaches 0.
			countBulletCollision ++;
			GameControllerScript.isHealthFall = true;
			if (countBulletCollision == 1) {
				countBulletCollision = 0;
				GameControllerScript.maxHealth -= 20;
				temp = (Transform)Instantiate (smallExplosion, GameObject.Find ("Player Tank").transform.position, Quaternion.Euler (0, 0, 0));
				Destroy (temp.gameObject, 0.900f);
				Destroy (gameObject);
			} else {
				temp = (Transform)Instantiate (smallExplosion, GameObject.Find ("Player Tank").transform.position, Quaternion.Euler (0, 0, 0));
				Destroy (temp.gameObject, 0.900f);
				Destroy (gameObject);
			}
			if (GameControllerScript.maxHealth <= 0) {
				temp = (Transform)Instantiate (smallExplosion1.transform, GameObject.Find ("Player Tank").transform.position, Quaternion.Euler (0, 0, 0));
				EnemyBulletCollision.isPlayerDestroyed = true;
				Destroy (other.gameObject);
				string ss = PlayerPrefs.GetString ("Sound Status");
				// An unset PlayerPrefs key returns an empty string, so the sound plays when the
				// setting is missing or holds "False".
				if (ss == "False"  || ss == string.Empty) {
					AudioSource.PlayClipAtPoint (explosionSound, transform.position);
				}
				temp = (Transform)Instantiate (dieEffectsPrefab, transform.position, transform.rotation);		
				Destroy (temp.gameObject, 1);
				Destroy (GameObject.Find ("Player Tank"));
				Destroy (gameObject);
			}
		}

		// Tower hits use the same counter and explosion as player hits but take no health.
		if (other.gameObject.tag == "Tower") {
			countBulletCollision ++;
			GameControllerScript.isHealthFall = true;
			if (countBulletCollision == 1) {
				countBulletCollision = 0;
				Transform temp1;
				temp1 = (Transform)Instantiate (smallExplosion, GameObject.Find ("Player Tank").transform.position, Quaternion.Euler (0, 0, 0));
				Destroy (temp1.gameObject, 0.900f);
				Destroy (gameObject);
			} else {
				temp = (Transform)Instantiate (smallExplosion, GameObject.Find ("Player Tank").transform.position, Quaternion.Euler (0, 0, 0));
				Destroy (temp.gameObject, 0.900f);
				Destroy (gameObject);
			}
			if (GameControllerScript.maxHealth <= 0) {
				EnemyBulletCollision.isPlayerDestroyed = true;
				Destroy (other.gameObject);
				string ss = PlayerPrefs.GetString ("Sound Status");
				if (ss == "False"  || ss == string.Empty) {
					AudioSource.PlayClipAtPoint (explosionSound, transform.position);
				}
				Destroy (temp.gameObject, 1);
				Destroy (GameObject.Find ("Player Tank"));
				Destroy (gameObject);
			}
		}

		// Terrain and "Fench" hits only remove the bullet.
		if (other.gameObject.tag == "Terrain") {
			Destroy (gameObject);	
		}

		if (other.gameObject.tag == "Fench") {
			Destroy (gameObject);	
		}
	}

	public virtual void  Main ()
	{
	}
}
