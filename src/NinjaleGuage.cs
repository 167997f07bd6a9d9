/*
 * Each frame picks a gauge sprite from the PowerPoint value: index 2 at 100 or more, 1 from 50,
 * otherwise 0.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class NinjaleGuage : MonoBehaviour {
	/// <summary>
	/// Needs at least three sprites, ordered from low to full power.
	/// </summary>
	public Sprite[] guageObject;

	private GameObject powerObject;	// パワーポイントのオブジェクト

	// Use this for initialization
	public void Start(){
		powerObject = GameObject.Find("PowerPoint");
	}
	
	// Update is called once per frame
	public void Update(){
		// パワーの値に応じて、ゲージの画像を変更する
		if( ((PowerPoint)powerObject.GetComponent(typeof(PowerPoint))).GetPowerPoint() >= 100 ){
			GetComponentInChildren<Image>().sprite = guageObject[2];
		}else if( ((PowerPoint)powerObject.GetComponent(typeof(PowerPoint))).GetPowerPoint() >= 50 ){
			GetComponentInChildren<Image>().sprite = guageObject[1];
		}else{
			GetComponentInChildren<Image>().sprite = guageObject[0];
		}
	}
}
