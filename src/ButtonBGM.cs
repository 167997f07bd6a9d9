/*
 * Copies the shared sound flag onto this button's animator every frame and lets a press flip that
 * flag.
 */
using UnityEngine;

[System.Serializable]
public class ButtonBGM : MonoBehaviour {

	private GameObject soundObject;

	// Use this for initialization
	void Start () {
		soundObject = GameObject.Find ("Sound");
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so isSoundOff tracks the flag even when some other code changes it.
		if (((Sound)soundObject.GetComponent (typeof(Sound))).GetSoundFlag () == true)
			((Animator)GetComponent (typeof(Animator))).SetBool ("isSoundOff", false);
		else
			((Animator)GetComponent (typeof(Animator))).SetBool ("isSoundOff", true);
	}

	/// <summary>
	/// Plays the decide sound first, then inverts the flag, so on becomes off and off becomes on.
	/// </summary>
	public void ChangeSoundFlag() {
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_DECIDE);
		if (((Sound)soundObject.GetComponent (typeof(Sound))).GetSoundFlag () == true) {
			((Sound)soundObject.GetComponent (typeof(Sound))).SetSoundFlag (false);
		}
		else {
			((Sound)soundObject.GetComponent (typeof(Sound))).SetSoundFlag (true);
		}
	}
}
