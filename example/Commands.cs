// The start's typed commands: each line sets the input of a frame (a touch, a key, a button's or an
// animation event's message), runs the frame(s), and what the device printed shows as it happens.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands {
	/// <summary>
	/// Printed for an unknown first word, and by Program for any line whose numbers, names or word
	/// count fail to parse.
	/// </summary>
	public const string help = "commands: frames N | tap X Y | swipe X1 Y1 X2 Y2 | click OBJECT METHOD [ARG] | key Escape | lang Japanese|English | show";

	// 1行を実行する
	public static void Run (string line)
	{
		// RemoveEmptyEntries makes a run of spaces count as one; a blank line gives no words and
		// runs no frame.
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		int frames = 1;
		// Only click sets this, and the loop below passes it to the first frame alone.
		Action input = null;
		switch (words [0]) {
		case "frames":
			frames = int.Parse (words [1]);
			break;
		case "tap":
		case "swipe":
			// 次のフレームで指が離れる
			Input.touches.Add (new Touch { phase = TouchPhase.Began, position = new Vector2 (int.Parse (words [1]), int.Parse (words [2])) });
			// Frame clears Input.touches at its end, so this frame sees only Began and the loop's
			// frame sees only Ended; a tap or swipe therefore takes two frames.
			PlayerLoop.Frame ();
			// For tap the last two words repeat X Y, so the touch ends where it began; 'swipe 540
			// 960 1000 960' ends 460 pixels to the right.
			Input.touches.Add (new Touch { phase = TouchPhase.Ended, position = new Vector2 (int.Parse (words [words.Length - 2]), int.Parse (words [words.Length - 1])) });
			break;
		case "click":
			input = () => Click (words);
			break;
		case "key":
			Input.keys.Add ((KeyCode)Enum.Parse (typeof(KeyCode), words [1]));
			break;
		case "lang":
			Application.systemLanguage = (SystemLanguage)Enum.Parse (typeof(SystemLanguage), words [1]);
			break;
		case "show":
			break;
		default:
			PlayerLoop.log.WriteLine (help);
			return;
		}
		// The quit check stops a long 'frames N' as soon as a script calls Application.Quit.
		for (int i = 0; i < frames && !PlayerLoop.quit; i++)
			PlayerLoop.Frame (i == 0 ? input : null);
		if (words [0] == "show")
			Show ();
	}

	// ボタンやアニメーションイベント：名前か経路で探したオブジェクトへ送る
	static void Click (string[] words)
	{
		int arg;
		bool hasArg = int.TryParse (words [words.Length - 1], out arg);
		// Worked: 'click GameMaster SetGameMode 2' gives arg 2, method index 2 and name
		// 'GameMaster'; 'click Canvas GameOver/TextScore PlaySound' gives method index 3 and name
		// 'Canvas GameOver/TextScore', so a name may contain spaces.
		int method = words.Length - (hasArg ? 2 : 1);
		string name = string.Join (" ", words, 1, method - 1);
		GameObject target = GameObject.Find (name);
		if (target == null)
			PlayerLoop.log.WriteLine ("no object " + name);
		else
			target.SendMessage (words [method], hasArg ? (object)arg : null);
	}

	// 表示中のオブジェクトごとに、見えているものを出す
	static void Show ()
	{
		foreach (GameObject go in PlayerLoop.scene) {
			string line = Path (go.transform) + (Hidden (go.transform) ? " hidden" : "") + " x=" + go.transform.position.x.ToString ("0.##") + " xscale=" + go.transform.localScale.x.ToString ("0.##");
			Text text = go.GetComponent<Text> ();
			if (text != null)
				line += " text=\"" + text.text.Replace ("\n", "\\n") + "\"";
			Image image = go.GetComponent<Image> ();
			if (image != null && image.sprite != null)
				line += " sprite=" + image.sprite.name;
			Animator animator = go.GetComponent<Animator> ();
			if (animator != null)
				line += (animator.state == null ? "" : " state=" + animator.state) + string.Concat (animator.values.Select (kv => " " + kv.Key + "=" + kv.Value));
			AudioSource audio = go.GetComponent<AudioSource> ();
			if (audio != null && audio.clip != null)
				line += " audio=" + audio.clip.name + (audio.mute ? " muted" : "");
			PlayerLoop.log.WriteLine (line);
		}
	}

	static string Path (Transform t)
	{
		// Builds a root-first path such as 'Canvas Title/TextHiScore', which is the form Find and
		// click accept.
		return (t.parent == null ? "" : Path (t.parent) + "/") + t.gameObject.name;
	}

	// Canvas が無効か Renderer が無効なら、その子まで見えない
	static bool Hidden (Transform t)
	{
		Canvas canvas = t.GetComponent<Canvas> ();
		Renderer renderer = t.GetComponent<Renderer> ();
		// A child of a disabled 'Canvas GameOver' counts as hidden even when its own parts are
		// enabled.
		return (canvas != null && !canvas.enabled) || (renderer != null && !renderer.enabled) || (t.parent != null && Hidden (t.parent));
	}
}

static class Program {
	// 入力が尽きるか Application.Quit で終わる
	static void Main ()
	{
		PlayerLoop.Load (Scene.Build, "main");
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine ()) != null) {
			try {
				Commands.Run (line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				PlayerLoop.log.WriteLine (Commands.help);
			}
		}
		// Settings reach the file only here, once input runs out or the game quits.
		PlayerPrefs.Save ();
	}
}
