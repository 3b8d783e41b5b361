/*
 * While the shared helicopter hit count is below 3, the object bobs at one unit per second between
 * heights -1 and 2 and faces targetplayer. The up field holds the current direction. Whenever the
 * terrain-hit flag is set, it spawns the death effect for timeOut seconds and clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class heliupdown : MonoBehaviour {
    public bool up = true;
    public Transform targetplayer;
    public GameObject dieEffectsPrefab;
    public float timeOut = 100;
    public GameObject targetheli;
    public object step;
    
    public virtual void Start () {
    }
    
    public virtual void Update () {
        if(CannonBulletCollision.helihitcount < 3){
        transform.LookAt(targetplayer,Vector3.up);
        if(up == true){ 
            transform.LookAt(targetplayer,Vector3.up);
            transform.Translate(Vector3.up*Time.deltaTime,Space.World);
            // The direction flips only after the limit is passed, so the height can overshoot by
            // one frame's movement.
            if(transform.position.y >= 2){
                up = false;
            }
        }
        else{
        transform.LookAt(targetplayer,Vector3.up);
            transform.Translate(Vector3.down*Time.deltaTime,Space.World);
            if(transform.position.y <= -1){
            up = true;
            }
        }
        }
        if(helidestoryscript.isterrainhit == true){
            GameObject particle = ((GameObject)(Instantiate(dieEffectsPrefab, transform.position, transform.rotation)));
            Destroy(particle.gameObject, timeOut);
            helidestoryscript.isterrainhit = false;
        }
    }
}
