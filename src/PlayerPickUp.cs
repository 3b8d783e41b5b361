/*
 * On entering a trigger, applies a pickup by tag: oil drums refill the static fuel to 100, ammo
 * adds 10 rockets, and power refills the static health to 100, and each pickup is then destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerPickUp : MonoBehaviour
{
	public PlayerPickUp()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		print(other.name);
		if (other.gameObject.tag == "OilDrum")
		{
			float fuelToAdd;
			fuelToAdd = 100 - FirstPersonControl.maxFuel;
			FirstPersonControl.maxFuel += fuelToAdd;
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "AmmoPickup")
		{
			GameControllerScript.cannonRocket += 10;
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "PowerPickup")
		{
			int healthToAdd;
			healthToAdd = 100 - GameControllerScript.maxHealth;
			GameControllerScript.maxHealth += healthToAdd;
			Destroy(other.gameObject);
		}
		// Every touched collider is changed: "Fench" objects become solid, and all others become
		// triggers.
		if (other.gameObject.tag == "Fench")
			other.gameObject.collider.isTrigger = false;
		else
			other.gameObject.collider.isTrigger = true;
	}

	public virtual void Main()
	{
	}
}
