/*
 * Each frame, this object is placed 8 units above and 7 units along +z from the player. It then
 * faces the player and orbits it by deltaTime degrees about the vertical axis.
 */
using UnityEngine;

[System.Serializable]
public class destroy : MonoBehaviour {
	public float turnSpeed;
	public Transform player;
	
	public destroy(){
		turnSpeed = 0.4f;
	}
	public void Update () {
        transform.position = new Vector3(player.transform.position.x , player.position.y+8, player.transform.position.z + 7);
        transform.LookAt(player.position);
        transform.RotateAround(player.transform.position, Vector3.up, Time.deltaTime);
    }
}
