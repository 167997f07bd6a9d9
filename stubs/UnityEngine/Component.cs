// Stand-in for the Unity engine's components: transform, renderer, animator, audio, canvas and camera.
// Nothing is drawn: what they would show or play is kept, and PlayerLoop.log prints the sounds.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		// 自分から先に、次に子を探す
		public Component GetComponentInChildren (Type type)
		{
			Component found = GetComponent (type);
			foreach (Transform child in transform.children)
				found = found ?? child.GetComponentInChildren (type);
			return found;
		}

		public T GetComponentInChildren<T> () where T : Component
		{
			return (T)GetComponentInChildren (typeof(T));
		}

		internal virtual Component Copy (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		// 最初の yield まで進め、残りは次のフレームから PlayerLoop が進める
		public void StartCoroutine (IEnumerator routine)
		{
			// Returns nothing here, while Unity's StartCoroutine returns a Coroutine.
			if (routine.MoveNext ())
				PlayerLoop.routines.Add (routine);
		}

		internal override Component Copy (GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy (owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion { w = 1 };
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		// 名前か、末尾から親へたどった "親/子" の経路が合うか
		internal bool Is (string path)
		{
			int cut = path.LastIndexOf ('/');
			if (path.Substring (cut + 1) != gameObject.name)
				return false;
			return cut < 0 || (parent != null && parent.Is (path.Substring (0, cut)));
		}

		internal override Component Copy (GameObject owner)
		{
			Transform copy = (Transform)base.Copy (owner);
			copy.children = new List<Transform> ();
			copy.parentTransform = null;
			return copy;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public string sortingLayerName;
	}

	// 値と最後に再生した状態を覚えておく
	public class Animator : Behaviour {
		public string state;
		public SortedDictionary<string, object> values = new SortedDictionary<string, object> ();

		public void SetBool (string name, bool value)
		{
			values [name] = value;
		}

		public void SetInteger (string name, int value)
		{
			values [name] = value;
		}

		/// <summary>
		/// Only the state name is kept: layer and normalizedTime are ignored and nothing plays,
		/// unlike Unity's Animator.
		/// </summary>
		public void Play (string stateName, int layer, float normalizedTime)
		{
			state = stateName;
		}
	}

	// 音の名前を出す（ミュート中は出さない）
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute;

		public void Play ()
		{
			PlayOneShot (clip);
		}

		public void PlayOneShot (AudioClip clip)
		{
			if (!mute)
				PlayerLoop.log.WriteLine ("play " + clip.name);
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class Canvas : Behaviour {
	}

	public class Camera : Behaviour {
		/// <summary>
		/// Found here by the object name Main Camera; Unity's Camera.main is the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return GameObject.Find ("Main Camera").GetComponent<Camera> (); } }

		// 1 ピクセルが 1 ワールド単位、画面の中心がカメラの位置
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return new Vector3 (transform.position.x + position.x - Screen.width / 2, transform.position.y + position.y - Screen.height / 2, position.z);
		}
	}
}
