// Stand-in for the Unity engine, a host that is not rebuilt here: only the members that the
// project's scripts call, real arithmetic where they compute, and the engine's frame loop (Engine.Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		/// <summary>
		/// Equality here is exact per component, while Unity's Vector3 == also counts approximately
		/// equal vectors as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 gap = target - current;
			float distance = MathF.Sqrt(gap.x * gap.x + gap.y * gap.y + gap.z * gap.z);
			return distance <= maxDistanceDelta ? target : current + gap * (maxDistanceDelta / distance);
		}

		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Vector2
	{
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public static class Time
	{
		/// <summary>
		/// Time.deltaTime is fixed at 0.02 in this stub, while Unity gives the measured frame time.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class WaitForEndOfFrame
	{
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
	}

	public class GameObject
	{
		public Transform transform = new Transform();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			// Awake waits for the next Engine.Frame here, while Unity runs it during AddComponent.
			T component = new T();
			component.transform = transform;
			Engine.Add(component);
			return component;
		}
	}

	public class MonoBehaviour
	{
		public Transform transform { get; internal set; }

		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		public void StopAllCoroutines() => Engine.Stop(this);
	}

	public static class Engine
	{
		static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> added = new List<MonoBehaviour>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		internal static void Add(MonoBehaviour component) => added.Add(component);

		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((owner, routine));
		}

		internal static void Stop(MonoBehaviour owner) => coroutines.RemoveAll(running => running.owner == owner);

		// Drops the scene's objects and their coroutines, as loading another scene does.
		internal static void Clear()
		{
			components.Clear();
			added.Clear();
			coroutines.Clear();
		}

		/// <summary>
		/// One frame: Awake then Start on the new components, FixedUpdate and LateUpdate on all,
		/// then one step of each running coroutine.
		/// </summary>
		public static void Frame()
		{
			MonoBehaviour[] fresh = added.ToArray();
			added.Clear();
			components.AddRange(fresh);
			Send(fresh, "Awake");
			Send(fresh, "Start");
			// Update is never sent, unlike Unity, which calls it every frame.
			Send(components.ToArray(), "FixedUpdate");
			Send(components.ToArray(), "LateUpdate");
			// Each coroutine steps once after LateUpdate whatever it yielded, so WaitForEndOfFrame
			// gets no special timing.
			coroutines.RemoveAll(running => !running.routine.MoveNext());
		}

		static void Send(MonoBehaviour[] targets, string message)
		{
			foreach (MonoBehaviour target in targets)
				target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(target, null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene last asked for.
		public static string requested;

		public static void LoadScene(string sceneName)
		{
			requested = sceneName;
			Debug.Log("LoadScene: " + sceneName);
			// Objects are dropped immediately, while Unity's LoadScene finishes on the next frame.
			Engine.Clear();
		}
	}
}
