// Stand-in for the game engine's objects and components (UnityEngine), not the engine itself: a scene is a list
// of named GameObjects, each with a Transform, a Renderer, a Collider and an Animation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// The copy is "NAME(Clone)" at that pose; components are not copied.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj, float t = 0) {
			if (obj is GameObject)
				Engine.destroyed.Add((GameObject)obj);
		}

		// An array of exactly the asked type.
		public static Object[] FindObjectsOfType (Type type) {
			Object[] found = Engine.scene.Concat<Object>(Engine.scene.SelectMany(g => g.components)).Where(type.IsInstanceOfType).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			found.CopyTo(result, 0);
			return result;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public Renderer renderer;
		public Collider collider;
		public Animation animation;

		public GameObject (string name) {
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			renderer = (Renderer)AddComponent(typeof(Renderer));
			collider = (Collider)AddComponent(typeof(Collider));
			animation = (Animation)AddComponent(typeof(Animation));
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public static GameObject Find (string name) {
			return Engine.scene.FirstOrDefault(g => g.name == name);
		}

		// Adding a script calls its Awake.
		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			foreach (var field in type.GetFields())
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
					field.SetValue(component, new GUIStyle());
			Engine.Send(component, "Awake");
			return component;
		}

		public Component GetComponent (Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component {
			return (T)GetComponent(typeof(T));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		Quaternion turn = Quaternion.identity;
		Vector3 angles;
		public Vector3 position;
		public Transform parent;

		public Quaternion rotation { get { return turn; } set { turn = value; angles = value.eulerAngles; } }
		// Reads back the angles that were set.
		public Vector3 eulerAngles { get { return angles; } set { angles = value; turn = Quaternion.Euler(value.x, value.y, value.z); } }

		public void Translate (float x, float y, float z) { position = position + turn * new Vector3(x, y, z); }
		public void Rotate (float x, float y, float z) { rotation = turn * Quaternion.Euler(x, y, z); }
		public Vector3 TransformDirection (Vector3 direction) { return turn * direction; }

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * turn;
		}
	}

	public class Material {
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetTexture (string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture (string propertyName) { return textures.GetValueOrDefault(propertyName); }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class Animation : Component {
		public void Play (string animation) { Engine.Print("animation " + name + " plays " + animation); }
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Camera : Component {
		public static Camera main { get { return (Camera)FindObjectsOfType(typeof(Camera)).FirstOrDefault(); } }
		public static Camera mainCamera { get { return main; } }
		public Vector3 ScreenToViewportPoint (Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
		// The host says what lies under the pointer, so the ray carries nothing.
		public Ray ScreenPointToRay (Vector3 position) { return new Ray(); }
	}

	// Mass 1: each physics step adds gravity and the forces given since the last step to velocity, then velocity to position.
	public class Rigidbody : Component {
		public Vector3 velocity;
		internal Vector3 force;
		public void AddForceAtPosition (Vector3 force, Vector3 position) { this.force = this.force + force; }
	}

	public class Texture : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Font : Object { }
}
