// Stand-in for the Unity engine's immediate-mode GUI, textures and cameras (Unity is not on this machine):
// each GUI call is recorded for the host; a button is pressed by this frame's click or began touch.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class GUIText : Behaviour { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public static class GUI
	{
		/// <summary>
		/// Nothing here reads GUI.skin; in Unity it supplies the default styles of every GUI call.
		/// </summary>
		public static GUISkin skin;
		public static Color color = Color.white;
		public static int depth;

		public static void DrawTexture(Rect position, Texture image)
		{
			if (!image)
				Host.Write("Warning: null texture passed to GUI.DrawTexture");
			else
				Host.Draw("texture", position, image.name);
		}

		public static void Label(Rect position, string text) { Host.Draw("label", position, text); }
		/// <summary>
		/// The style is ignored here and the label is recorded like the unstyled one; Unity draws
		/// with the style's font, size and colours.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

		public static bool Button(Rect position, string text)
		{
			Host.Draw("button", position, text);
			return Host.Press(position);
		}
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, Texture image) { return Button(position, image ? image.name : null); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}

		internal float halfHeight { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		internal float aspect { get { return (float)Screen.width / Screen.height; } }

		// A pinhole camera at the transform looking along its forward axis.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((p.x / (p.z * halfHeight * aspect) + 1) / 2 * Screen.width, (p.y / (p.z * halfHeight) + 1) / 2 * Screen.height, p.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 d = new Vector3((position.x / Screen.width * 2 - 1) * halfHeight * aspect, (position.y / Screen.height * 2 - 1) * halfHeight, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}

	public static class GeometryUtility
	{
		// Left, right, bottom, top, near and far planes, normals pointing inside.
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Quaternion q = camera.transform.rotation;
			Vector3 p = camera.transform.position, f = q * Vector3.forward;
			float h = camera.halfHeight, w = h * camera.aspect;
			return new Plane[] {
				new Plane(q * new Vector3(1, 0, w), p), new Plane(q * new Vector3(-1, 0, w), p),
				new Plane(q * new Vector3(0, 1, h), p), new Plane(q * new Vector3(0, -1, h), p),
				new Plane(f, p + f * 0.3f), new Plane(-f, p + f * 1000) };
		}
	}
}
