using UnityEngine;

/// <summary>
/// Touch pad on the GUITexture of its object: a touch that begins inside the pixelInset holds the pad
/// until it lifts, and position is its offset from the centre over half the size, -1 to 1 per axis.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour {
	[System.NonSerialized]
	public static bool showlevelcompletemenu;

	public Vector2 position;
	int lastFingerId = -1;

	public virtual void Update () {
		Rect zone = guiTexture.pixelInset;
		bool held = false;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (lastFingerId == -1 && touch.phase == TouchPhase.Began && zone.Contains(touch.position))
				lastFingerId = touch.fingerId;
			if (touch.fingerId == lastFingerId && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) {
				held = true;
				position.x = Mathf.Clamp((touch.position.x - zone.center.x) / (zone.width / 2), -1, 1);
				position.y = Mathf.Clamp((touch.position.y - zone.center.y) / (zone.height / 2), -1, 1);
			}
		}
		if (!held)
			ResetJoystick();
	}

	public bool IsFingerDown () {
		return lastFingerId != -1;
	}

	public void Disable () {
		enabled = false;
		ResetJoystick();
	}

	void ResetJoystick () {
		lastFingerId = -1;
		position = new Vector2(0, 0);
	}
}
