/*
 * Shows the name of whichever character number the character canvas currently holds, and rebuilds
 * the text every frame. Each case picks the Japanese name on a Japanese system and the English
 * name for every other language.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CharacterNameText : MonoBehaviour {

	private GameObject canvasCharacterObject;
	
	// Use this for initialization
	void Start ()
	{
		canvasCharacterObject = GameObject.Find ("Canvas Character");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The text starts empty, so any number without a case blanks the label.
		string characterName = string.Empty;
		// Uses the same number as the description text, so the name and description always come
		// from the same pick.
		int num = ((CanvasCharacter)canvasCharacterObject.GetComponent (typeof(CanvasCharacter))).GetSelectNo ();
		
		// The labels must stay in step with the Select methods; for example, SelectNinja02 stores
		// 11, so case 11 runs.
		switch (num) {
		case 0:
			// The system language is read on every frame in which the case runs.
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "さめ";
			else
				characterName = "Shark";
			break;
		case 1:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "さめ改";
			else
				characterName = "Shark MkII";
			break;
		case 2:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "フウカ";
			else
				characterName = "Fuuka";
			break;
		case 3:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "ネコザメ";
			else
				characterName = "Heterodontus japonicus";
			break;
		case 4:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "ニンジャーク";
			else
				characterName = "Ninjhark";
			break;
		case 5:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "ゾンベエザメ";
			else
				characterName = "Zomcodon typus";
			break;
		case 6:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "呪黙鮫 (ジュモクザメ)";
			else
				characterName = "Curse shark";
			break;
		case 7:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "ながと";
			else
				characterName = "Nagato";
			break;
		case 8:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "ちょこ";
			else
				characterName = "Chiyoko";
			break;
		case 9:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "にゃー";
			else
				characterName = "Nya";
			break;
		case 10:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "タヂカラ";
			else
				characterName = "Tadikara";
			break;
		case 11:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "クノイ";
			else
				characterName = "Kunoi";
			break;
		case 12:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterName = "ニャッパ";
			else
				characterName = "Nyappa";
			break;
		// For numbers outside 0 to 12, the empty name is written to the first Text found on this
		// object or its children.
		default:
			break;
		}
		((Text)GetComponentInChildren (typeof(Text))).text = characterName;
	}
}
