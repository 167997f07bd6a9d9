using UnityEngine;

//サウンドモードの定義
public enum SOUND
{
    SE_DECIDE,   //決定音
    SE_CANCEL,   //キャンセル音
    SE_GET,      //アイテム獲得音
    SE_SCORE,    //スコア獲得音
    SE_HISCORE,  //ハイスコア獲得音
    /// <summary>
    /// BITE1 and BITE2, CUT1 and CUT2, SPBITE1 and SPBITE2 must stay adjacent, since Player plays
    /// base plus a random 0 or 1.
    /// </summary>
    SE_BITE1,    //通常かみつき1
    SE_BITE2,    //通常かみつき2
    SE_CUT1,     //通常カット1
    SE_CUT2,     //通常カット2
    /// <summary>
    /// Values index the soundEffect array in Sound, so its clips must follow this order.
    /// </summary>
    BGM_CASTLE,  //BGM：お城
    BGM_LONDON,  //BGM：ロンドン
    BGM_TOKYO,   //BGM：東京
    SE_SPBITE1,  //特殊かみつき1
    SE_SPBITE2,  //特殊かみつき2
    SE_LOGIN //ログイン
}
