/*
 * Shows the description of whichever character number the character canvas currently holds, and
 * rebuilds the text every frame. The number comes from GetSelectNo. Each case picks the Japanese
 * line when the system language is Japanese, and the English line for any other language.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CharacterInfoText : MonoBehaviour {

	private GameObject canvasCharacterObject;

	// Use this for initialization
	void Start ()
	{
		canvasCharacterObject = GameObject.Find ("Canvas Character");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The text starts empty, so a number outside 0 to 12 falls to default and clears the shown
		// text.
		string characterInfo = string.Empty;
		// The number is read every frame, so a new pick shows up on the next frame without any
		// notification.
		int num = ((CanvasCharacter)canvasCharacterObject.GetComponent (typeof(CanvasCharacter))).GetSelectNo ();

		// Case numbers follow the Select methods in the character canvas: SelectShark01 to 07
		// store 0 to 6, so SelectShark03 stores 2 and case 2 runs.
		switch (num) {
		case 0:
			// The language test is repeated in each case, and a device set to any other language,
			// such as French, gets the English line.
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "目が覚めたらゾンビだった。\n常にお腹を空かしていて\n何でも噛んじゃうのが悩み。";
			else
				characterInfo = "When I woke up,\nI became a zombie.";
			break;
		case 1:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "ニンジャから得た力で\nヒレがチェーンソーに進化。\nただし強さは変わらない。";
			else
				characterInfo = "By power that got from NINJA.\nFins evolve to chainsaw.\nBut strength dosn't change.";
			break;
		case 2:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "サメだって恋をする。\nマスコットの座も狙ってる。\n実に日本的なデザイン。";
			else
				characterInfo = "Sharks fall in love too.\nReally Japanese-style design.";
			break;
		case 3:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "これじゃない感。";
			else
				characterInfo = "Totally wrong.";
			break;
		case 4:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "完全にニンジャ化した姿。\nニンジャを倒せるものもまた\nすなわちニンジャなのだ。";
			else
				characterInfo = "Became a NINJA.\nIt is the NINJA that\nI can defeat the NINJA.";
			break;
		case 5:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "オキアミ食ってる\n場合じゃねぇ。\n　　　　　　　　　作：みお\n";
			else
				characterInfo = "Don't have time\neating krills.\n               Created:Mio";
			break;
		case 6:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "サメがニンジャに\n斬られた怨みで変化した。\n　　　　　　作：はるのりん";
			else
				characterInfo = "Transform in grudge\nthat was slashed to NINJA.\n        Created:Rin Haruno";
			break;
		// Cases 7 to 9 belong to SelectCivilian01 to 03 in the same order.
		case 7:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "スポーツが好きなのではなく\n流行っていることが好き。\n今日はサッカーがヒット。";
			else
				characterInfo = "I like not liking sports,\nand being popular.\nI like soccer today.";
			break;
		case 8:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "すれ違いざまにラブレターを\n鞄に捻じこまれる事案。";
			else
				characterInfo = "Case to hand a love letter\nto cross-purposes state.";
			break;
		case 9:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "孤独を愛する野良猫のボス。\n咥えてるのはニンジャサンマ\nのなれの果て。合掌。";
			else
				characterInfo = "I love loneliness.\nI had the NINJA saury\nin my mouth.";
			break;
		// Cases 10 to 12 belong to SelectNinja01 to 03 in the same order.
		case 10:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "目立ちたいので頭巾は嫌い。\n円月輪を巧みに操り\nサメを駆逐するのが日課。";
			else
				characterInfo = "Because want to attract,\nI dislike the NINJA Zukin.\nDaily work to expel shark.";
			break;
		case 11:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "差し出すは「死」の手裏剣。\nラブレターも手裏剣も、\n相手を仕留める意味は同じ。";
			else
				characterInfo = "Meaning that both love-letter\nand the throwing knife kill\na partner is the same.";
			break;
		case 12:
			if (Application.systemLanguage == SystemLanguage.Japanese)
				characterInfo = "ニンジャサンマから感染して\nニンジャになってしまった。\n半分だけ本能で生きている。";
			else
				characterInfo = "I was infected from\nthe NINJA saury\nand became a ninja.";
			break;
		// Unknown numbers leave characterInfo empty, and the empty string is written to the first
		// Text found on this object or its children.
		default:
			break;
		}
		((Text)GetComponentInChildren (typeof(Text))).text = characterInfo;
	}
}
