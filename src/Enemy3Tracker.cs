/*
 * Each frame picks the nearest object tagged "Enemy3", moves the enabled TextureOnObjects
 * component onto it through setXGO, and turns this object toward it at a capped angular speed.
 * Because target is reset to the previous frame's closest before the search, setXGO compares the
 * old nearest enemy with the new one and only switches components when they differ.
 */
using System;
[System.Serializable]
public class Enemy3Tracker : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject closest;
    public UnityEngine.GameObject target;
    public UnityEngine.Camera cam;
    private UnityEngine.Plane[] planes;
    public virtual void Start()
    {
        this.planes = UnityEngine.GeometryUtility.CalculateFrustumPlanes(this.cam);
    }
    public virtual void Update()
    {
        this.target = this.closest;
        UnityEngine.GameObject[] Enemies = default(UnityEngine.GameObject[]);
        Enemies = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy3");
        // Starting at infinity lets the first enemy always win, and comparing squared distances
        // picks the same nearest enemy without square roots.
        float closestDistanceSqr = UnityEngine.Mathf.Infinity;
        UnityEngine.Vector3 directionToTarget;
        float dSqrToTarget;
        UnityEngine.Vector3 direction2;
        float step;
        UnityEngine.Vector3 newDir;
        // With no "Enemy3" objects the turret holds its current rotation.
        for (int i = 0; i < Enemies.Length; i++)
        {
            directionToTarget = Enemies[i].transform.position - this.transform.position;
            dSqrToTarget = directionToTarget.sqrMagnitude;
            if (dSqrToTarget < closestDistanceSqr)
            {
                this.closest = Enemies[i];
                closestDistanceSqr = dSqrToTarget;
            }
        }
        if (Enemies.Length > 0)
        {
            this.setXGO(this.closest);
            direction2 = (this.target.transform.position - this.transform.position);
            // RotateTowards reads this as radians, so the turn is capped at 1.5 radians per
            // second, about 0.025 per frame at 60 fps.
            step = 1.5f * UnityEngine.Time.deltaTime;
            newDir = UnityEngine.Vector3.RotateTowards(this.transform.forward, direction2, step, 0f);
            UnityEngine.Debug.DrawRay(this.transform.position, newDir, UnityEngine.Color.red);
            this.transform.rotation = UnityEngine.Quaternion.LookRotation(newDir);
        }
    }
    /// <summary>
    /// Turns TextureOnObjects off on the previous target before turning it on for the new one; a
    /// null previous target is skipped, and an unchanged value does nothing.
    /// </summary>
    public virtual void setXGO(UnityEngine.GameObject proposedValue)
    {
        if (proposedValue != this.target)
        {
            if (this.target != null)
            {
                ((TextureOnObjects) this.target.GetComponent(typeof(TextureOnObjects))).enabled = false;
            }
            this.target = proposedValue;
            ((TextureOnObjects) this.target.GetComponent(typeof(TextureOnObjects))).enabled = true;
        }
    }
}
