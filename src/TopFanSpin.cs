/*
 * Spins the object 1200 degrees per second on local Y while terrain-hit is false.
 */
using UnityEngine;

[System.Serializable]
public class TopFanSpin : MonoBehaviour {
	public GameObject topfan;

    public virtual void  Update (){
    	if(!helidestoryscript.isterrainhit)
        transform.Rotate(Vector3.up, 1200 * Time.deltaTime,Space.Self);
     }
}
