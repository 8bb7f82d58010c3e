// A plain stand-in for the Unity engine: only the members that src/ and example/ call; no physics, rendering or sound.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		List<Component> components = new List<Component> ();

		public GameObject ()
		{
			transform = AddComponent<Transform> ();
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		// Calls the named method, private ones too, on each component that has it.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T[] GetComponents<T> ()
		{
			return gameObject.GetComponents<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Quaternion
	{
		public float z, w;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
	}

	public struct JointMotor2D
	{
		public float motorSpeed { get; set; }
		public float maxMotorTorque { get; set; }
	}

	public class WheelJoint2D : Component
	{
		public JointMotor2D motor { get; set; }
	}

	public class Collision2D
	{
	}

	// A blank placeholder clip: it has a length and no samples.
	public class AudioClip
	{
		public float length { get; private set; }

		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { length = (float) lengthSamples / frequency };
		}
	}

	// Makes no sound: a source plays for its clip's length of game time.
	public class AudioSource : Component
	{
		public AudioClip clip;
		float end;

		public bool isPlaying { get { return Time.time < end; } }

		public void Play ()
		{
			end = Time.time + clip.length;
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1.0f;
		public static float deltaTime { get { return 0.02f; } }
		// Game time; the example moves it on by deltaTime each frame.
		public static float time;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public static class Application
	{
		// The engine's part, which the example does: the scenes in build order, loading one, and ending.
		public static string[] scenes;
		public static System.Action<int> load;
		public static System.Action quit;

		public static int loadedLevel { get; private set; }

		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			load (index);
		}

		public static void LoadLevel (string name)
		{
			LoadLevel (System.Array.IndexOf (scenes, name));
		}

		public static void Quit ()
		{
			quit ();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp (PointerEventData eventData);
	}
}
