/*
 * Grants one item per calendar day at start and shows the log-in screen for it. On any later start
 * the same day, it skips straight to the title. HideMenu closes the screen, enables the title
 * canvas, and sets both the canvas mode and the game mode to title.
 */
using UnityEngine;

/// <summary>
/// Gives the daily log-in present, then moves the game from INIT to the title; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasLogIn : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject canvasTitleObject;
	private GameObject canvasLogInObject;
	private GameObject ninjaleObject;
	public GameObject get1;
	/// <summary>
	/// Holds the last day a present was given, as yyyyMMdd text.
	/// </summary>
	private string logInDate;
	
	// Use this for initialization
	void Start ()
	{
		gameMasterObject = GameObject.Find ("GameMaster");
		canvasTitleObject = GameObject.Find ("Canvas Title");
		canvasLogInObject = GameObject.Find ("Canvas LogIn");
		ninjaleObject = GameObject.Find ("Canvas Ninjale");

		// 1日1回のログインプレゼント
		string today = System.DateTime.Now.ToString ("yyyyMMdd");
		logInDate = PlayerPrefs.GetString ("LogInDate");
		// This is a plain string inequality, so any saved day other than today, earlier or later,
		// grants the present.
		if (logInDate != today) {
			logInDate = today;
			// The date is written and saved before the reward, so a second start on the same day
			// cannot grant it again.
			PlayerPrefs.SetString ("LogInDate", logInDate);
			PlayerPrefs.Save ();
			((Ninjale)ninjaleObject.GetComponent (typeof(Ninjale))).AddNinjale ();
			((Canvas)canvasLogInObject.GetComponent (typeof(Canvas))).enabled = true;
			((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.LOGIN);
			// Spawns the get1 effect at this object's position and rotation.
			Instantiate (get1, transform.position, transform.rotation);
		}
		else {
			// With no present due, the log-in canvas stays closed and the game goes straight into
			// title mode.
			HideMenu ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}

	// ログイン画面を閉じてタイトルへ
	public void HideMenu ()
	{
		((Canvas)canvasLogInObject.GetComponent (typeof(Canvas))).enabled = false;
		((Canvas)canvasTitleObject.GetComponent (typeof(Canvas))).enabled = true;
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetCanvasMode ((int)CANVASMODE.TITLE);
		((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).SetGameMode ((int)GAMEMODE.TITLE);
	}
}
