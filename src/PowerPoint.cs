/*
 * Holds the power value that bites build up and draws it as a bar whose x scale is the fill
 * fraction. Start loads the saved value and spawns the bar hidden from the inspector prefab.
 * Update shows this object and the bar only in PLAY and sets the Animator's isFull flag once power
 * reaches the maximum. SetPowerPoint saves to PlayerPrefs, but AddPowerPoint does not.
 */
using UnityEngine;

public class PowerPoint : MonoBehaviour
{
    //インスペクタ
    public GameObject pwGuageObject;
    public GameObject pwFrameObject;

    private GameObject frameObject;
    private GameObject guageObject;
    private GameObject gameMasterObject;
    private GameObject playerObject;

    private float powerPoint;
    private float powerPointMax = 100.0f;

    public void Start()
    {
        gameMasterObject = GameObject.Find("GameMaster");
        playerObject = GameObject.Find("Player");

        //ロード
        if (PlayerPrefs.HasKey("PowerPoint"))
        {
            // The value is stored as an int, so any fraction is dropped on save and load.
            powerPoint = PlayerPrefs.GetInt("PowerPoint");
        }
        else
        {
            powerPoint = 0;
        }

        //ゲージ生成
        guageObject = Instantiate(pwGuageObject, new Vector2(transform.position.x + 4, transform.position.y - 4), transform.rotation) as GameObject;
        // The bar is placed 4 right of and 4 below this object at spawn and is not parented, so it
        // does not follow this object's later moves.
        guageObject.GetComponent<Renderer>().enabled = false;
    }

    public void Update()
    {
        int gameMode = gameMasterObject.GetComponent<GameMaster>().GetGameMode();

        switch (gameMode)
        {
            case (int)GAMEMODE.INIT:
                GetComponent<Renderer>().enabled = false;
                break;

            case (int)GAMEMODE.TITLE:
                GetComponent<Renderer>().enabled = false;
                break;

            case (int)GAMEMODE.PLAY:
                GetComponent<Renderer>().enabled = true;
                guageObject.GetComponent<Renderer>().enabled = true;

                //満タンになったら光らせる
                // Fill fraction from 0 to 1 becomes the bar's x scale; at 100 of 100 the bar is
                // full width.
                float percent = powerPoint / powerPointMax;
                Vector3 scale = guageObject.transform.localScale;
                scale.x = percent;
                guageObject.transform.localScale = scale;

                // A percent of 1 or more turns on the full state; 99 of 100 gives 0.99 and turns
                // it off.
                if (percent >= 1)
                {
                    GetComponent<Animator>().SetBool("isFull", true);
                }
                else
                {
                    GetComponent<Animator>().SetBool("isFull", false);
                }
                break;

            case (int)GAMEMODE.GAMEOVER:
            default:
              
                break;
        }
    }

    public float GetPowerPoint()
    {
        return powerPoint;
    }

    public float GetPowerPointMax()
    {
        return powerPointMax;
    }

    public void SetPowerPoint(float num)
    {
        powerPoint = num;
        PlayerPrefs.SetInt("PowerPoint", (int)powerPoint);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Example: 99 plus 5 clamps to 100.
    /// </summary>
    public void AddPowerPoint(int num)
    {
        powerPoint += num;
        if (powerPoint > powerPointMax)
        {
            powerPoint = powerPointMax;
        }
    }
}
