/*
 * Shows the game-over canvas once: each frame it checks the GameMaster's mode and, the first time
 * it is GAMEOVER, enables that canvas. Start must find both objects first.
 */
using System;
using UnityEngine;

[Serializable]
public class CanvasGameOver : MonoBehaviour
{
    GameObject gameMasterObject;
    GameObject canvasObject;
    bool isDraw;

    public virtual void Start()
    {
        gameMasterObject = GameObject.Find("GameMaster");
        canvasObject = GameObject.Find("Canvas GameOver");
        isDraw = false;
    }

    public virtual void Update()
    {
        // ゲームオーバーになったら一度だけ表示する
        if (!isDraw && gameMasterObject.GetComponent<GameMaster>().GetGameMode() == (int)GAMEMODE.GAMEOVER)
        {
            // Latching the flag skips the mode check on later frames.
            isDraw = true;
            canvasObject.GetComponent<Canvas>().enabled = true;
        }
    }

    public virtual void Main()
    {
    }
}
