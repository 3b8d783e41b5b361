/*
 * Brings in tanks one by one: each frame, once a tank has no MeshCollider left in its hierarchy,
 * the next tank in tankArray is activated. Each step runs once because its flag is set true. It
 * indexes five tanks and four flags.
 */
using UnityEngine;

[System.Serializable]
public class TankSequencer: MonoBehaviour
{
	public GameObject[] tankArray;
	public bool[] tankActive;

	// Use this for initialization
	public virtual void  Start ()
	{
	}

	public virtual void  Update ()
	{
		// Without includeInactive, GetComponentsInChildren skips inactive objects, so a tank that
		// is still inactive also counts as zero colliders.
		if(tankArray[0].GetComponentsInChildren(typeof(MeshCollider)).Length == 0) {
			if(!tankActive[0])
			{	
				tankArray [1].SetActive (true);	
				tankActive[0] = true;
				// Setting the next flag to false arms the check for the tank that was just
				// activated.
				tankActive[1] = false;	
				print(tankActive[1]);
			}
		}	

		if(tankArray[1].GetComponentsInChildren(typeof(MeshCollider)).Length == 0) {
			if(!tankActive[1])
			{	
				tankArray [2].SetActive (true);	
				tankActive[1] = true;
				tankActive[2] = false;	
			}
		}

		if(tankArray[2].GetComponentsInChildren(typeof(MeshCollider)).Length == 0) {
			if(!tankActive[2])
			{	
				tankArray [3].SetActive (true);	
				tankActive[2] = true;
				tankActive[3] = false;	
			}
		}

		if(tankArray[3].GetComponentsInChildren(typeof(MeshCollider)).Length == 0) {
			if(!tankActive[3])
			{	
				tankArray [4].SetActive (true);	
				tankActive[3] = true;
			}
		}
	}

	public virtual void  Main ()
	{
	}
}
