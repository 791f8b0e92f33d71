// Stand-in for the Unity engine (not Unity itself): game objects, their components and assets, with
// Unity's names. It renders nothing and plays no sound; Host.cs runs the scripts' messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Host.Instantiate(original is Component c ? c.gameObject : (GameObject)original, position, rotation);

		public static void Destroy(Object obj) => Host.Destroy(obj, 0f, true);
		public static void Destroy(Object obj, float t) => Host.Destroy(obj, t, false);

		public static void DontDestroyOnLoad(Object target) =>
			((target as Component)?.gameObject ?? (GameObject)target).transform.Root().gameObject.keep = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, asset, destroyed, keep;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			if (value) Host.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component
		{
			var component = (T)Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script && activeInHierarchy && !Host.building) Host.Awake(script);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy) return null;
			return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		public static GameObject Find(string name) => Host.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is only a flag: changing it calls no OnEnable or OnDisable, which Unity sends when
		/// a behaviour's enabled changes.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time);
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		internal Transform Root() => parent == null ? this : parent.Root();
		internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);

		public void Translate(Vector3 translation) => Translate(translation, Space.Self);
		public void Translate(Vector3 translation, Space relativeTo) =>
			position += relativeTo == Space.World ? translation : rotation * translation;

		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.magnitude > 1e-5f) rotation = Quaternion.LookRotation(direction, Vector3.up);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main => Host.scene.Where(o => o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		/// <summary>A pinhole camera with a 60° vertical field of view; z is the distance in front.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float focal = Screen.height / 2f / (float)Math.Tan(Math.PI / 6);
			float z = Math.Max(local.z, 1e-4f);
			return new Vector3(Screen.width / 2f + local.x * focal / z, Screen.height / 2f + local.y * focal / z, local.z);
		}
	}

	public class Renderer : Component
	{
		/// <summary>Host control: the size of the bounds, which the scene gives.</summary>
		public Vector3 boundsSize = new Vector3(1, 1, 1);
		public Material material { get; } = new Material();
		public Bounds bounds => new Bounds(transform.position, boundsSize);

		/// <summary>True while the projected bounds overlap the main camera's screen in front of it.</summary>
		public bool isVisible
		{
			// The value is worked out at each read from the main camera alone. Unity instead
			// reports whether any camera, including the editor's, renders the object.
			get
			{
				Camera camera = Camera.main;
				if (camera == null) return false;
				Bounds b = bounds;
				var points = new List<Vector3>();
				foreach (float x in new[] { b.min.x, b.max.x })
					foreach (float y in new[] { b.min.y, b.max.y })
						foreach (float z in new[] { b.min.z, b.max.z })
						{
							Vector3 p = camera.WorldToScreenPoint(new Vector3(x, y, z));
							if (p.z > 0.01f) points.Add(p);
						}
				return points.Count > 0 && points.Min(p => p.x) <= Screen.width && points.Max(p => p.x) >= 0
					&& points.Min(p => p.y) <= Screen.height && points.Max(p => p.y) >= 0;
			}
		}
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
		public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var o) ? o : new Vector2(0, 0);
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Animator : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// The width and height are ignored and the texture holds no pixels. Unity's constructor
		/// makes a texture of that size.
		/// </summary>
		public Texture2D(int width, int height) { }
	}
}
