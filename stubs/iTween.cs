// Small replacement for the iTween script library: MoveTo slides an object's x to a place over a
// time, frame by frame, and at the end sends "oncomplete" to the object.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	float fromX;
	float elapsed;
	bool running;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	// 同じ引数で動いている間は何もしない。違う引数なら置き換える
	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween> () ?? target.AddComponent<iTween> ();
		if (tween.running && Same (tween.args, args))
			return;
		tween.args = args;
		tween.fromX = target.transform.position.x;
		tween.elapsed = 0;
		tween.running = true;
	}

	static bool Same (Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count)
			return false;
		foreach (DictionaryEntry entry in a)
			if (!object.Equals (entry.Value, b [entry.Key]))
				return false;
		return true;
	}

	void Update ()
	{
		if (!running)
			return;
		elapsed += Time.deltaTime;
		float time = (float)args ["time"];
		float rate = elapsed < time ? elapsed / time : 1;
		transform.position.x = fromX + ((float)args ["x"] - fromX) * rate;
		if (rate == 1) {
			running = false;
			if (args.ContainsKey ("oncomplete"))
				gameObject.SendMessage ((string)args ["oncomplete"]);
		}
	}
}
