// Stand-in for the game engine (UnityEngine), a host program these machines lack: the objects,
// components and value types that the scripts call, each doing its plain work. Engine.cs runs them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which clones any Object, this stub casts to GameObject, and each component
		/// is a shallow copy, so a field that points at an object of the original keeps pointing
		/// there, where Unity retargets references inside the copied hierarchy.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				Component clone = component.Copy();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
				{
					behaviour.started = false;
				}
				copy.components.Add(clone);
			}
			return copy;
		}

		/// <summary>Removes the object after t seconds of scaled time; 0 removes it at the frame's end.</summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.After(t, null, () =>
			{
				if (obj is GameObject gameObject)
				{
					Engine.Remove(gameObject);
				}
				else if (obj is Component component)
				{
					component.gameObject.components.Remove(component);
				}
			});
		}

		/// <summary>
		/// Unity's ToString adds the type in parentheses after the name; here it is the name alone,
		/// which is what the show command prints for textures.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool active = true;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		public Animation animation => GetComponent<Animation>();

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>The first active object of the scene with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.active && o.name == name);
		}

		public void SendMessage(string methodName)
		{
			if (!Engine.Send(this, methodName, null) && active)
			{
				Engine.Print("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public new string name => gameObject.name;

		public string tag => gameObject.tag;

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();

		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.After(time, gameObject, () => Engine.Call(this, methodName, null));
		}
	}

	public enum Space
	{
		Self,
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		/// <summary>
		/// The stub adds the angles to the stored Euler angles, where Unity turns the rotation in
		/// local space; results differ once turns about different axes combine.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Vector3 angles = rotation.eulerAngles;
			rotation.eulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);
		}

		/// <summary>Undoes the position, then the Euler rotation (applied Z, then X, then Y).</summary>
		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = point - position;
			Vector3 a = rotation.eulerAngles * (MathF.PI / 180);
			float c = MathF.Cos(-a.y), s = MathF.Sin(-a.y);
			p = new Vector3(p.x * c + p.z * s, p.y, -p.x * s + p.z * c);
			c = MathF.Cos(-a.x);
			s = MathF.Sin(-a.x);
			p = new Vector3(p.x, p.y * c - p.z * s, p.y * s + p.z * c);
			c = MathF.Cos(-a.z);
			s = MathF.Sin(-a.z);
			return new Vector3(p.x * c - p.y * s, p.x * s + p.y * c, p.z);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture : Component
	{
		public Texture texture;

		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return screenPosition.x >= pixelInset.x && screenPosition.x <= pixelInset.x + pixelInset.width
				&& screenPosition.y >= pixelInset.y && screenPosition.y <= pixelInset.y + pixelInset.height;
		}
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Engine.Print("sound: " + name);
		}
	}

	/// <summary>Clips are blank placeholders, so a clip has ended by the frame after it was played.</summary>
	public class Animation : Component
	{
		string clip;

		long frame;

		public void Play(string animation)
		{
			clip = animation;
			frame = Engine.frame;
			Engine.Print("animation: " + name + " plays " + animation);
		}

		public bool IsPlaying(string name)
		{
			return clip == name && frame == Engine.frame;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public float mass = 1;

		/// <summary>
		/// The stub changes velocity at once by force × 0.02 / mass, the step of Unity's default
		/// fixed time, and nothing in the stub moves a body by its velocity or by gravity, unlike
		/// Unity's physics.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * (0.02F / mass);
		}
	}

	/// <summary>A box of the given size around its transform's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Vector3 point;

		public Collider collider;
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject camera = Engine.objects.Find(o => o.active && o.tag == "MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		/// <summary>Straight ahead (+z) from the screen point; screen units are world units.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = new Vector3(position.x, position.y, transform.position.z), direction = new Vector3(0, 0, 1) };
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81F, 0);

		/// <summary>The nearest active collider box that the ray crosses within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject o in Engine.objects)
			{
				Collider collider = o.GetComponent<Collider>();
				if (!o.active || collider == null)
				{
					continue;
				}
				float near = 0, far = maxDistance;
				for (int i = 0; i < 3; i++)
				{
					float low = o.transform.position[i] - collider.size[i] / 2, high = o.transform.position[i] + collider.size[i] / 2;
					if (ray.direction[i] == 0)
					{
						if (ray.origin[i] < low || ray.origin[i] > high)
						{
							far = -1;
						}
						continue;
					}
					float t1 = (low - ray.origin[i]) / ray.direction[i], t2 = (high - ray.origin[i]) / ray.direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < nearest)
				{
					nearest = near;
					hitInfo.point = ray.origin + ray.direction * near;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log: " + message);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		/// <summary>Lerps the short way round, in degrees.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
			{
				delta -= 360;
			}
			return a + delta * Math.Clamp(t, 0, 1);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>min included, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 down => new Vector3(0, -1, 0);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public float this[int index] => index == 0 ? x : index == 1 ? y : z;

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

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
		}
	}

	/// <summary>Keeps the Euler angles it is given and reads them back within [0, 360).</summary>
	public struct Quaternion
	{
		Vector3 angles;

		public Vector3 eulerAngles
		{
			get { return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z)); }
			set { angles = value; }
		}

		static float Wrap(float angle)
		{
			float wrapped = angle % 360;
			return wrapped < 0 ? wrapped + 360 : wrapped;
		}
	}
}
