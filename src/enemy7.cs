/*
 * Moves the object toward a fixed world point at 2.5 units per second and stops exactly there.
 */
using System;
using UnityEngine;

[System.Serializable]
public class enemy7 : MonoBehaviour
{

    public float speed;

    public virtual void Update()
    {
        float step = 2.5f * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(-33.22f, 0.109f, 38), step);
    }

    public virtual void Main()
    {
    }
}
