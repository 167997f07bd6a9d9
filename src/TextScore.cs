/*
 * Shows the score from the Score object in the child Text each frame, adding a colored HISCORE
 * line when a high score is set, and offers camera shake and a game-over sound. Start must run
 * first, since the other methods read the objects it finds by name.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextScore : MonoBehaviour {
	private GameObject gameMasterObject;
	private GameObject scoreObject;
	private GameObject soundObject;

	public virtual void  Start (){
		gameMasterObject = GameObject.Find("GameMaster");
		scoreObject = GameObject.Find("Canvas Play/Score");
		soundObject = GameObject.Find("Sound");
	}
	
	/// <summary>
	/// The text is rebuilt every frame, so it follows score changes without any notification.
	/// </summary>
	public virtual void  Update (){
		if(((Score)scoreObject.GetComponent(typeof(Score))).GetIsHiScore()){
		((Text)GetComponentInChildren(typeof(Text))).text = ((Score)scoreObject.GetComponent(typeof(Score))).GetScore().ToString() + "\n<size=45><color=#FFB40F>HISCORE!</color></size>";
		}
		else{
		((Text)GetComponentInChildren(typeof(Text))).text = ((Score)scoreObject.GetComponent(typeof(Score))).GetScore().ToString();
		}
	}
	
	public virtual void  Shake (){
		((CameraShake)GameObject.Find("Main Camera").GetComponent(typeof(CameraShake))).Shake();
	}
	
	/// <summary>
	/// Nothing plays unless the game mode is GAMEOVER and a high score was set.
	/// </summary>
	public virtual void  PlaySound (){
		// Random.Range with int arguments excludes the maximum, so this picks SE_SCORE or SE_HISCORE.
		if(((GameMaster)gameMasterObject.GetComponent(typeof(GameMaster))).GetGameMode() == (int)GAMEMODE.GAMEOVER && ((Score)scoreObject.GetComponent(typeof(Score))).GetIsHiScore()){
		((Sound)soundObject.GetComponent(typeof(Sound))).PlaySE((int)SOUND.SE_SCORE+Random.Range(0,2));
		}
	}
}
