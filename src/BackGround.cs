/*
 * Spawns one of three backgrounds at random with its paired sound clip, then mutes that clip on
 * every frame in which the shared sound flag is off.
 */
using UnityEngine;

[System.Serializable]
public class BackGround : MonoBehaviour {

	private GameObject soundObject;

	public GameObject[] bgObject;
	public AudioClip[] soundEffect;

	// Use this for initialization
	void Start () {
		soundObject = GameObject.Find ("Sound");
		// Index 0, 1 or 2 is used for both arrays, so each array needs at least three entries,
		// kept in matching order.
		int num = Random.Range (0, 3);
		Instantiate(bgObject [num], transform.position, transform.rotation);
		audio.clip = soundEffect [num];
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		audio.mute = !((Sound)soundObject.GetComponent (typeof(Sound))).GetSoundFlag ();
	}
}
