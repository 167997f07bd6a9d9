/*
 * Three gauge levels, numbered zero to two in declaration order.
 */
using UnityEngine;

public enum GUAGE
{
    EMPTY,
    HALF,
    MAX
}
