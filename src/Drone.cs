/*
 * Lets the player make one strike from the drone view. A click or tap is raycast from the drone
 * camera, and the tag of whatever it hits decides the outcome. Each frame Update reads input,
 * checks the timer, then resolves any pending drop, and these stages share the hit, hitPosition
 * and flag fields. Machine guns and enemy tanks that are hit are hidden and counted in
 * GameControllerScript, while cannons, launchers and oil tankers are hidden without being counted.
 * Three seconds after the click the drone and its camera are switched off and the default camera
 * comes back.
 */
using UnityEngine;
using System;
using UnityEngine;

[System.Serializable]
public class Drone : MonoBehaviour
{

  public float speed;
  public DroneMoveing SDroneMoving;

  public GunScript SGunScript;

  public GameObject droneExplosion;

  /// <summary>
  /// Static, so every Drone instance shares the last strike point, and the explosion is spawned
  /// there.
  /// </summary>
  [NonSerialized]
  public static Vector3 hitPosition;

  public float mytime;

  private bool isTime;

  public bool isDrop;

  /// <summary>
  /// Starts true and is cleared by the first drop, so each drone activation gives one strike until
  /// something sets it true again.
  /// </summary>
  public bool isHiting;

  public Ray ray;

  public RaycastHit hit;

  public Drone ()
  {
    speed = 2f;
    isHiting = true;
  }

  public virtual void Start ()
  {
  }

  public virtual void Update ()
  {
    if (isHiting && GunScript.isDroneView) {
      // Screen coordinates start at the bottom-left, so this ignores input in the right 100
      // pixels. On a 1280-wide screen only x below 1180 counts.
      Rect rect = new Rect (0, 0, Screen.width - 100, Screen.height);
      // The Windows editor and player read the mouse. Every other platform reads the first touch,
      // and only in the frame it begins.
      if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) {
        if (rect.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
          isDrop = true;
          mytime = Time.time + 3;
          ray = SDroneMoving.gamePlayCam.ScreenPointToRay (Input.mousePosition);
          // On a miss, Raycast leaves hit.collider null, which the resolution stage below treats
          // as an empty drop.
          if (Physics.Raycast (ray, out hit)) {
            hitPosition = hit.point;
            print ("hit: " + hit.collider.gameObject.tag);
          }
        }
      } else {
        if (Input.touchCount > 0 && rect.Contains (Input.GetTouch (0).position)) {
          if (Input.GetTouch (0).phase == TouchPhase.Began) {
            isDrop = true;
            mytime = Time.time + 3;
            ray = SDroneMoving.gamePlayCam.ScreenPointToRay (Input.GetTouch (0).position);
            if (Physics.Raycast (ray, out hit)) {
              hitPosition = hit.point;
              print ("hit: " + hit.collider.gameObject.tag);
            }
          }
        }
      
      }

    }
    // mytime was set at the click, so the drone view ends three seconds after input whichever
    // branch resolved the drop.
    if (isTime) {
      if (Time.time > mytime) {
        GunScript.isDroneView = false;
        transform.gameObject.SetActive (false);
        SDroneMoving.gamePlayCamObj.SetActive (false);
        SDroneMoving.defaultCam.SetActive (true);
        isTime = false;
      }
    }

    // This runs in the same frame as the click, because the input stage above sets isDrop before
    // this check.
    if (isDrop) {
      print ("True");
      isDrop = false;
      isHiting = false;
      GunScript.isDroneActive = false;
      // A miss spawns no explosion and only starts the countdown.
      if (hit.collider == null) {
        isTime = true;
      } else if (hit.collider.gameObject.tag == "MachineGun" ||
        hit.collider.gameObject.tag == "MachineGun2" ||
        hit.collider.gameObject.tag == "MachineGun3" ||
        hit.collider.gameObject.tag == "MachineGun4" ||
        hit.collider.gameObject.tag == "MachineGun5" ||
        hit.collider.gameObject.tag == "MachineGun6" ||
        hit.collider.gameObject.tag == "MachineGun7" ||
        hit.collider.gameObject.tag == "MachineGun8") {
        isTime = true;
        GameObject SuccessSplash = (GameObject)Instantiate (droneExplosion, hitPosition, transform.rotation);
        hit.transform.gameObject.SetActive (false);

        GameControllerScript.machineGunDestroyedCount++;
      } else if (hit.collider.gameObject.tag == "Enemy1" ||
        hit.collider.gameObject.tag == "Enemy2" ||
        hit.collider.gameObject.tag == "Enemy3" ||
        hit.collider.gameObject.tag == "Enemy4" ||
        hit.collider.gameObject.tag == "Enemy5" ||
        hit.collider.gameObject.tag == "Enemy6" ||
        hit.collider.gameObject.tag == "Enemy7" ||
        hit.collider.gameObject.tag == "Enemy8" ||
        hit.collider.gameObject.tag == "Enemy9" ||
        hit.collider.gameObject.tag == "Enemy10" ||
        hit.collider.gameObject.tag == "Enemy11" ||
        hit.collider.gameObject.tag == "Enemy12") {
        isTime = true;
        GameObject SuccessSplash = (GameObject)Instantiate (droneExplosion, hitPosition, transform.rotation);
        hit.transform.gameObject.SetActive (false);
        GameControllerScript.tankDestroyedCount++;
      } else if (hit.collider.gameObject.tag == "CannonNormal1" ||
        hit.collider.gameObject.tag == "CannonNormal2" ||
        hit.collider.gameObject.tag == "CannonNormal3" ||
        hit.collider.gameObject.tag == "CannonNormal4" ||
        hit.collider.gameObject.tag == "RocketLancher" ||
        hit.collider.gameObject.tag == "OilTanker1" ||
        hit.collider.gameObject.tag == "OilTanker2" ||
        hit.collider.gameObject.tag == "OilTanker3" ||
        hit.collider.gameObject.tag == "OilTanker4" ||
        hit.collider.gameObject.tag == "OilTanker5" ||
        hit.collider.gameObject.tag == "OilTanker6" ||
        hit.collider.gameObject.tag == "OilTanker7" ||
        hit.collider.gameObject.tag == "OilTanker8" ||
        hit.collider.gameObject.tag == "OilTanker9" ||
        hit.collider.gameObject.tag == "OilTanker10" ||
        hit.collider.gameObject.tag == "OilTanker11" ||
        hit.collider.gameObject.tag == "OilTanker12") {
        isTime = true;
        GameObject SuccessSplash = (GameObject)Instantiate (droneExplosion, hitPosition, transform.rotation);
        hit.transform.gameObject.SetActive (false);
      } else {
        // Any other tagged surface gets an explosion that is removed after two seconds, and the
        // hit object stays active.
        GameObject SuccessSplash = (GameObject)Instantiate (droneExplosion, hitPosition, transform.rotation);
        Destroy (SuccessSplash, 2f);
        isTime = true;
      }
    }



  }

  public virtual void Main ()
  {

  }
}
