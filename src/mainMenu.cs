/*
 * Runs the menu scene. Start builds layout values from the screen size and scale that startup
 * stored, loads saved settings and scores from PlayerPrefs, and opens whichever screen ballScript
 * asked for through one-shot flags. OnGUI calls the current screen's drawing method by name and
 * adds a shared Back button. Choosing a course or hole writes ballScript.currentCourse and
 * currentHole before loading the level scene. Most state is static so that ballScript can read and
 * update it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class mainMenu : MonoBehaviour {
    public static int SCREEN_WIDTH;
    public static int SCREEN_HEIGHT;
    public static bool retinaDisplay;
    public static string resourcePrefix;
    /// <summary>
    /// UI scale, 1 or 2, set by startup before this scene loads.
    /// </summary>
    public static int mul;
    public static int TOTAL_LEVELS;
    private bool loading;
    public static GAME_MODES gameMode;
    private CUR_SCREEN curScreen;
    /// <summary>
    /// One-shot requests from ballScript, read and cleared in Start.
    /// </summary>
    public static bool showHoleSelectionOnStart;
    public static bool showLevelSelectionOnStart;
    private int chamCurrentCourse;
    private int chamCurrentHole;
    public static bool chamGameContinued;
    public static int totalTimePlayed;
    public static int BUTTON_W;
    public static int BUTTON_H;
    public static int BUTTON_X;
    public static int BUTTON_Y_START;
    public static int BUTTON_Y_DISP;
    public static string[] levelNames;
    public static string[] controlNames;
    public static Rect backBtnRect;
    public static CONTROLS controlMode;
    public static HAND_MODE handMode;
    public static bool soundEnabled;
    public static int musicVol;
    public static bool guideDotsEnabled;
    public static int selectedPlayer;
    public static Texture2D[] playersTexArray;
    public static Font font1;
    public static Font font2;
    public static Font font3;
    public static GUIStyle centerBigText;
    public static GUIStyle centerSmallText;
    public static GUIStyle centerSmallText2;
    public static GUIStyle rightSmallText;
    public static GUIStyle leftSmallText;
    public static GUIStyle leftSmallText2;
    public static GUIStyle btnStyle;
    public static GUIStyle okBtnStyle;
    public static GUIStyle levelBtnStyle;
    public static GUIStyle roundRectBox1;
    public static GUIStyle roundRectBox2;
    /// <summary>
    /// Gold times for 3 courses of 3 holes each, indexed as course * 3 + hole.
    /// </summary>
    public static float[] goldTimeArray;
    /// <summary>
    /// Best time per hole; 0 means no time recorded.
    /// </summary>
    public static float[] playerTimeArray;
    public static int[] playerTTStarArray;
    public static int[] playerChamStarArray;
    private Texture2D gameNameTex;
    private float gameNameOutPos;
    private float gameNameInPos;
    private float gameNamePos;
    private float nextGameNamePos;
    private Texture2D bgTex;
    private Texture2D mainMenuIconsTex;
    public static Texture2D blackFillTex;
    public static Texture2D onePxWhite;
    public static Texture2D[] starTexArray;
    public static Texture2D[] levelTexArray;
    public static Texture2D[] controlsTexArray;
    private Texture2D infoGmgTex;
    private float infoGmgPos;
    private float infoGmgPosNext;
    private bool showingInfoGmg;
    private GameObject musicObj;
    public static AudioClip buttonClickSound;
    public static string[] musicNames;
    public static bool ratingMessageDisplayed;
    public static int[] leaderboardsArray;
    public static int[] achievementsArray;
    private int x;
    private int y;
    private int thumbStartX;
    private int thumbStartY;
    private int thumbDispX;
    private int thumbDispY;
    private int thumbWidth;
    private int thumbHeight;
    private int thumbLeftShift;
    private string aboutTextString;
    public void Start () {
        TOTAL_LEVELS = 3;
        levelNames = new string[] {"Garden", "Desert", "Castle"};
        controlNames = new string[] {"Set power", "Up down", "Swing", "Drag"};
        goldTimeArray = new float[] {15, 20, 20, 20, 25, 25, 25, 30, 30};
        BUTTON_W = 160 * mul;
        BUTTON_H = 30 * mul;
        // Centres the button column; width 480 and mul 1 give (480 - 160) / 2 = 160.
        BUTTON_X = (SCREEN_WIDTH - BUTTON_W) / 2;
        BUTTON_Y_START = 60 * mul;
        BUTTON_Y_DISP = 40 * mul;
        // Bottom-left corner, 40 px times mul above the bottom edge.
        backBtnRect = new Rect(10 * mul, SCREEN_HEIGHT - 40 * mul, 80 * mul, BUTTON_H);
        buttonClickSound = Resources.Load<AudioClip>("buttonClick");
        aboutTextString = "Drag to aim, set the power, sink the ball in few shots.";
        // Must run after TOTAL_LEVELS is set, because the arrays are sized from it.
        loadData();
        if (showLevelSelectionOnStart) curScreen = CUR_SCREEN.LEVEL_SELECET;
        // Checked second, so hole selection wins if both flags are set.
        if (showHoleSelectionOnStart) curScreen = CUR_SCREEN.SELECT_HOLE;
        // Cleared so a later visit opens the main menu unless a flag is set again.
        showLevelSelectionOnStart = false;
        showHoleSelectionOnStart = false;
    }
    public void OnGUI () {
        // Names must stay in CUR_SCREEN order.
        SendMessage(new string[] {"mainMenuGui", "levelSelectGui", "selectHoleGui", "settingsGui", "aboutGui"}[(int)curScreen]);
        if (curScreen != CUR_SCREEN.MAIN_MENU && GUI.Button(backBtnRect, "Back")) {
            playButtonClickSound();
            // Back from hole selection goes to course selection; from any other screen it goes to
            // the main menu.
            curScreen = curScreen == CUR_SCREEN.SELECT_HOLE ? CUR_SCREEN.LEVEL_SELECET : CUR_SCREEN.MAIN_MENU;
        }
    }
    public void mainMenuGui () {
        // Integer division, so 125 seconds shows as 2 min.
        GUI.Label(new Rect(BUTTON_X, 20 * mul, BUTTON_W, BUTTON_H), "Time played: " + totalTimePlayed / 60 + " min");
        string[] names = {"Championship", "Time Trial", "Settings", "About"};
        for (int i = 0; i < names.Length; i++) {
            if (!GUI.Button(new Rect(BUTTON_X, BUTTON_Y_START + i * BUTTON_Y_DISP, BUTTON_W, BUTTON_H), names[i])) continue;
            playButtonClickSound();
            // Buttons 0 and 1 set the mode straight from the index and open course selection;
            // buttons 2 and 3 add 1 to reach SETTINGS and ABOUT.
            if (i < 2) gameMode = (GAME_MODES)i;
            curScreen = i < 2 ? CUR_SCREEN.LEVEL_SELECET : (CUR_SCREEN)(i + 1);
        }
    }
    public void levelSelectGui () {
        for (int i = 0; i < TOTAL_LEVELS; i++) {
            // Stars show only in championship, taken from the best saved for each course.
            string stars = gameMode == GAME_MODES.CHAMPIONSHIP ? new string('*', playerChamStarArray[i]) : "";
            // TrimEnd drops the trailing space when there are no stars.
            if (!GUI.Button(new Rect(BUTTON_X, BUTTON_Y_START + i * BUTTON_Y_DISP, BUTTON_W, BUTTON_H), (levelNames[i] + " " + stars).TrimEnd())) continue;
            playButtonClickSound();
            ballScript.currentCourse = i;
            // Starting a course resets to hole 0, which also makes ballScript clear the shot list.
            ballScript.currentHole = 0;
            // Time trial picks a hole first; championship plays from hole 0.
            if (gameMode == GAME_MODES.TIME_TRIAL) curScreen = CUR_SCREEN.SELECT_HOLE;
            else Application.LoadLevel("level");
        }
    }
    public void selectHoleGui () {
        for (int i = 0; i < 3; i++) {
            // Course 2, hole 1 gives index 7.
            int n = ballScript.currentCourse * 3 + i;
            // A hole with no record shows best 0.0 and no stars.
            string text = "Hole " + (i + 1) + " gold " + goldTimeArray[n] + " best " + playerTimeArray[n].ToString("F1") + " " + new string('*', playerTTStarArray[n]);
            if (!GUI.Button(new Rect(BUTTON_X, BUTTON_Y_START + i * BUTTON_Y_DISP, BUTTON_W, BUTTON_H), text.TrimEnd())) continue;
            playButtonClickSound();
            ballScript.currentHole = i;
            Application.LoadLevel("level");
        }
    }
    public void settingsGui () {
        string[] names = {"Controls: " + controlNames[(int)controlMode], "Hand: " + handMode, "Sound: " + (soundEnabled ? "On" : "Off")};
        for (int i = 0; i < names.Length; i++) {
            if (!GUI.Button(new Rect(BUTTON_X, BUTTON_Y_START + i * BUTTON_Y_DISP, BUTTON_W, BUTTON_H), names[i])) continue;
            // Button 0 cycles the control schemes with wrap-around; button 1 flips between the two
            // hands.
            if (i == 0) controlMode = (CONTROLS)(((int)controlMode + 1) % controlNames.Length);
            if (i == 1) handMode = (HAND_MODE)(1 - (int)handMode);
            if (i == 2) soundEnabled = !soundEnabled;
            // All three settings are written after any click, whichever one changed.
            PlayerPrefs.SetInt("controlMode", (int)controlMode);
            PlayerPrefs.SetInt("handMode", (int)handMode);
            PlayerPrefs.SetInt("soundEnabled", soundEnabled ? 1 : 0);
            playButtonClickSound();
        }
    }
    public void alertButtonClicked (string btnText) {}
    public void aboutGui () {
        GUI.Label(new Rect(BUTTON_X, BUTTON_Y_START, BUTTON_W, 4 * BUTTON_Y_DISP), aboutTextString);
    }
    public void loadData () {
        // Missing keys read as 0, so the defaults are SET_POWER and Right; sound defaults to on
        // through the explicit default 1.
        controlMode = (CONTROLS)PlayerPrefs.GetInt("controlMode");
        handMode = (HAND_MODE)PlayerPrefs.GetInt("handMode");
        soundEnabled = PlayerPrefs.GetInt("soundEnabled", 1) == 1;
        totalTimePlayed = PlayerPrefs.GetInt("totalTimePlayed");
        playerChamStarArray = new int[TOTAL_LEVELS];
        playerTimeArray = new float[TOTAL_LEVELS * 3];
        playerTTStarArray = new int[TOTAL_LEVELS * 3];
        // One loop over the 9 holes also fills the 3 course entries, using the i < TOTAL_LEVELS
        // check.
        for (int i = 0; i < TOTAL_LEVELS * 3; i++) {
            if (i < TOTAL_LEVELS) playerChamStarArray[i] = PlayerPrefs.GetInt("chamStar" + i);
            playerTimeArray[i] = PlayerPrefs.GetFloat("ttTime" + i);
            playerTTStarArray[i] = PlayerPrefs.GetInt("ttStar" + i);
        }
    }
    public void playButtonClickSound () {
        // Plays at the world origin, and only when sound is on.
        if (soundEnabled) AudioSource.PlayClipAtPoint(buttonClickSound, Vector3.zero);
    }
    public static void disableKeyboardRotation () {}
    public void Main () {}
}
