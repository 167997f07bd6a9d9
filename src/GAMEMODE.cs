/*
 * Game states, compared as ints against GameMaster's mode by Player, PowerPoint and Trail.
 */
using UnityEngine;

//ゲームモードの定義
public enum GAMEMODE
{
    INIT,
    TITLE,
    PLAY,
    GAMEOVER
}
