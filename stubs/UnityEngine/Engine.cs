// Stand-in for the Unity engine: the frame loop. Not Unity's own API: the host clears the scene,
// sets input, queues clicks and touches, runs frames and reads the labels drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		internal static List<(GameObject target, float time)> destroys = new List<(GameObject, float)>();
		internal static List<(Rect position, string text)> labels = new List<(Rect, string)>();
		private static List<GameObject> clicks = new List<GameObject>();
		private static List<(GameObject a, GameObject b, bool start)> touches = new List<(GameObject, GameObject, bool)>();
		private static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// What the last GUI pass drew.
		public static IReadOnlyList<(Rect position, string text)> Labels { get { return labels; } }

		public static void Clear()
		{
			objects.Clear();
			coroutines.Clear();
			destroys.Clear();
			labels.Clear();
			clicks.Clear();
			touches.Clear();
			Input.buttons.Clear();
			Input.axes.Clear();
			Time.time = 0;
		}

		public static void SetButton(string buttonName, bool held)
		{
			if (held)
				Input.buttons.Add(buttonName);
			else
				Input.buttons.Remove(buttonName);
		}

		public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }

		// A mouse click on the object, delivered in the next frame.
		public static void Click(GameObject target) { clicks.Add(target); }

		// The two objects start (or stop) overlapping; each hears of it in the next frame.
		public static void Touch(GameObject a, GameObject b, bool start = true) { touches.Add((a, b, start)); }

		// One frame, in Unity's order; objects made and coroutines started during it go on from the next.
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			var scene = objects.ToArray();
			var waiting = coroutines.ToArray();
			foreach (var behaviour in Running(scene, false))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			Broadcast(scene, "FixedUpdate");
			foreach (var body in scene.Where(o => o.activeInHierarchy && !o.destroyed).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
				Move(body);
			foreach (var (a, b, start) in touches)
			{
				Trigger(a, b, start);
				Trigger(b, a, start);
			}
			touches.Clear();
			foreach (var target in clicks.Where(o => o.activeInHierarchy))
				foreach (var behaviour in target.components.OfType<Behaviour>().ToArray())
					Send(behaviour, "OnMouseDown");
			clicks.Clear();
			Broadcast(scene, "Update");
			foreach (var coroutine in waiting)
				if (coroutines.Contains(coroutine) && !coroutine.routine.MoveNext())
					coroutines.Remove(coroutine);
			Broadcast(scene, "LateUpdate");
			labels.Clear();
			Broadcast(scene, "OnGUI");
			foreach (var due in destroys.Where(d => d.time <= Time.time).ToArray())
			{
				destroys.Remove(due);
				Remove(due.target);
			}
		}

		private static IEnumerable<Behaviour> Running(GameObject[] scene, bool started)
		{
			foreach (var gameObject in scene)
				foreach (var behaviour in gameObject.components.OfType<Behaviour>().ToArray())
					if (!gameObject.destroyed && gameObject.activeInHierarchy && behaviour.started == started)
						yield return behaviour;
		}

		private static void Broadcast(GameObject[] scene, string message)
		{
			foreach (var behaviour in Running(scene, true))
				Send(behaviour, message);
		}

		// Force into velocity, drag slows it, velocity into position; torque turns the body.
		private static void Move(Rigidbody2D body)
		{
			body.velocity = (body.velocity + body.force * Time.deltaTime) * (1 / (1 + body.drag * Time.deltaTime));
			body.angularVelocity += body.torque * Time.deltaTime;
			body.force = new Vector2(0, 0);
			body.torque = 0;
			if (body.velocity.x != 0 || body.velocity.y != 0)
				body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
			if (body.angularVelocity != 0)
				body.transform.rotation = body.transform.rotation * Quaternion.Euler(0, 0, body.angularVelocity * Time.deltaTime);
		}

		private static void Trigger(GameObject self, GameObject other, bool start)
		{
			if (!self.activeInHierarchy || self.destroyed)
				return;
			var collider = other.GetComponent<Collider2D>();
			foreach (var behaviour in self.components.OfType<Behaviour>().ToArray())
			{
				Send(behaviour, start ? "OnTriggerEnter2D" : "OnTriggerExit2D", collider);
				if (start)
					Send(behaviour, "OnTriggerStay2D", collider);
			}
		}

		private static void Remove(GameObject gameObject)
		{
			if (gameObject.destroyed)
				return;
			gameObject.destroyed = true;
			objects.Remove(gameObject);
			coroutines.RemoveAll(c => c.owner.gameObject == gameObject);
			foreach (var child in gameObject.transform.children.ToArray())
				Remove(child.gameObject);
		}

		// The behaviours of the object and of its active descendants.
		internal static List<Behaviour> Behaviours(GameObject gameObject)
		{
			var found = gameObject.components.OfType<Behaviour>().ToList();
			foreach (var child in gameObject.transform.children.Where(c => c.gameObject.activeSelf))
				found.AddRange(Behaviours(child.gameObject));
			return found;
		}

		internal static void Awake(GameObject gameObject)
		{
			if (!gameObject.activeInHierarchy)
				return;
			foreach (var behaviour in Behaviours(gameObject).Where(b => !b.awoken))
			{
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
		}

		// Calls the message's method if the script has one; one that returns IEnumerator runs as a
		// coroutine. As in Unity, an exception is logged and the frame goes on.
		internal static void Send(Behaviour behaviour, string message, params object[] args)
		{
			var key = (behaviour.GetType(), message);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				if (method.Invoke(behaviour, args) is IEnumerator routine)
					((MonoBehaviour)behaviour).StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
