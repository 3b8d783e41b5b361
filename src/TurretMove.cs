/*
 * In the editor only, while the rotate joystick is touched, turns the turret about its local Z
 * axis by 1.2 times the horizontal axis, falling back to the joystick's dominant axis when that
 * axis reads zero.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretMove : MonoBehaviour
{
	public GameObject playerTurret;

	public Joystick rotateJoystick;

	public GUITexture targetObject;

	public TurretMove()
	{
	}

	public virtual void FixedUpdate()
	{
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (rotateJoystick.IsFingerDown())
			{
				float h;
				h = Input.GetAxis("Horizontal") == 0 ? joyStickInput(rotateJoystick) : Input.GetAxis("Horizontal");
				playerTurret.transform.Rotate(0, 0, h * 1.2f);
			}
		}
	}

	public virtual float joyStickInput(Joystick joystick)
	{
		Vector2 joystickPosition;
		int signX;
		int signy;
		joystickPosition = new Vector2(Mathf.Abs(joystick.position.x), Mathf.Abs(joystick.position.y));
		signX = joystick.position.x <= 0 ? -1 : 1;
		signy = joystick.position.y <= 0 ? -1 : 1;
		// Returns the larger-magnitude axis with its sign, so (0.3, -0.8) gives -0.8; ties pick y.
		return joystickPosition.x <= joystickPosition.y ? joystickPosition.y * signy : joystickPosition.x * signX;
	}

	public virtual void Main()
	{
	}
}
