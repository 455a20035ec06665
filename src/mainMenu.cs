using UnityEngine;
using System;

/// <summary>
/// Menu component. Most of its state is static, so other scripts can read it without a reference to
/// this object.
/// </summary>
[System.Serializable]
public class mainMenu : MonoBehaviour {
    /// <summary>
    /// Static screen and layout values are shared by all scripts and keep their values across scene
    /// loads.
    /// </summary>
    public static int SCREEN_WIDTH;
    public static int SCREEN_HEIGHT;
    public static bool retinaDisplay;
    public static string resourcePrefix;
    public static int mul;
    public static int TOTAL_LEVELS;
    private bool loading;
    /// <summary>
    /// Shared mode flag, read from outside the menu through the class name.
    /// </summary>
    public static GAME_MODES gameMode;
    private CUR_SCREEN curScreen;
    /// <summary>
    /// Static flags survive a scene reload, so one scene can set them and the next scene can read
    /// them.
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
    /// <summary>
    /// Static settings hold one value for the whole app, not one per instance.
    /// </summary>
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
    /// Static parallel arrays. Code that reads the same index from two of them assumes both are at
    /// least that long.
    /// </summary>
    public static float[] goldTimeArray;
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
    public void Start () {}
    public void OnGUI () {}
    public void mainMenuGui () {}
    public void levelSelectGui () {}
    public void selectHoleGui () {}
    public void settingsGui () {}
    public void alertButtonClicked (string btnText) {}
    public void aboutGui () {}
    public void loadData () {}
    public void playButtonClickSound () {}
    /// <summary>
    /// Static, so it can be called without a mainMenu instance.
    /// </summary>
    public static void disableKeyboardRotation () {}
    public void Main () {}
}
