/*
 * Runs three enemy waves from tankArray, which needs at least 12 entries, and tankActive, which
 * needs at least 3. A wave counts as cleared when none of its tanks returns a MeshCollider from
 * GetComponentsInChildren, which by default skips inactive objects, and then the next wave's tanks
 * are activated. tankActive[n] true marks step n as done and is set false to arm the next step, so
 * tankActive[1] and tankActive[2] must start true, because still-inactive tanks report no
 * colliders.
 */
using System;
[System.Serializable]
public class TankSequenceController : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] tankArray;
    public bool[] tankActive;
    public virtual void Start()
    {}
    public virtual void Update()
    {
        // Step one: once tank 0 is cleared, tanks 1 and 5 are activated and step two is armed.
        if (((System.Array) this.tankArray[0].GetComponentsInChildren(typeof(UnityEngine.MeshCollider))).Length==0 && this.tankActive[0] == false)
        {
            this.tankArray[1].SetActive(true);
            this.tankArray[5].SetActive(true);
            this.tankActive[0] = true;
            this.tankActive[1] = false;
            UnityEngine.MonoBehaviour.print(this.tankActive[1]);
        }
        // Step two: once tanks 1 and 5 are both clear, tanks 2, 3, 4 and 6 are activated.
        if (((System.Array) this.tankArray[1].GetComponentsInChildren(typeof(UnityEngine.MeshCollider))).Length==0 && ((System.Array) this.tankArray[5].GetComponentsInChildren(typeof(UnityEngine.MeshCollider))).Length==0 && this.tankActive[1] == false)
        {
            this.tankArray[2].SetActive(true);
            this.tankArray[3].SetActive(true);
            this.tankArray[4].SetActive(true);
            this.tankArray[6].SetActive(true);
            this.tankActive[1] = true;
            this.tankActive[2] = false;
        }
        // Step three activates tanks 7 to 11; since step two runs at most once, this step also
        // runs at most once.
        if (((System.Array) this.tankArray[2].GetComponentsInChildren(typeof(UnityEngine.MeshCollider))).Length==0 && ((System.Array) this.tankArray[3].GetComponentsInChildren(typeof(UnityEngine.MeshCollider))).Length==0 && ((System.Array) this.tankArray[4].GetComponentsInChildren(typeof(UnityEngine.MeshCollider))).Length==0 && ((System.Array) this.tankArray[6].GetComponentsInChildren(typeof(UnityEngine.MeshCollider))).Length==0 && this.tankActive[2] == false)
        {
            this.tankArray[7].SetActive(true);
            this.tankArray[8].SetActive(true);
            this.tankArray[9].SetActive(true);
            this.tankArray[10].SetActive(true);
            this.tankArray[11].SetActive(true);
            this.tankActive[2] = true;
        }
    }
}
