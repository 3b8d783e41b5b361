/*
 * Spins the object 170 degrees per second on local X while terrain-hit is false.
 */
using UnityEngine;

[System.Serializable]
public class PropellerSpin : MonoBehaviour {
	public GameObject topfan;

    public virtual void  Update (){
    	if(!helidestoryscript.isterrainhit)
        transform.Rotate(Vector3.right, 170 * Time.deltaTime, Space.Self);
     }
}
