// Stand-in for the Unity engine's device services: application, saved settings (PlayerPrefs),
// input set by the start for one frame, screen and time. The device is an Android phone.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public enum RuntimePlatform { Android }

	public enum SystemLanguage { English, Japanese }

	public enum KeyCode { Home, Escape, Menu }

	public enum TouchPhase { Began, Ended }

	public static class Application {
		/// <summary>
		/// Settable here, with English as the default; in Unity, systemLanguage is read-only and
		/// comes from the device.
		/// </summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int targetFrameRate;
		public static string persistentDataPath = Path.GetFullPath ("save");

		public static void OpenURL (string url)
		{
			PlayerLoop.log.WriteLine ("open " + url);
		}

		public static void Quit ()
		{
			PlayerLoop.quit = true;
		}

		// このフレームの後でシーンを作り直す
		public static void LoadLevel (string name)
		{
			PlayerLoop.level = name;
		}

		// エンジンと同じくフレームの終わりに書く（PlayerLoop.Frame）
		public static void CaptureScreenshot (string filename)
		{
			PlayerLoop.screenshot = filename;
		}
	}

	// persistentDataPath のファイルに保存し、次の起動で読み戻す
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs;
		static string file;

		static Dictionary<string, object> Prefs ()
		{
			string path = Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");
			if (file != path) {
				file = path;
				prefs = new Dictionary<string, object> ();
				if (File.Exists (path)) {
					foreach (string line in File.ReadAllLines (path)) {
						string[] entry = line.Split ('\t');
						prefs [entry [0]] = entry [1] == "int" ? (object)int.Parse (entry [2]) : entry [2];
					}
				}
			}
			return prefs;
		}

		public static bool HasKey (string key)
		{
			return Prefs ().ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			object value;
			return Prefs ().TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			Prefs () [key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return Prefs ().TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			Prefs () [key] = value;
		}

		public static void DeleteAll ()
		{
			Prefs ().Clear ();
		}

		public static void Save ()
		{
			Dictionary<string, object> saved = Prefs ();
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllLines (file, saved.Select (kv => kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value));
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// スタートが 1 フレーム分だけ入れる
	public static class Input {
		public static List<Touch> touches = new List<Touch> ();
		public static List<KeyCode> keys = new List<KeyCode> ();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		// 最初のタッチの位置
		public static Vector3 mousePosition { get { return touches [0].position; } }

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1080 by 1920 screen; Unity reports the real screen size.
		/// </summary>
		public static int width = 1080;
		public static int height = 1920;
	}

	public static class Time {
		public static float time;
		/// <summary>
		/// Fixed at a sixtieth of a second, so 60 frames make one second of Time.time; Unity
		/// measures each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}
}
