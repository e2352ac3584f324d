// Stand-in for the Unity engine: time, input, the GUI, art and the 2D physics components, as the game's scripts use them.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static HashSet<string> buttons = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out var value) ? value : 0;
		}
	}

	// Draws nothing: the labels of the frame's GUI pass are kept for the host to read.
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		public static void Label(Rect position, string text) { Engine.labels.Add((position, text)); }
	}

	public class GUISkin
	{
		public Font font;
	}

	public class Font : Object { }

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
	}

	// Touches are not simulated: the host says which objects start or stop overlapping.
	public class Collider2D : Component { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float drag;
		internal Vector2 force;
		internal float torque, angularVelocity;

		public void AddForce(Vector2 force) { this.force = this.force + force; }
		public void AddTorque(float torque) { this.torque += torque; }
	}
}
