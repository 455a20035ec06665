/*
 * Menu screens; mainMenu.OnGUI and mainMenuGui map indexes onto this order.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum CUR_SCREEN {
    MAIN_MENU,
    LEVEL_SELECET,
    SELECT_HOLE,
    SETTINGS,
    ABOUT,
}
