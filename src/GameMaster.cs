/*
 * Holds the game mode and canvas mode that other objects read and set, and derives a 0 to 9 level
 * from the score every frame. Awake caps the frame rate and Start caches scene objects by name.
 * Each Update raises the level, then handles the Android back, home and menu keys by closing the
 * open menu or quitting. It also reloads the scene with the saved power reset, and shares a
 * message with the high score, adding a screenshot only in GAMEOVER.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameMaster : MonoBehaviour {
	private int gameMode;
	private int canvasMode;
	private GameObject scoreObject;
	private GameObject playerObject;
	private GameObject soundObject;
	private GameObject canvasExplainObject;
	private GameObject canvasNinjaleObject;
	private GameObject canvasOptionObject;
	private GameObject canvasStaffObject;
	private GameObject canvasGalleryObject;
	private GameObject canvasCharacterObject;
	/// <summary>
	/// Index into the thresholds in SetGameLevel, kept between 0 and 9.
	/// </summary>
	private int gameLevel;		// ランダム条件の変数

	public void Awake(){
		// Caps rendering at 60 frames per second.
		Application.targetFrameRate = 60;
	}

	// Use this for initialization
	public void Start(){
		scoreObject = GameObject.Find("Canvas Play/Score");
		playerObject = GameObject.Find("Player");
		soundObject = GameObject.Find("Sound");
		canvasExplainObject = GameObject.Find("Canvas Explain");
		canvasNinjaleObject = GameObject.Find("Canvas Ninjale");
		canvasOptionObject = GameObject.Find("Canvas Option");
		canvasStaffObject = GameObject.Find("Canvas Staff");
		canvasGalleryObject = GameObject.Find("Canvas Gallery");
		canvasCharacterObject = GameObject.Find("Canvas Character");
	}
	
	// Update is called once per frame
	public void Update(){
		// Called every frame, whatever the game mode, so the level follows the score.
		SetGameLevel();

		// Androidでの戻るボタン用の処理
		if( Application.platform == RuntimePlatform.Android ){
			if( Input.GetKeyDown( KeyCode.Home ) || Input.GetKeyDown( KeyCode.Escape ) || Input.GetKeyDown( KeyCode.Menu ) ){
				// キャンバスフラグの値に応じて、動作を変える
				// Canvas modes EXPLAIN to CHARACTER close their own menu; any other mode quits the app
				// on back, home or menu.
				switch(canvasMode){
				case (int)CANVASMODE.EXPLAIN:
					((CanvasExplain)canvasExplainObject.GetComponent(typeof(CanvasExplain))).HideMenu();
					break;
				case (int)CANVASMODE.NINJALE:
					((CanvasNinjale)canvasNinjaleObject.GetComponent(typeof(CanvasNinjale))).HideMenu();
					break;
				case (int)CANVASMODE.OPTION:
					((CanvasOption)canvasOptionObject.GetComponent(typeof(CanvasOption))).HideMenu();
					break;
				case (int)CANVASMODE.STAFF:
					((CanvasStaff)canvasStaffObject.GetComponent(typeof(CanvasStaff))).HideMenu();
					break;
				case (int)CANVASMODE.GALLERY:
					((CanvasGallery)canvasGalleryObject.GetComponent(typeof(CanvasGallery))).HideMenu();
					break;
				case (int)CANVASMODE.CHARACTER:
					((CanvasCharacter)canvasCharacterObject.GetComponent(typeof(CanvasCharacter))).HideMenu();
					break;
				default:
					Application.Quit();
					break;
				}
			}
		}
	}

	// gameModeを取得
	public int GetGameMode(){
		return gameMode;
	}
	
	// gameModeを設定
	public void SetGameMode( int mode ){
		gameMode = mode;
	}

	// ゲームをリスタートする
	public void ReStartGame(){
		// Zeroes the saved PowerPoint key and flushes it before reloading scene main.
		PlayerPrefs.SetInt("PowerPoint", 0);
		PlayerPrefs.Save();
		Application.LoadLevel("main");
	}

	// キャンバスモードを取得
	public int GetCanvasMode(){
		return canvasMode;
	}
	
	// キャンバスモードを設定
	public void SetCanvasMode( int mode ){
		canvasMode = mode;
	}

	// SNSへ投稿する
	public void SharePost() {
		((Sound)soundObject.GetComponent(typeof(Sound))).PlaySE((int)SOUND.SE_DECIDE);

		string message = string.Empty;

		// 日本語投稿用
		string categoryJp = "【サメが出てきて殺す】";
		string adviceJp = string.Empty;
		// The high score is read through a fresh Find by path, not through the cached scoreObject.
		string resultJp = (((Score)GameObject.Find("Canvas Play/Score").GetComponent(typeof(Score))).GetHiScore()).ToString() + "噛 http://share.example/app #さめころ";

		// 英語投稿用
		string categoryEn = "【Zombie Shark vs Ninja】";
		string adviceEn = string.Empty;
		string resultEn = (((Score)GameObject.Find("Canvas Play/Score").GetComponent(typeof(Score))).GetHiScore()).ToString() + "Bites http://share.example/app #samekoro #さめころ";

		// Integer range 0 to 4, so each of the five advice lines can be drawn.
		int randNum = Random.Range( 0, 5 );
		switch(randNum){
		case 0:
			adviceJp = "頑張ればニンジャも噛めるフカ。 ";
			adviceEn = "Can bite the NINJA, If you do the best. ";
			break;
		case 1:
			adviceJp = "まだまだ噛めるじゃないでフカ。 ";
			adviceEn = "Can bite still more. ";
			break;
		case 2:
			adviceJp = "今日はコレくらいで許してあげるフカ。 ";
			adviceEn = "Let's call it a day. ";
			break;
		case 3:
			adviceJp = "がぶがぶ。 今日は調子いいフカ。 ";
			adviceEn = "Gobble gobble, Condition is good today. ";
			break;
		case 4:
			adviceJp = "アゴが疲れちゃったでフカ。 ";
			adviceEn = "Chin has been tired. ";
			break;
		default:
			break;
		}

		// 日本語か英語かでメッセージを変える
		if( Application.systemLanguage == SystemLanguage.Japanese ){
			// The message reads category, then advice, then the score result.
			message = categoryJp + adviceJp + resultJp;
		}else{
			message = categoryEn + adviceEn + resultEn;
		}

		// ゲームモードによってSNSシェア方式を変える
		if( gameMode == (int)GAMEMODE.GAMEOVER ){
			// SNSに画像付きで投稿する（画像はフレームの終わりに書かれるので、投稿は次のフレームで）
			Application.CaptureScreenshot("screenShot.png");
			// Built from persistentDataPath and the same file name that was given to
			// CaptureScreenshot.
			string screenShotPath = Application.persistentDataPath + "/screenShot.png";
			StartCoroutine(ShareNextFrame(message, screenShotPath));
		}else{
			// SNSにテキストのみ投稿する
			SocialConnector.Share(message, null, null);
        }
    }

	// 書き終えたスクリーンショットを付けて、次のフレームでSNSに投稿する
	private IEnumerator ShareNextFrame( string message, string screenShotPath ){
		yield return null;
		SocialConnector.Share(message, null, screenShotPath);
	}

	// ゲームレベルを取得
	public int GetGameLevel(){
		return gameLevel;
	}

	// ゲームレベルを設定
	public void SetGameLevel(){
		// The score is compared only against the threshold for the current level.
		int value = ((Score)scoreObject.GetComponent(typeof(Score))).GetScore();
		
		// ３体用
		int[] param = {10, 20, 70, 150, 250, 350, 500, 650, 850, 999};
		
		// Level rises at most one step per frame: with score 25 at level 0, it becomes 1 (25>=10),
		// then 2 (25>=20), and stops because 25 is below 70.
		if( value >= param[gameLevel] ){
			gameLevel++;
			// The clamp keeps param[gameLevel] inside the ten thresholds; at level 9, a score of
			// 999 or more bumps it to 10 and straight back.
			if( gameLevel > 9 ){
				gameLevel = 9;
			}
		}
	}
}
