/*
 * Shows one of five messages, picked once in Start, in Japanese when the system language is
 * Japanese and in English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextMsg : MonoBehaviour
{
    private int rand;
    
    public void Start()
    {
        // Int Random.Range gives 0 to 4, one value per case; the pick stays fixed, so the message
        // changes only when Start runs again.
        rand = Random.Range(0, 5);
    }

    public void Update()
    {
        string outText = string.Empty;
        string outTextJp = string.Empty;
        string outTextEn = string.Empty;

        switch (rand)
        {
            case 0:
                    outTextJp = "遊んでくれてありがとうフカ";
                    outTextEn = "Thank you for playing.";
                    break;

            case 1:
                    outTextJp = "毎日逢えて嬉しいでフカ";
                    outTextEn = "I'm glad to meet everyday.";
                    break;

            case 2:
                    outTextJp = "明日も１つプレゼントするフカ";
                    outTextEn = "I'll present one tomorrow.";
                    break;

            case 3:
                    outTextJp = "これでニンジャを懲らしめるフカ";
                    outTextEn = "Teach the NINJA a lesson in this.";
                    break;

            case 4:
                    outTextJp = "今日も元気にがぶがぶするフカ";
                    outTextEn = "Fine all day today too.";
                    break;

            default:
                    break;
        }

        // The language is checked and the text rebuilt every frame, though only the language can
        // change the result.
        if(Application.systemLanguage == SystemLanguage.Japanese)
        {
            outText = outTextJp;
        }
        else
        {
            outText = outTextEn;
        }

        //テキスト更新
        GetComponentInChildren<Text>().text = outText;
    }
}
