// Stand-in for the Unity engine's Object and GameObject: the objects of the scene that PlayerLoop runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// プレハブを複製してシーンに置く（Awake はすぐ、Start は最初の Update の前）
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here; Unity's Instantiate also takes a component and
			// returns its copy.
			GameObject clone = ((GameObject)original).Clone (null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			PlayerLoop.Wake ();
			return clone;
		}

		// フレームの終わりに子ごと消す
		public static void Destroy (Object obj)
		{
			PlayerLoop.destroyed.Add ((GameObject)obj);
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.scene.Add (this);
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		// 名前か "親/子" の経路で探す
		public static GameObject Find (string name)
		{
			// Any listed object can be found here, since objects have no active state; Unity's
			// Find skips inactive objects.
			return PlayerLoop.scene.Find (go => go.transform.Is (name));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c));
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// 各スクリプトのそのメソッドを呼ぶ（ボタン、アニメーションイベント、iTween の oncomplete）
		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour> ().ToArray ()) {
				foreach (MethodInfo method in mb.GetType ().GetMethods (PlayerLoop.all)) {
					ParameterInfo[] parameters = method.GetParameters ();
					if (method.Name != methodName || parameters.Length != (value == null ? 0 : 1))
						continue;
					PlayerLoop.Call (mb, method, value == null ? null : new object[] { Convert.ChangeType (value, parameters [0].ParameterType) });
					received = true;
				}
			}
			if (!received)
				PlayerLoop.log.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		// 各コンポーネントをその値ごと写し、子も複製する
		internal GameObject Clone (Transform parent)
		{
			GameObject clone = new GameObject (name);
			clone.components.Clear ();
			foreach (Component c in components)
				clone.components.Add (c.Copy (clone));
			clone.transform = clone.GetComponent<Transform> ();
			clone.transform.parent = parent;
			foreach (Transform child in transform.children)
				child.gameObject.Clone (clone.transform);
			return clone;
		}
	}
}
