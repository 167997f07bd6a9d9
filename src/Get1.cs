/*
 * Plays the login sound and the get sound when called, and DestroyObject hides the login canvas
 * and then destroys its own object; Start caches both objects by name.
 */
using UnityEngine;

[System.Serializable]
public class Get1 : MonoBehaviour {
	private GameObject soundObject;

	private GameObject canvasLogInObject;

	// Use this for initialization
	public void Start () {
		canvasLogInObject = GameObject.Find("Canvas LogIn");
		soundObject = GameObject.Find("Sound");
	}
	
	// Update is called once per frame
	public void Update () {
	}

	public void PlaySoundStart(){
		((Sound)soundObject.GetComponent(typeof(Sound))).PlaySE((int)SOUND.SE_LOGIN);
	}
	
	public void PlaySoundEnd(){
		((Sound)soundObject.GetComponent(typeof(Sound))).PlaySE((int)SOUND.SE_GET);
	}

	public void DestroyObject(){
		// canvasをディアクティブにする
		((CanvasLogIn)canvasLogInObject.GetComponent(typeof(CanvasLogIn))).HideMenu();

		// 自分を消す
		Destroy(this.gameObject);
	}
}
