/*
 * Swaps the option canvas for the gallery canvas and back. It plays the decide or cancel sound and
 * tells the game master which canvas mode is now active.
 */
using UnityEngine;

/// <summary>
/// Opens and closes the gallery over the option menu; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasGallery : MonoBehaviour {

	/// <summary>
	/// All four references are looked up by name once in Start, so a DrawMenu or HideMenu call
	/// before Start runs would find these fields still null.
	/// </summary>
	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasOptionObject;
	private GameObject canvasGalleryObject;
	
	// Use this for initialization
	void Start ()
	{
		// Each name must match a scene object exactly, and each object needs the component that
		// the menu methods cast to.
		gameMasterObject = GameObject.Find ("GameMaster");
		soundObject = GameObject.Find ("Sound");
		canvasOptionObject = GameObject.Find ("Canvas Option");
		canvasGalleryObject = GameObject.Find ("Canvas Gallery");
	}

	// Update is called once per frame
	void Update ()
	{
	}

	// メニューを表示する
	public void DrawMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_DECIDE);
		((Canvas)canvasOptionObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasGalleryObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.GALLERY);
	}

	// メニューを閉じる
	public void HideMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_CANCEL);
		((Canvas)canvasGalleryObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasOptionObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.OPTION);
	}
}
