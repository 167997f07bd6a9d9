/*
 * Swaps the title canvas for the item canvas and back. It plays the decide or cancel sound and
 * sets the game master's canvas mode to match.
 */
using UnityEngine;

/// <summary>
/// Opens and closes the item menu over the title; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasNinjale : MonoBehaviour {

	/// <summary>
	/// These fields are set by name lookup in Start, and the menu methods cast components on them
	/// without checking.
	/// </summary>
	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasTitleObject;
	private GameObject canvasNinjaleObject;
	
	// Use this for initialization
	void Start ()
	{
		gameMasterObject = GameObject.Find ("GameMaster");
		soundObject = GameObject.Find ("Sound");
		canvasTitleObject = GameObject.Find ("Canvas Title");
		// This is the same object the item buttons find by name to read the item counts.
		canvasNinjaleObject = GameObject.Find ("Canvas Ninjale");
	}

	// Update is called once per frame
	void Update ()
	{
	}

	// メニューを表示する
	public void DrawMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_DECIDE);
		((Canvas)canvasTitleObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasNinjaleObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.NINJALE);
	}

	// メニューを閉じる
	public void HideMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_CANCEL);
		((Canvas)canvasNinjaleObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasTitleObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.TITLE);
	}
}
