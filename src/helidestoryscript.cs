/*
 * Once the shared helicopter hit count reaches 3, the helicopter spins on its local Y axis and
 * sinks one unit per second. At or below a fixed height, it sets the static terrain-hit flag,
 * which the rotor spinners and heliupdown read.
 */
using UnityEngine;

[System.Serializable]
public class helidestoryscript : MonoBehaviour {
	[System.NonSerialized]
    public static bool isterrainhit;
    
    public Transform dieEffectsPrefab;
    
    public float timeOut = 10000;
    
    public virtual void Start () {
    }
    
    public virtual void Update () {
        if(CannonBulletCollision.helihitcount >= 3 && !isterrainhit){
            transform.Rotate(Vector3.up,120 * Time.deltaTime, Space.Self);
            transform.Translate(Vector3.down *Time.deltaTime, Space.World);
            if(transform.position.y <= -1.337921f){
                isterrainhit = true;
                transform.Rotate(Vector3.forward,600 * Time.deltaTime, Space.Self);
            }
        }
	}
}
