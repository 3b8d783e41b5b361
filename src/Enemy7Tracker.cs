/*
 * Turns this object toward the nearest object tagged "Enemy7", found by squared distance each
 * frame, at up to 1.3 radians per second. Update assigns target directly and never calls setXGO,
 * so no TextureOnObjects component is toggled by it. closest2prev only records the starting target
 * in Start.
 */
using System;
[System.Serializable]
public class Enemy7Tracker : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject closest;
    public UnityEngine.GameObject target;
    public UnityEngine.GameObject closest2prev;
    public Enemy7Tracker()
    {
        this.target = this.closest;
    }
    public virtual void Start()
    {
        this.closest2prev = this.target;
    }
    public virtual void Update()
    {
        // target keeps the previous closest, so with no Enemy7 objects left the tracker keeps
        // turning toward the last one while it exists.
        this.target = this.closest;
        UnityEngine.GameObject[] Enemies = default(UnityEngine.GameObject[]);
        Enemies = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy7");
        float closestDistanceSqr = UnityEngine.Mathf.Infinity;
        UnityEngine.Vector3 directionToTarget;
        float dSqrToTarget;
        UnityEngine.Vector3 direction2;
        float step;
        UnityEngine.Vector3 newDir;
        for (int i = 0; i < Enemies.Length; i++)
        {
            directionToTarget = Enemies[i].transform.position - this.transform.position;
            dSqrToTarget = directionToTarget.sqrMagnitude;
            if (dSqrToTarget < closestDistanceSqr)
            {
                this.closest = Enemies[i];
                closestDistanceSqr = dSqrToTarget;
            }
            this.target = this.closest;
        }
        // Unity's bool conversion treats a destroyed GameObject as false, so this also stops
        // turning toward a remembered enemy that has since been destroyed.
        if (!this.target) return;
        direction2 = (this.target.transform.position - this.transform.position);
        // At 60 fps this caps each frame's turn at about 0.022 radians (1.3 divided by 60).
        step = 1.3f * UnityEngine.Time.deltaTime;
        newDir = UnityEngine.Vector3.RotateTowards(this.transform.forward, direction2, step, 0f);
        UnityEngine.Debug.DrawRay(this.transform.position, newDir, UnityEngine.Color.red);
        this.transform.rotation = UnityEngine.Quaternion.LookRotation(newDir);
    }
    /// <summary>
    /// Replaces target and disables TextureOnObjects on the previous one; it does not touch that
    /// component on the new target.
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
        }
    }
}
