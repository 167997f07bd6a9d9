/*
 * Thirteen gallery entries, numbered zero to twelve in declaration order.
 */
using UnityEngine;

//ギャラリーの定義
public enum GALLERY
{
    SHARK01,
    SHARK02,
    SHARK03,
    SHARK04,
    SHARK05,
    SHARK06,
    SHARK07,
    CIVILIAN01,
    CIVILIAN02,
    CIVILIAN03,
    NINJA01,
    NINJA02,
    NINJA03
}
