/*
 * Gives a one-time reward for tapping a button that opens an external page. The tap is remembered
 * in PlayerPrefs across sessions, and a second sprite is shown once the button has been tapped.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ButtonReview : MonoBehaviour {

	private GameObject ninjaleObject;
	public Sprite[] imageObject;
	public int isPushed;

	void Start () {
		ninjaleObject = GameObject.Find ("Canvas Ninjale");
		// If no key has been saved, isPushed keeps whatever value the inspector gave it.
		if (PlayerPrefs.HasKey ("ReviewFlag")) {
			isPushed = PlayerPrefs.GetInt ("ReviewFlag");
			if(isPushed == 1)
				((Image)GetComponentInChildren (typeof(Image))).sprite = imageObject [1];
			else
				((Image)GetComponentInChildren (typeof(Image))).sprite = imageObject [0];
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// imageObject needs two sprites: index 0 is shown before the tap and index 1 after it.
		if (isPushed == 1)
			((Image)GetComponentInChildren (typeof(Image))).sprite = imageObject [1];
		else
			((Image)GetComponentInChildren (typeof(Image))).sprite = imageObject [0];
	}

	public void PushButton(){
		// The 10-item reward is granted only on the first tap, and later taps just reopen the
		// page.
		if (isPushed == 0) {
			((Image)GetComponentInChildren (typeof(Image))).sprite = imageObject [1];
			((Ninjale)ninjaleObject.GetComponent (typeof(Ninjale))).AddNinjaleNum (10);
		}
		isPushed = 1;
		// The flag is saved immediately, so the reward stays claimed even if the app closes while
		// the page is open.
		PlayerPrefs.SetInt ("ReviewFlag", 1);
		PlayerPrefs.Save ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zalvetia.samekoro");
	}
}
