// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// scripts, the game's classes and the start call. Plain and in memory: it draws nothing and plays
// nothing; it keeps the scene's objects and their state so that the scripts run and their results
// can be read. The start (example/) drives it: frames, time, input and level loads.
// Quaternion keeps Euler angles in degrees in x, y and z. The camera is orthographic, one screen
// pixel to one world unit, with depth along z from the camera.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#pragma warning disable 660, 661

namespace UnityEngine
{
	/// <summary>
	/// Anything with a name; once destroyed it compares equal to null, as in Unity.
	/// </summary>
	public class Object
	{
		bool destroyed;

		public virtual string name { get; set; }

		static object Alive(Object obj)
		{
			return (object)obj == null || obj.destroyed ? null : obj;
		}

		public static bool operator ==(Object a, Object b)
		{
			return Alive(a) == Alive(b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Clones the GameObject (or the GameObject of the component given) with copies of all its
		/// components, names it "name(Clone)", places it in the scene, and returns the clone or its
		/// component of the type given.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.components.Clear();
			foreach (Component component in source.components)
			{
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return original is GameObject ? (T)(Object)clone : (T)(Object)clone.components[source.components.IndexOf((Component)(Object)original)];
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	/// <summary>
	/// An object of the scene, with its components.
	/// </summary>
	public class GameObject : Object
	{
		/// <summary>
		/// The loaded scene's objects, as the engine keeps them.
		/// </summary>
		[NonSerialized]
		public static List<GameObject> scene;

		public bool active;

		internal List<Component> components;

		static GameObject()
		{
			scene = new List<GameObject>();
		}

		public GameObject(string name)
		{
			this.name = name;
			active = true;
			components = new List<Component>();
			AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform
		{
			get { return GetComponent<Transform>(); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return scene.Find(obj => obj.active && obj.name == name);
		}

		/// <summary>
		/// Calls the public method of that name on each component that has it, with the value if
		/// the method takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				var method = component.GetType().GetMethod(methodName);
				if (method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}
	}

	/// <summary>
	/// A part of a GameObject; its name is its GameObject's.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// A component that can be enabled.
	/// </summary>
	public class Behaviour : Component
	{
	}

	/// <summary>
	/// The base of the game's scripts.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Position and rotation; Translate and Rotate work in world axes.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler(new Vector3(rotation.x, rotation.y, rotation.z) + eulers);
		}
	}

	/// <summary>
	/// A point or a direction.
	/// </summary>
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down
		{
			get { return new Vector3(0, -1, 0); }
		}

		public static Vector3 left
		{
			get { return new Vector3(-1, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>
	/// A rotation, kept as Euler angles in degrees in x, y and z.
	/// </summary>
	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { x = euler.x, y = euler.y, z = euler.z };
		}

		public override string ToString()
		{
			return new Vector3(x, y, z).ToString();
		}
	}

	/// <summary>
	/// Game time, set by the start each frame.
	/// </summary>
	public static class Time
	{
		[NonSerialized]
		public static float timeScale;

		[NonSerialized]
		public static float time;

		[NonSerialized]
		public static float deltaTime;

		static Time()
		{
			timeScale = 1f;
		}
	}

	/// <summary>
	/// Random numbers.
	/// </summary>
	public static class Random
	{
		[NonSerialized]
		static System.Random random;

		static Random()
		{
			random = new System.Random();
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	/// <summary>
	/// Math on floats.
	/// </summary>
	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;

		public static float Atan2(float y, float x)
		{
			return (float)Math.Atan2(y, x);
		}
	}

	/// <summary>
	/// The log, to the console.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Draws its GameObject with a material.
	/// </summary>
	public class Renderer : Component
	{
		/// <summary>
		/// A value, so each clone has its own, as Unity gives each renderer its own material.
		/// </summary>
		public Material material;
	}

	/// <summary>
	/// What a renderer shows.
	/// </summary>
	public struct Material
	{
		public Texture mainTexture;
	}

	/// <summary>
	/// A picture: a blank placeholder with a name.
	/// </summary>
	public class Texture : Object
	{
	}

	/// <summary>
	/// A picture: a blank placeholder with a name.
	/// </summary>
	public class Texture2D : Texture
	{
	}

	/// <summary>
	/// A sound: a blank placeholder with a name.
	/// </summary>
	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Plays sounds; there is no sound device here, so it writes what it plays to the console.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("plays " + clip.name + " at " + position);
		}
	}

	/// <summary>
	/// Emits particles; draws nothing here.
	/// </summary>
	public class ParticleEmitter : Component
	{
	}

	/// <summary>
	/// Text in the world.
	/// </summary>
	public class TextMesh : Component
	{
		public string text;
	}

	/// <summary>
	/// Text on the screen.
	/// </summary>
	public class GUIText : Behaviour
	{
	}

	/// <summary>
	/// A picture on the screen.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	/// <summary>
	/// A physics body.
	/// </summary>
	public class Rigidbody : Component
	{
	}

	/// <summary>
	/// A trigger volume: the unit square around its GameObject's position.
	/// </summary>
	public class Collider : Component
	{
	}

	/// <summary>
	/// The platforms Application.platform tells.
	/// </summary>
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		LinuxPlayer = 13
	}

	/// <summary>
	/// Level loads, recorded for the start to build, and the platform.
	/// </summary>
	public static class Application
	{
		/// <summary>
		/// The level asked for in this frame, if any.
		/// </summary>
		[NonSerialized]
		public static int? levelToLoad;

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}
	}

	/// <summary>
	/// The assets of the project's Resources folder, registered by the start.
	/// </summary>
	public static class Resources
	{
		[NonSerialized]
		public static Dictionary<string, Object> assets;

		static Resources()
		{
			assets = new Dictionary<string, Object>();
		}

		public static Object Load(string path)
		{
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset : null;
		}
	}

	/// <summary>
	/// The frame's input, set by the start.
	/// </summary>
	public static class Input
	{
		[NonSerialized]
		public static Vector3 mousePosition;

		[NonSerialized]
		public static float scrollWheel;

		[NonSerialized]
		public static bool leftButtonDown;

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse ScrollWheel" ? scrollWheel : 0f;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && leftButtonDown;
		}
	}

	/// <summary>
	/// An orthographic camera looking along z: one screen pixel to one world unit, the screen's
	/// origin at the camera.
	/// </summary>
	public class Camera : Behaviour
	{
		public float aspect;

		public static Camera main
		{
			get { return GameObject.Find("Main Camera").GetComponent<Camera>(); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position - transform.position;
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position + transform.position;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
		}
	}

	/// <summary>
	/// A ray from a point along z.
	/// </summary>
	public struct Ray
	{
		public Vector3 origin;
	}

	/// <summary>
	/// What a ray hit.
	/// </summary>
	public struct RaycastHit
	{
		public Collider collider;
	}

	/// <summary>
	/// Ray casts.
	/// </summary>
	public static class Physics
	{
		/// <summary>
		/// Hits the nearest active collider whose unit square around its position holds the ray's x
		/// and y.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit
			{
				collider = GameObject.scene
					.Where(obj => obj.active && obj.GetComponent<Collider>() != null)
					.Where(obj => Math.Abs(obj.transform.position.x - ray.origin.x) <= 0.5f && Math.Abs(obj.transform.position.y - ray.origin.y) <= 0.5f)
					.OrderBy(obj => obj.transform.position.z)
					.Select(obj => obj.GetComponent<Collider>())
					.FirstOrDefault()
			};
			return hitInfo.collider != null;
		}
	}
}
