/*
 * Keeps two spendable item counts, full and half, with their lifetime totals, loaded from
 * PlayerPrefs in Awake and saved after each change. Add methods raise a count and its total
 * together. Use methods spend one item to raise the PowerPoint value: a full item sets it to 100
 * and a half item adds 50. Both only work while power is below 100 and the count is above 0.
 */
using UnityEngine;

[System.Serializable]
public class Ninjale : MonoBehaviour {
	private GameObject powerObject;
	private GameObject soundObject;

	private int ninjale;		// にんじゅーる
	private int ninjaleHalf;	// 半分にんじゅーる
	/// <summary>
	/// Totals change only in the add methods; the use methods lower just the current counts.
	/// </summary>
	private int ninjaleTotal;		// にんじゅーる累計
	private int ninjaleHalfTotal;	// 半分にんじゅーる累計
	
	// Use this for initialization
	public void Awake(){
		// A missing key starts the count at 0.
		if (PlayerPrefs.HasKey("ninjale")) {
			ninjale = PlayerPrefs.GetInt("ninjale");
		}else{
			ninjale = 0;
		}

		if (PlayerPrefs.HasKey("ninjaleHalf")) {
			ninjaleHalf = PlayerPrefs.GetInt("ninjaleHalf");
		}else{
			ninjaleHalf = 0;
		}

		if (PlayerPrefs.HasKey("ninjaleTotal")) {
			ninjaleTotal = PlayerPrefs.GetInt("ninjaleTotal");
		}else{
			ninjaleTotal = 0;
		}

		if (PlayerPrefs.HasKey("ninjaleHalfTotal")) {
			ninjaleHalfTotal = PlayerPrefs.GetInt("ninjaleHalfTotal");
		}else{
			ninjaleHalfTotal = 0;
		}
	}

	// Use this for initialization
	public void Start(){
		powerObject = GameObject.Find("PowerPoint");
		soundObject = GameObject.Find("Sound");
	}
	
	// Update is called once per frame
	public void Update(){
	}

	// にんじゅーるの取得
	public int GetNinjale(){
		return ninjale;
	}

	// にんじゅーるの追加
	public void AddNinjale(){
		ninjale++;
		// Each value is written and saved on its own.
		PlayerPrefs.SetInt("ninjale", ninjale);
		PlayerPrefs.Save();

		ninjaleTotal++;
		PlayerPrefs.SetInt("ninjaleTotal", ninjaleTotal);
		PlayerPrefs.Save();
	}

	// にんじゅーるの追加
	public void AddNinjaleNum(int num){
		// The same num goes into both the current count and the total.
		ninjale = ninjale + num;
		PlayerPrefs.SetInt("ninjale", ninjale);
		PlayerPrefs.Save();

		ninjaleTotal = ninjaleTotal + num;
		PlayerPrefs.SetInt("ninjaleTotal", ninjaleTotal);
		PlayerPrefs.Save();
	}

	// にんじゅーるの使用
	public void UseNinjale(){
		// パワーゲージがMAXで無いことが条件
		float pp = ((PowerPoint)powerObject.GetComponent(typeof(PowerPoint))).GetPowerPoint();
		// Power 99.5 still allows a spend; exactly 100 or an empty count does nothing, not even
		// the sound.
		if( pp < 100 && ninjale > 0 ){
			ninjale--;
			PlayerPrefs.SetInt("ninjale", ninjale);
			PlayerPrefs.Save();

			((Sound)soundObject.GetComponent(typeof(Sound))).PlaySE((int)SOUND.SE_DECIDE);

			// パワーをMAXにする
			((PowerPoint)powerObject.GetComponent(typeof(PowerPoint))).SetPowerPoint(100);
		}
	}

	// にんじゅーる半分の取得
	public int GetNinjaleHalf(){
		return ninjaleHalf;
	}
	
	// にんじゅーる半分の追加
	public void AddNinjaleHalf(){
		ninjaleHalf++;
		PlayerPrefs.SetInt("ninjaleHalf", ninjaleHalf);
		PlayerPrefs.Save();
		
		ninjaleHalfTotal++;
		PlayerPrefs.SetInt("ninjaleHalfTotal", ninjaleHalfTotal);
		PlayerPrefs.Save();
	}

	// にんじゅーる半分の追加
	public void AddNinjaleHalfNum(int num){
		ninjaleHalf = ninjaleHalf + num;
		PlayerPrefs.SetInt("ninjaleHalf", ninjaleHalf);
		PlayerPrefs.Save();
		
		ninjaleHalfTotal = ninjaleHalfTotal + num;
		PlayerPrefs.SetInt("ninjaleHalfTotal", ninjaleHalfTotal);
		PlayerPrefs.Save();
	}
	
	// にんじゅーる半分の使用
	public void UseNinjaleHalf(){
		// パワーゲージがMAXで無いことが条件
		float pp = ((PowerPoint)powerObject.GetComponent(typeof(PowerPoint))).GetPowerPoint();
		// Same rule as UseNinjale: power under 100 and at least one half item.
		if( pp < 100 && ninjaleHalf > 0 ){
			ninjaleHalf--;
			PlayerPrefs.SetInt("ninjaleHalf", ninjaleHalf);
			PlayerPrefs.Save();
			
			((Sound)soundObject.GetComponent(typeof(Sound))).PlaySE((int)SOUND.SE_DECIDE);
			
			// パワーを少し増やす
			float value = ((PowerPoint)powerObject.GetComponent(typeof(PowerPoint))).GetPowerPoint();
			// Adds 50 to the current power: 70 becomes 120 and is passed to SetPowerPoint as is.
			value += 50;
			((PowerPoint)powerObject.GetComponent(typeof(PowerPoint))).SetPowerPoint(value);
		}
	}
}
