/*
 * Holds the drone camera objects and the default camera that Drone switches between, and loads the
 * droneBtn texture from Resources in Start. OnGUI returns early while paused, after the player is
 * destroyed or at game over, and otherwise draws nothing.
 */
using UnityEngine;
using System;
using UnityEngine;

[System.Serializable]
public class DroneMoveing : MonoBehaviour
{

    public GameObject gamePlayCamObj;

    public Camera gamePlayCam;
    public GameObject defaultCam;

    public Transform droneExplosion;

    public GUIText guitext;
   
    public bool isDrop;

    Texture dropDoneBtn;

    public GUISkin guiSkin;
    // Use this for initialization
    public virtual void Start ()
    {
        dropDoneBtn=(Texture)Resources.Load("droneBtn",typeof(Texture));
     
    }
    public virtual void OnGUI ()
    {
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver) {
            return;
        }
    }

    public virtual void  Main ()
    {

    }
}
