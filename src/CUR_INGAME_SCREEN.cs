/*
 * In-game screens; ballScript.OnGUI picks its drawing method by this order.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum CUR_INGAME_SCREEN {
    HUD,
    PAUSE_MENU,
    SETTINGS,
    SCORECARD,
    CHAM_END_HOLE_CONTINUE,
    TT_LEVEL_COMPLETE,
}
