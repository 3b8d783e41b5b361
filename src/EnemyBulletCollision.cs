/*
 * Handles an enemy bullet's collisions. Player and tower hits spawn a small explosion at the
 * player tank and remove the bullet, and player hits also lower the shared health by level. When
 * health is zero or below, the tank is destroyed with effects and optional sound. Terrain and
 * fence hits just remove the bullet. Static fields are shared by every bullet and reset in Start.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class EnemyBulletCollision : MonoBehaviour
{
    public AudioClip explosionSound;
    public Transform dieEffectsPrefab;
    public Transform smallExplosion;
    public GameObject smallExplosion1;
    public float timeOut = 3f;

    /// <summary>
    /// Static, so all bullets share it, and Start on any new bullet resets it along with the other
    /// two.
    /// </summary>
    [NonSerialized]
    public static int countBulletCollision;

    [NonSerialized]
    public static bool isPlayerDestroyed;

    [NonSerialized]
    public static int playerPower = 100;

    public virtual void Start()
    {
        playerPower = 100;
        countBulletCollision = 0;
        isPlayerDestroyed = false;
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        // Skips all handling while paused, after game over, or once the player is gone, so later
        // bullets cannot destroy the tank a second time.
        if (GameControllerScript.isPause || isPlayerDestroyed || GameControllerScript.gameOver)
        {
            return;
        }

        Transform explosion = null;

        if (other.gameObject.tag == "Player")
        {
            countBulletCollision++;
            GameControllerScript.isHealthFall = true;

            // The counter is reset to 0 inside this branch, so each hit raises it from 0 to 1 and
            // takes this branch.
            if (countBulletCollision == 1)
            {
                countBulletCollision = 0;
                // Damage depends on level: level 1 takes 4, level 2 takes 15, and any other level
                // takes none. For example, maxHealth 10 on level 2 becomes -5, and the destruction
                // block below runs.
                if (Tankselection.level == 1)
                {
                    GameControllerScript.maxHealth -= 4;
                }
                else if (Tankselection.level == 2)
                {
                    GameControllerScript.maxHealth -= 15;
                }

                // The explosion is placed at the object named "Player Tank", not at the bullet,
                // and is removed after 0.9 seconds.
                explosion = (Transform)Instantiate(smallExplosion, GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0f, 0f, 0f));
                Destroy(explosion.gameObject, 0.9f);
                Destroy(gameObject);
            }
            else
            {
                explosion = (Transform)Instantiate(smallExplosion, GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0f, 0f, 0f));
                Destroy(explosion.gameObject, 0.9f);
                Destroy(gameObject);
            }

            if (GameControllerScript.maxHealth <= 0)
            {
                explosion = (Transform)Instantiate(smallExplosion1.transform, GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0f, 0f, 0f));

                isPlayerDestroyed = true;
                Destroy(other.gameObject);

                var __soundPref = PlayerPrefs.GetString("Sound Status");
                // The clip plays only when the "Sound Status" preference is "False" or unset.
                if (__soundPref == "False" || __soundPref == string.Empty)
                {
                    AudioSource.PlayClipAtPoint(explosionSound, transform.position);
                }

                explosion = (Transform)Instantiate(dieEffectsPrefab, transform.position, transform.rotation);
                Destroy(explosion.gameObject, 1f);

                Destroy(GameObject.Find("Player Tank"));
                Destroy(gameObject);
            }
        }

        // Tower hits lower no health here, so the check below acts only on health already at or
        // below zero.
        if (other.gameObject.tag == "Tower")
        {
            countBulletCollision++;
            GameControllerScript.isHealthFall = true;

            if (countBulletCollision == 1)
            {
                countBulletCollision = 0;
                explosion = (Transform)Instantiate(smallExplosion, GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0f, 0f, 0f));
                Destroy(explosion.gameObject, 0.9f);
                Destroy(gameObject);
            }
            else
            {
                explosion = (Transform)Instantiate(smallExplosion, GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0f, 0f, 0f));
                Destroy(explosion.gameObject, 0.9f);
                Destroy(gameObject);
            }

            if (GameControllerScript.maxHealth <= 0)
            {
                isPlayerDestroyed = true;
                Destroy(other.gameObject);

                var __soundPref = PlayerPrefs.GetString("Sound Status");
                if (__soundPref == "False" || __soundPref == string.Empty)
                {
                    AudioSource.PlayClipAtPoint(explosionSound, transform.position);
                }

                // Here explosion is the small explosion made earlier in this branch.
                Destroy(explosion.gameObject, 1f);

                Destroy(GameObject.Find("Player Tank"));
                Destroy(gameObject);
            }
        }

        // Terrain and fence hits remove the bullet with no effect.
        if (other.gameObject.tag == "Terrain")
        {
            Destroy(gameObject);
        }

        if (other.gameObject.tag == "Fench")
        {
            Destroy(gameObject);
        }
    }
}
