/*
 * Six enemy kinds, numbered zero to five in declaration order.
 */
using UnityEngine;

public enum ENEMY
{
    C_BOY,
    C_GIRL,
    C_CAT,
    N_BOY,
    N_GIRL,
    N_CAT
}
