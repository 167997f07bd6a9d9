/*
 * Opens the explanation screen automatically the first time the game reaches the title, and also
 * lets buttons open or close it. The first-run marker is read from PlayerPrefs at start and
 * written back before the screen opens, so the automatic opening happens only once while that
 * saved value lasts.
 */
using UnityEngine;

[System.Serializable]
public partial class CanvasExplain : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasTitleObject;
	private GameObject canvasExplainObject;
	/// <summary>
	/// 0 means the explanation has not been shown yet, and 1 means it has.
	/// </summary>
	private int isFirstTime;

	// Use this for initialization
	void Start ()
	{
		gameMasterObject = GameObject.Find ("GameMaster");
		soundObject = GameObject.Find ("Sound");
		canvasTitleObject = GameObject.Find ("Canvas Title");
		canvasExplainObject = GameObject.Find ("Canvas Explain");
		// 初回かどうか（保存が無ければ0）
		isFirstTime = PlayerPrefs.GetInt ("FirstTime");
	}

	// Update is called once per frame
	void Update ()
	{
		// Once isFirstTime is set to 1, this block never runs again.
		if (isFirstTime == 0 && ((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).GetGameMode () == (int)GAMEMODE.TITLE) {
			isFirstTime = 1;
			// The marker is saved at once, so quitting right after the screen opens still counts
			// as shown.
			PlayerPrefs.SetInt ("FirstTime", isFirstTime);
			PlayerPrefs.Save ();
			// Waiting for title mode keeps this from opening over the log-in screen, which
			// switches the game to title mode when it closes.
			DrawMenu ();
		}
	}

	// メニューを表示する
	public void DrawMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_DECIDE);
		((Canvas)canvasTitleObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasExplainObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.EXPLAIN);
	}

	// メニューを閉じる
	public void HideMenu ()
	{
		((Sound)soundObject.GetComponent (typeof(Sound))).PlaySE ((int)SOUND.SE_CANCEL);
		((Canvas)canvasExplainObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasTitleObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.TITLE);
	}
}
