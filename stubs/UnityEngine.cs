// Plain stand-in of the Unity engine (namespace UnityEngine): only the members that the game's
// scripts and the example host call. It keeps the object tree, components and simple values;
// it draws nothing and plays no sound, and the host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		private bool destroyed;

		/// <summary>
		/// False once the object has been destroyed, as Unity's destroyed objects test false.
		/// </summary>
		public static implicit operator bool(Object obj){
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>
		/// Destroys at once: OnDestroy runs on the object's behaviours and those of its children,
		/// and a root object leaves the running scene.
		/// </summary>
		public static void Destroy(Object obj){
			if(obj is GameObject gameObject){
				foreach(Transform child in gameObject.transform){
					Destroy(child.gameObject);
				}
				foreach(Component component in gameObject.components.ToArray()){
					Destroy(component);
				}
				GameObject.scene.Remove(gameObject);
			}else if(obj is Component component){
				if(component is MonoBehaviour behaviour){
					behaviour.Call("OnDestroy");
				}
				component.gameObject.components.Remove(component);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Copies a GameObject's tree into the running scene. Each component is made new by its constructor,
		/// its public fields copied, then Awake runs on the copy's behaviours.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object {
			GameObject copy = Copy(original as GameObject, null);
			GameObject.scene.Add(copy);
			foreach(MonoBehaviour behaviour in copy.GetComponentsInChildren<MonoBehaviour>()){
				behaviour.Call("Awake");
			}
			return copy as T;
		}

		private static GameObject Copy(GameObject original, Transform parent){
			GameObject copy = new GameObject(original.name);
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach(Component component in original.components){
				if(component is Transform){
					continue;
				}
				Component made = (Component)Activator.CreateInstance(component.GetType());
				foreach(FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)){
					field.SetValue(made, field.GetValue(component));
				}
				made.gameObject = copy;
				copy.components.Add(made);
			}
			foreach(Transform child in original.transform){
				Copy(child.gameObject, copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the behaviour's message method (Awake, Start, Update, OnDestroy) if it has one,
		/// private or public, as the engine does.
		/// </summary>
		public void Call(string method){
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if(info != null){
				info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// The running scene's root objects. The host adds its own; Instantiate adds the copy.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject>();

		public bool activeSelf;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value){
			activeSelf = value;
		}

		/// <summary>
		/// Adds the component; Awake runs on a behaviour at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour behaviour){
				behaviour.Call("Awake");
			}
			return component;
		}

		public T GetComponent<T>(){
			foreach(Component component in components){
				if(component is T found){
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>(){
			List<T> found = new List<T>();
			foreach(Component component in components){
				if(component is T one){
					found.Add(one);
				}
			}
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>(){
			List<T> found = new List<T>(GetComponents<T>());
			foreach(Transform child in transform){
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}
	}

	public class Transform : Component, IEnumerable {
		public Vector3 localPosition;
		public Quaternion localRotation;
		private Transform parentTransform;
		private List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform != null){
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if(value != null){
					value.children.Add(this);
				}
			}
		}

		/// <summary>
		/// Finds a child by a "/"-separated path of child names; null where there is none.
		/// </summary>
		public Transform FindChild(string path){
			Transform found = this;
			foreach(string name in path.Split('/')){
				found = found.children.Find(child => child.gameObject.name == name);
				if(found == null){
					return null;
				}
			}
			return found;
		}

		public IEnumerator GetEnumerator(){
			return children.ToArray().GetEnumerator();
		}
	}

	public class Camera : Component {
	}

	public class Canvas : Component {
		public Camera worldCamera;
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play(){
			if(clip != null){
				isPlaying = true;
				Debug.Log("play " + clip.name);
			}
		}

		public void Stop(){
			if(isPlaying){
				isPlaying = false;
				Debug.Log("stop " + clip.name);
			}
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public static Color operator +(Color x, Color y){
			return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
		}

		public static Color operator -(Color x, Color y){
			return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
		}

		public static Color operator *(Color x, float f){
			return new Color(x.r * f, x.g * f, x.b * f, x.a * f);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0){
		}

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	}

	/// <summary>
	/// Holds the Euler angles it was made from; nothing here rotates.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler){
			return new Quaternion{ eulerAngles = euler };
		}
	}

	public static class Resources {
		/// <summary>
		/// Loads Resources/path.(any extension) beside the program as an object named after the
		/// file; null where there is none.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			string name = Path.GetFileName(file);
			if(!Directory.Exists(folder) || Directory.GetFiles(folder, name + ".*").Length == 0){
				return null;
			}
			return new T{ name = name };
		}

		public static void UnloadUnusedAssets(){
		}
	}

	public static class Time {
		/// <summary>
		/// Seconds of the frame being run; set by the host.
		/// </summary>
		public static float deltaTime;
	}

	public enum TextAnchor {
		UpperLeft,
		UpperCenter
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}
}
