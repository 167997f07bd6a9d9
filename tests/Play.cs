/*
 * Helpers for the tests below that put the game into a known starting state and then drive it.
 * Start wipes saved prefs and the data directory, fixes the random seed, language, ad result and
 * touches, gives PlayerLoop a fresh log, and loads scene "main". Title and ToPlay build on Start,
 * so each call begins a new game. Run passes command lines to Commands.Run, Said drains what was
 * logged, and Get and its wrappers look up a component by object name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts scene "main" on a new device and plays it with the start's own commands.
static class Play {
	/// <summary>
	/// Shared with PlayerLoop.log and replaced on each Start, so the output of one test never
	/// reaches the next.
	/// </summary>
	static StringWriter log;

	// 保存の無い端末で起動する
	public static void Start ()
	{
		PlayerPrefs.DeleteAll ();
		if (Directory.Exists (Application.persistentDataPath))
			Directory.Delete (Application.persistentDataPath, true);
		// A fixed seed makes enemy choices and other random draws repeat from run to run.
		Random.seed = 1;
		Application.systemLanguage = SystemLanguage.English;
		Advertisement.testResult = ShowResult.Finished;
		Input.touches.Clear ();
		PlayerLoop.quit = false;
		// Set before Load, so output written while the scene loads is captured too.
		PlayerLoop.log = log = new StringWriter ();
		Load ();
	}

	public static void Load ()
	{
		PlayerLoop.Load (Scene.Build, "main");
	}

	public static void Run (params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run (line);
	}

	// ログインのプレゼントと説明を閉じてタイトルへ
	public static void Title ()
	{
		Start ();
		Run ("frames 2", "click Get1(Clone) DestroyObject", "click Canvas Explain HideMenu");
		// Discards what was logged up to the title, so a test's first Said holds only its own
		// output.
		Said ();
	}

	// 遊び始めて、先頭の敵が位置につくまで待つ
	public static void ToPlay ()
	{
		Title ();
		Run ("click GameMaster SetGameMode 2", "frames 20");
	}

	// 前回から端末が出したもの
	public static string Said ()
	{
		string said = log.ToString ();
		// Empties the same writer in place, so PlayerLoop keeps writing into the object that was
		// cleared.
		log.GetStringBuilder ().Clear ();
		return said;
	}

	public static T Get<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static GameMaster Master { get { return Get<GameMaster> ("GameMaster"); } }

	public static bool Shown (string canvas)
	{
		return Get<Canvas> (canvas).enabled;
	}

	public static string Text (string name)
	{
		return Get<Text> (name).text;
	}

	public static object Animator (string name, string value)
	{
		return Get<Animator> (name).values [value];
	}

	// 先頭（index 0）の敵
	public static EnemyParam Front ()
	{
		// Scans every scene object, skips those without EnemyParam, and takes the first at index
		// 0; LINQ First throws if no such enemy exists.
		return PlayerLoop.scene.Select (go => go.GetComponent<EnemyParam> ()).First (e => e != null && e.GetIndex () == 0);
	}
}
