using UnityEngine;

/// <summary>
/// Opens and closes the option menu over the title; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasOption : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasTitleObject;
	private GameObject canvasOptionObject;
	
	// Use this for initialization
	void Start ()
	{
		gameMasterObject = GameObject.Find ("GameMaster");
		soundObject = GameObject.Find ("Sound");
		canvasTitleObject = GameObject.Find ("Canvas Title");
		canvasOptionObject = GameObject.Find ("Canvas Option");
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
		((Canvas)canvasOptionObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.OPTION);
	}

	// メニューを閉じる
	public void HideMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_CANCEL);
		((Canvas)canvasOptionObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasTitleObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.TITLE);
	}
}
