/*
 * Four shot-control schemes; each value's index plus one names its powerMeterUpdate and
 * powerMeterGui handlers.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum CONTROLS {
    SET_POWER,
    UP_DOWN,
    SWING,
    DRAG,
}
