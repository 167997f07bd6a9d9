/*
 * Shows or hides a button that plays a video ad. When the ad is watched to the end, it adds one
 * half item and spawns a reward effect. Whether the button may show is decided once in Awake and
 * kept in isHideFlag, and Update hides the button anyway while no ad is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

[System.Serializable]
public class ButtonGetNinjale : MonoBehaviour {

	private GameObject ninjaleObject;
	public GameObject getHalf1;
	private bool isHideFlag;

	// Use this for initialization
	void Awake ()
	{
		if (Advertisement.isSupported)
		{ 
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_GAME_ID", false);
		}

		ninjaleObject = GameObject.Find ("Canvas Ninjale");
		// Below 7 halves the button is allowed to show. At 7 or more it is allowed on a coin flip,
		// since Random.Range(0,2) gives 0 or 1, so 9 halves gives a one-in-two chance.
		if (((Ninjale)ninjaleObject.GetComponent (typeof(Ninjale))).GetNinjaleHalf () < 7) {
			isHideFlag = false;
			((Animator)GetComponent (typeof(Animator))).SetBool ("isHide", false);
		}
		else {
			if(Random.Range(0,2) == 0) {
				isHideFlag = false;
				((Animator)GetComponent (typeof(Animator))).SetBool ("isHide", false);
			}
			else {
				isHideFlag = true;
				((Animator)GetComponent (typeof(Animator))).SetBool ("isHide", true);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Advertisement.isReady ()) {
			if (!isHideFlag)
				((Animator)GetComponent (typeof(Animator))).SetBool ("isHide", false);
			else
				((Animator)GetComponent (typeof(Animator))).SetBool ("isHide", true);
		}
		else {
			((Animator)GetComponent (typeof(Animator))).SetBool ("isHide", true);
		}
	}

	public void AdIndicate(){
		// The button is hidden before the ad starts so it cannot be pressed twice, and with the
		// flag set, Update keeps it hidden for the rest of this object's life.
		isHideFlag = true;
		((Animator)GetComponent (typeof(Animator))).SetBool ("isHide", true);
		// Setting pause to true asks the ads library to pause the game while the ad plays, and the
		// result is reported to AdIndicateCallBack.
		var options = new ShowOptions { pause = true, resultCallback = AdIndicateCallBack };
		Advertisement.Show (null, options);
	}

	public void AdIndicateCallBack(ShowResult result) {
		switch (result)
		{
		// Only a view watched to the end pays out; skipped and failed views give nothing.
		case ShowResult.Finished:
			((Ninjale)ninjaleObject.GetComponent (typeof(Ninjale))).AddNinjaleHalf ();
			// The effect is placed at this button's x and y, with z set to -1.
			Instantiate (getHalf1, new Vector3(transform.position.x, transform.position.y, -1), transform.rotation);
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			break;
		}
	}
}
