/*
 * Eight canvas modes, numbered zero to seven in declaration order.
 */
using UnityEngine;

//キャンバスモードの定義
public enum CANVASMODE
{    
    LOGIN,
    TITLE,
    EXPLAIN,
    NINJALE,
    OPTION,
    STAFF,
    GALLERY,
    CHARACTER
}
