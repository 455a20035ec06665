/*
 * Meter side; mainMenu flips it as 1 minus its index, so two values.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum HAND_MODE {
    Right,
    Left,
}
