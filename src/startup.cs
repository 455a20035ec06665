/*
 * Records the screen size and a UI scale (2 from 960 px wide, otherwise 1), then loads the menu
 * scene that reads them.
 */
using UnityEngine;
using System;

[System.Serializable]
public class startup : MonoBehaviour {
    public void Start () {
        mainMenu.SCREEN_WIDTH = Screen.width;
        mainMenu.SCREEN_HEIGHT = Screen.height;
        mainMenu.retinaDisplay = Screen.width >= 960;
        mainMenu.mul = mainMenu.retinaDisplay ? 2 : 1;
        Application.LoadLevel("mainMenu");
    }
    public void Main () {}
}
