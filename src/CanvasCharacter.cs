/*
 * Turns a gallery pick into a shared selection number and swaps the gallery canvas for the
 * character canvas. Each Select method stores a fixed number from 0 to 12 and then calls DrawMenu.
 * The name and description texts read that number every frame through GetSelectNo. HideMenu
 * reverses the swap and sets the canvas mode back to gallery.
 */
using UnityEngine;

[System.Serializable]
public partial class CanvasCharacter : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasGalleryObject;
	private GameObject canvasCharacterObject;
	/// <summary>
	/// Starts at 0, so before any pick the text readers show the entry for number 0.
	/// </summary>
	private int selectNo;
	
	// Use this for initialization
	void Start ()
	{
		gameMasterObject = GameObject.Find ("GameMaster");
		soundObject = GameObject.Find ("Sound");
		canvasGalleryObject = GameObject.Find ("Canvas Gallery");
		canvasCharacterObject = GameObject.Find ("Canvas Character");
	}

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// These numbers must match the case labels in the name and description switches, because
	/// renumbering only one side shows the wrong character's text.
	/// </summary>
	public void SelectShark01() {
		selectNo = 0;
		DrawMenu ();
	}
	public void SelectShark02() {
		selectNo = 1;
		DrawMenu ();
	}
	public void SelectShark03() {
		selectNo = 2;
		DrawMenu ();
	}
	public void SelectShark04() {
		selectNo = 3;
		DrawMenu ();
	}
	public void SelectShark05() {
		selectNo = 4;
		DrawMenu ();
	}
	public void SelectShark06() {
		selectNo = 5;
		DrawMenu ();
	}
	public void SelectShark07() {
		selectNo = 6;
		DrawMenu ();
	}
	public void SelectCivilian01() {
		selectNo = 7;
		DrawMenu ();
	}
	public void SelectCivilian02() {
		selectNo = 8;
		DrawMenu ();
	}
	public void SelectCivilian03() {
		selectNo = 9;
		DrawMenu ();
	}
	public void SelectNinja01() {
		selectNo = 10;
		DrawMenu ();
	}
	public void SelectNinja02() {
		selectNo = 11;
		DrawMenu ();
	}
	public void SelectNinja03() {
		selectNo = 12;
		DrawMenu ();
	}

	/// <summary>
	/// The text components poll this value every frame; nothing pushes changes to them.
	/// </summary>
	public int GetSelectNo() {
		return selectNo;
	}

	// メニューを表示する
	public void DrawMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_DECIDE);
		((Canvas)canvasGalleryObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasCharacterObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.CHARACTER);
	}

	// メニューを閉じる
	public void HideMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_CANCEL);
		((Canvas)canvasCharacterObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasGalleryObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.GALLERY);
	}
}
