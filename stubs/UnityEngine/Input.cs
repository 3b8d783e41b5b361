// Stand-in for the Unity engine's input (Unity is not on this machine): keys, axes, mouse and touches
// as the host feeds them for the frame.
using System;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Escape = 27, LeftControl = 306 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Host.held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Host.down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Host.up.Contains(key); }
		public static float GetAxis(string axisName) { return Host.axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static Vector3 mousePosition { get { return Host.mousePosition; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.clicked; }
		public static int touchCount { get { return Host.touches.Count; } }

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= Host.touches.Count)
				throw new ArgumentException("Index out of bounds.");
			return Host.touches[index];
		}
	}
}
