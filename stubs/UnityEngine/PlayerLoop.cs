// Stand-in for the Unity engine's player loop: loads a scene from a builder, runs it frame by frame
// (Awake and Start of new scripts, a button's input, Update, coroutines, destroys, a screenshot,
// a pending LoadLevel, time), and writes what the device shows or plays to a log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerLoop {
		public static List<GameObject> scene = new List<GameObject> ();
		public static TextWriter log = Console.Out;
		public static bool quit;
		internal static List<GameObject> destroyed = new List<GameObject> ();
		internal static string level;
		internal static string screenshot;
		internal static List<IEnumerator> routines = new List<IEnumerator> ();
		internal const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static Action<string> builder;

		// シーンを組み立てる（LoadLevel でも同じ組み立てを使う）
		public static void Load (Action<string> build, string name)
		{
			builder = build;
			scene.Clear ();
			destroyed.Clear ();
			routines.Clear ();
			build (name);
		}

		// 1 フレーム進める。input はボタンなどの入力で、Start の後、Update の前に届く
		public static void Frame (Action input = null)
		{
			IEnumerator[] resuming = routines.ToArray ();
			Wake ();
			List<MonoBehaviour> starting;
			while ((starting = Scripts ().FindAll (mb => mb.enabled && !mb.started)).Count > 0) {
				foreach (MonoBehaviour mb in starting) {
					mb.started = true;
					Call (mb, "Start");
				}
			}
			if (input != null)
				input ();
			foreach (MonoBehaviour mb in Scripts ())
				if (mb.enabled && mb.started)
					Call (mb, "Update");
			// 前のフレームまでに始まったコルーチンを Update の後で進める
			foreach (IEnumerator routine in resuming)
				if (!routine.MoveNext ())
					routines.Remove (routine);
			foreach (GameObject go in destroyed) {
				go.transform.parent = null;
				Remove (go);
			}
			destroyed.Clear ();
			// スクリーンショットはフレームの終わりに書く（絵は無いので空のファイル）
			if (screenshot != null) {
				Directory.CreateDirectory (Application.persistentDataPath);
				File.WriteAllBytes (Path.Combine (Application.persistentDataPath, screenshot), new byte[0]);
				screenshot = null;
			}
			if (level != null) {
				string name = level;
				level = null;
				Load (builder, name);
			}
			Time.time += Time.deltaTime;
			Input.touches.Clear ();
			Input.keys.Clear ();
		}

		// まだ Awake していないスクリプトを起こす
		internal static void Wake ()
		{
			foreach (MonoBehaviour mb in Scripts ()) {
				if (!mb.awoken) {
					mb.awoken = true;
					Call (mb, "Awake");
				}
			}
		}

		// どのアクセスレベルでも呼ぶ。例外はエンジンと同じくログに出して続ける
		internal static void Call (MonoBehaviour mb, MethodInfo method, object[] args)
		{
			try {
				method.Invoke (mb, args);
			} catch (TargetInvocationException e) {
				// Only the type, method, exception type and message are logged, without the stack
				// trace Unity prints.
				log.WriteLine (mb.GetType ().Name + "." + method.Name + ": " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		static void Call (MonoBehaviour mb, string name)
		{
			// A Start that returns an IEnumerator is invoked here and its enumerator dropped,
			// whereas Unity runs such a Start as a coroutine.
			MethodInfo method = mb.GetType ().GetMethod (name, all, null, Type.EmptyTypes, null);
			if (method != null)
				Call (mb, method, null);
		}

		static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						scripts.Add ((MonoBehaviour)c);
			return scripts;
		}

		static void Remove (GameObject go)
		{
			scene.Remove (go);
			foreach (Transform child in go.transform.children)
				Remove (child.gameObject);
		}
	}
}
