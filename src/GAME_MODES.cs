using UnityEngine;
using System;

/// <summary>
/// CHAMPIONSHIP is 0 and TIME_TRIAL is 1, so a default GAME_MODES value is CHAMPIONSHIP.
/// </summary>
[System.Serializable]
public enum GAME_MODES {
    CHAMPIONSHIP,
    TIME_TRIAL,
}
