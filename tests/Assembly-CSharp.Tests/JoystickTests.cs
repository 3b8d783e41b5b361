/*
 * Drives one joystick pad through a touch at its centre, a drag to its right edge and a lift. The
 * pad spans x 100 to 180 around a centre of (140, 90), so x 180 reads as full right (1) with no
 * vertical part, and lifting returns it to 0.
 */
using UnityEngine;
using Xunit;

public class JoystickTests : GameTest
{
	[Fact]
	public void HeldAtRightEdgeThenLifted()
	{
		GameObject pad = new GameObject("Pad");
		pad.AddComponent<GUITexture>().pixelInset = new Rect(100, 50, 80, 80);
		Joystick joystick = pad.AddComponent<Joystick>();
		Host.Frame();
		Host.Touch(140, 90);
		Host.Frame();
		Host.Touch(180, 90);
		Host.Frame();
		Assert.Equal(1, joystick.position.x);
		Assert.Equal(0, joystick.position.y);
		Assert.True(joystick.IsFingerDown());
		Host.Lift();
		Host.Frame();
		Assert.Equal(0, joystick.position.x);
		Assert.False(joystick.IsFingerDown());
	}
}
