/*
 * Death causes; Player records one and TextResult chooses its messages from it.
 */
using UnityEngine;

//死因の定義
public enum CAUSE
{
    HITPOINT,
    SLASH,
}
