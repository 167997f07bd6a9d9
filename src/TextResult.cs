/*
 * Shows a result message matched to how the run ended: running out of hit points gets tips about
 * biting and health, and any other cause gets ninja warnings. Start picks one of five lines and
 * keeps it. Update rebuilds the text every frame from Player's death cause, in Japanese if the
 * system language is Japanese and in English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextResult : MonoBehaviour
{
    private GameObject playerObject;
    private int rand;
    
    public void Start()
    {
        // An active object named Player must exist when Start runs.
        playerObject = GameObject.Find("Player");
        // Int Random.Range gives 0 to 4, and the same index selects within whichever message set
        // the cause picks.
        rand = Random.Range(0, 5);
    }

    public void Update()
    {
        string outText = string.Empty;
        string outTextJp = string.Empty;
        string outTextEn = string.Empty;

        // Player's deathCause starts at 0, which equals CAUSE.HITPOINT, so this branch is taken
        // before any death is recorded; a SLASH death takes the other.
        if (playerObject.GetComponent<Player>().GetDeathCause() == (int)CAUSE.HITPOINT)
        {
            switch (rand)
            {
                case 0:
                    outTextJp = "腹が減ったじゃないでフカ";
                    outTextEn = "I have gotten hungry.";
                    break;

                case 1:
                    outTextJp = "もっと噛みたいでフカ";
                    outTextEn = "I want to bite more.";
                    break;

                case 2:
                    outTextJp = "噛んで体力を回復するフカ";
                    outTextEn = "I recover health by bite.";
                    break;

                case 3:
                    outTextJp = "テンポ良く噛むといいフカ";
                    outTextEn = "A nice tempo and bite.";
                    break;

                case 4:
                    outTextJp = "体力の消費が激しいフカ";
                    outTextEn = "The health weakens.";
                    break;

                default:
                    break;
            }
        }
        else
        {
            switch (rand)
            {
                case 0:
                    outTextJp = "偽物に騙されちゃ駄目でフカ";
                    outTextEn = "Don't be deceived to an imitation.";
                    break;

                case 1:
                    outTextJp = "違う！？これはニンジャでフカ！";
                    outTextEn = "No!? This is the NINJAAAAAAA!!!!!";
                    break;

                case 2:
                    outTextJp = "ニンジャに気をつけるフカ";
                    outTextEn = "Be careful about the NINJA.";
                    break;

                case 3:
                    outTextJp = "ニンジャはどこにでもいるフカ";
                    outTextEn = "There is the NINJA anywhere...";
                    break;

                case 4:
                    outTextJp = "集中して奇襲に備えるフカ";
                    outTextEn = "Prepare for a surprise attack.";
                    break;

                default:
                    break;
            }
        }

        if (Application.systemLanguage == SystemLanguage.Japanese)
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
