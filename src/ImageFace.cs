using UnityEngine;
using UnityEngine.UI;

/*
 * 顔アイコンの画像を選択中のキャラに合わせる
 */
[System.Serializable]
public class ImageFace : MonoBehaviour {
	public Sprite[] imageObject;			// 画像オブジェクト

	private GameObject canvasCharacterObject;

	// Use this for initialization
	public void Start(){
		canvasCharacterObject = GameObject.Find("Canvas Character");
	}

	// Update is called once per frame
	public void Update () {
		// The selected number indexes the sprite array, so there must be a sprite for every
		// selectable character.
		int number = ((CanvasCharacter)canvasCharacterObject.GetComponent(typeof(CanvasCharacter))).GetSelectNo();
		GetComponentInChildren<Image>().sprite = imageObject[number];
	}
}
