/*
 * On each collision the shell sorts what it hit by tag and updates the static counters and flags
 * of GameControllerScript. It first reads pause, game-over and player-destroyed flags from static
 * fields of other classes. IsTagged matches numbered tags.
 */
using UnityEngine;

/// <summary>
/// The player's shell: three hits bring the helicopter down; a hit target explodes, is switched off
/// and counted with 10 XP; the shell is removed on any contact.
/// </summary>
[System.Serializable]
public class CannonBulletCollision : MonoBehaviour {
	[System.NonSerialized]
	public static int helihitcount;

	public GameObject explosion;

	public virtual void OnCollisionEnter (Collision other) {
		// In these states the shell returns before Destroy, so it is not removed.
		if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;
		string tag = other.gameObject.tag;
		bool isTarget = true;
		if(tag == "Helicopter") {
			helihitcount++;
			isTarget = false;
		}
		else if(tag == "MachineGun" || IsTagged(tag, "MachineGun", 2, 8))
			GameControllerScript.machineGunDestroyedCount++;
		else if(IsTagged(tag, "Enemy", 1, 12))
			GameControllerScript.tankDestroyedCount++;
		else if(IsTagged(tag, "CannonNormal", 1, 4))
			GameControllerScript.cannonGunDestroyedCount++;
		else if(tag == "RocketLancher")
			GameControllerScript.isRocketLanucherDestroyed = true;
		else if(IsTagged(tag, "OilTanker", 1, 12))
			GameControllerScript.oilTankerDestroyedCount++;
		else
			isTarget = false;
		if(isTarget) {
			GameObject blast = (GameObject)Instantiate(explosion, other.transform.position, transform.rotation);
			Destroy(blast, 2f);
			other.gameObject.SetActive(false);
			GameControllerScript.xpPoint += 10;
		}
		Destroy(gameObject);
	}

	static bool IsTagged (string tag, string prefix, int first, int last) {
		for(int i = first; i <= last; i++)
			if(tag == prefix + i)
				return true;
		return false;
	}
}
