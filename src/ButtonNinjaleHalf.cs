/*
 * Greys out the half-item button every frame unless the half count is non-zero and the power value
 * is not exactly 100.
 */
using UnityEngine;

[System.Serializable]
public class ButtonNinjaleHalf : MonoBehaviour {

	private GameObject ninjaleObject;
	private GameObject powerObject;

	// Use this for initialization
	void Start ()
	{
		ninjaleObject = GameObject.Find ("Canvas Ninjale");
		powerObject = GameObject.Find ("PowerPoint");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// For example, 3 halves with power 40 leaves the button active, while 0 halves greys it at
		// any power.
		if (((Ninjale)ninjaleObject.GetComponent (typeof(Ninjale))).GetNinjaleHalf () != 0 && ((PowerPoint)powerObject.GetComponent (typeof(PowerPoint))).GetPowerPoint () != 100)
			((Animator)GetComponent (typeof(Animator))).SetBool ("isGlay", false);
		else
			((Animator)GetComponent (typeof(Animator))).SetBool ("isGlay", true);
	}
}
