/*
 * Drives one golf ball in the level scene. Each frame it reads the pointer to aim and set shot
 * power through whichever of four schemes mainMenu.controlMode selects, then pushes the ball with
 * a force. FixedUpdate waits until the ball slows to rest before input is accepted again. Scheme
 * handlers and in-game screens are called by name through SendMessage, with names built from enum
 * indexes. Leaving the hole trigger scores the hole, saves times and stars to PlayerPrefs and
 * switches to a result screen. Static fields such as currentHole, currentCourse and shotsArray
 * carry progress across scene reloads and are also written by mainMenu.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ballScript : MonoBehaviour {
    private int mul;
    private bool loading;
    private bool gamePaused;
    private Camera cameraObj;
    private GameObject playerObj;
    private GameObject[] playerCharObj;
    private GameObject ballShadowObj;
    private GameObject teeingArrowObj;
    private GameObject meter4PowerObj;
    private GameObject flagObj;
    private float flagBottomPos;
    private float flagTopPos;
    private bool takeFlagUp;
    private bool takeFlagDown;
    private Transform thisTransform;
    private Rigidbody thisRigidbody;
    public LayerMask layerMaskCol;
    private float skinWidth;
    private float minimumExtent;
    private float partialExtent;
    private float sqrMinimumExtent;
    private float movementMagnitude;
    private bool disableCol;
    public LayerMask layerMaskGround;
    public LayerMask dotLineLayerMask;
    private RaycastHit rayHit;
    private float groundSlopeAngle;
    private float xSpeed;
    private float playerXrotation;
    private float camDistance;
    private Quaternion camRotation;
    private bool leftEasing;
    private bool rightEasing;
    private float curX;
    private float curY;
    private float prevX;
    private float prevY;
    private float startX;
    private float iPhoneTouchX;
    private bool canRotate;
    private float CAMERA_Y_MIN;
    private float CAMERA_Y_MAX;
    private float cameraY;
    private float cameraX;
    private float cameraYtarget;
    private float yVelocity;
    private float xVelocity;
    private bool ballIsStanding;
    private bool ballRespwaned;
    private int shotCount;
    /// <summary>
    /// Hole index 0 to 2 within the course; static so it survives reloading the level scene.
    /// </summary>
    public static int currentHole;
    public static int currentCourse;
    /// <summary>
    /// Makes sure a hole is scored once even if the ball leaves the hole trigger again.
    /// </summary>
    private bool enteredHoleTrigger;
    private bool scheduleStrike;
    /// <summary>
    /// Seconds spent on the HUD for this hole; pause screens stop it because Update returns early.
    /// </summary>
    private float timePlayed;
    private int curLevelStar;
    private bool teePositionOn;
    private bool teeCanPosition;
    private float teeOffsetLimit;
    private GameObject[] guideDots;
    private GameObject dotPrefab;
    private float[] dotPosArray;
    private float dotSpeed;
    private int giudeLineDistance;
    public bool levelHasDoor;
    public int levelDoorCount;
    private GameObject[] doorToOpen;
    private GameObject[] doorSwitchLightObj;
    /// <summary>
    /// Shot power from 0 to 1; strikeTheBall multiplies it by 20 to get the force.
    /// </summary>
    private float strikePowerVal;
    private bool settingPowerNow;
    private float sliderThumbY;
    private Rect powerMeter1Rect;
    private Rect meter1strikeBtnRect;
    private Rect meter2strikeBtnRect;
    private Rect meter2bgRect;
    private Rect meter2powerRect;
    private float powerMeter2rotation;
    private bool powerMeter2start;
    private bool powerMeter2decrease;
    private Rect powerMeter3Rect;
    private Rect powerMeter3StartRect;
    private int powerMeter3PowerX;
    private float powerMeter3SliderVal;
    private bool meter4Start;
    private float radAngle;
    private float meter4StartAngle;
    private float meter4MaxVectorDistance;
    private float meter4PowerVal;
    private float meter4AngleTarget;
    private float meter4AngleVel;
    private float meter4ScaleVel;
    private float Xd;
    private float Yd;
    private Rect pauseBtnRect;
    private Rect teePosBtnRect;
    public static int[] levelParArray;
    public static int[] parTotalArray;
    /// <summary>
    /// Shots per hole for the current championship round, indexed by currentHole.
    /// </summary>
    public static int[] shotsArray;
    private int scTotalShots;
    private int scTotalScore;
    public static string[] termsArray;
    private GameObject musicObj;
    public static AudioClip strikeSound;
    public static AudioClip waterSplashSound;
    public static AudioClip ballInHoleSound;
    public static AudioClip ballColSound;
    public static AudioClip outOfBoundsSound;
    private AudioClip doorTriggerSound;
    private bool showAlert;
    private string alertText;
    private float alertsPosInY;
    private float alertsPosOutY;
    private float alertsPosY;
    private float alertsPosTargetY;
    private float alertVelocity;
    private bool showHelpHand;
    private float helpHandY;
    private bool helpHandDown;
    private bool helpHandUp;
    private int PAUSE_MENU_BTN_START_Y;
    private CUR_INGAME_SCREEN curInGameScreen;
    private Texture2D powerMeter1bg;
    private Texture2D powerMeter1thumb;
    private Texture2D powerMeter2bg;
    private Texture2D powerMeter2power;
    private Texture2D powerMeter3bg;
    private GUIStyle powerMeter3power;
    private Texture2D helpHandTex;
    private GUIStyle strikeBtnStyle;
    private GUIStyle pauseBtnStyle;
    private GUIStyle teePosBtnStyle;
    private bool postedToFacebook;
    private GUIStyle publishBtnStyle;
    public void Awake () {
        mul = mainMenu.mul;
        // Par for holes 0, 1 and 2, shared by every course.
        levelParArray = new int[] {2, 3, 3};
        // Index 0 is for a one-shot hole, otherwise shots minus par plus 3, clamped to 1..5.
        termsArray = new string[] {"Hole in one", "Eagle", "Birdie", "Par", "Bogey", "Double bogey"};
        strikeSound = Resources.Load<AudioClip>("strike");
        ballInHoleSound = Resources.Load<AudioClip>("ballInHole");
        ballColSound = Resources.Load<AudioClip>("ballCol");
    }
    public void Start () {
        thisTransform = transform;
        thisRigidbody = gameObject.GetComponent<Rigidbody>();
        // Only a round starting at hole 0 clears the shot list, so later holes keep earlier
        // counts.
        if (currentHole == 0) shotsArray = new int[3];
        xSpeed = 0.5f;
        pauseBtnRect = new Rect(mainMenu.SCREEN_WIDTH - 90 * mul, 10 * mul, 80 * mul, 30 * mul);
        // Left hand puts the meter at the left edge, otherwise at the right; width 480, mul 1
        // gives x 430.
        float meterX = mainMenu.handMode == HAND_MODE.Left ? 10 * mul : mainMenu.SCREEN_WIDTH - 50 * mul;
        powerMeter1Rect = new Rect(meterX, 60 * mul, 40 * mul, 180 * mul);
        // The slider scheme reuses the first meter's area, and meter 2's strike button reuses
        // meter 1's.
        powerMeter3Rect = powerMeter1Rect;
        meter1strikeBtnRect = new Rect(meterX - 20 * mul, powerMeter1Rect.yMax + 10 * mul, 80 * mul, 30 * mul);
        meter2strikeBtnRect = meter1strikeBtnRect;
        // Pull length in pixels that gives full power in the drag scheme.
        meter4MaxVectorDistance = 100 * mul;
        ballIsStanding = true;
        setInitialStrikePower();
    }
    public void Update () {
        if (curInGameScreen != CUR_INGAME_SCREEN.HUD) return;
        timePlayed += Time.deltaTime;
        curX = Input.mousePosition.x;
        // Input.mousePosition counts y from the bottom and GUI rects count from the top, so y is
        // flipped before comparing with the meter rects.
        curY = mainMenu.SCREEN_HEIGHT - Input.mousePosition.y;
        // No aiming or power input is read while the ball rolls.
        if (!ballIsStanding) return;
        // A press decides if this drag may turn the aim: it may not when it starts on the meter,
        // or in the drag scheme, which sets the aim itself. Holding then turns the aim by half the
        // horizontal movement, so 40 px gives 20 degrees.
        if (Input.GetMouseButtonDown(0)) canRotate = !powerMeter1Rect.Contains(new Vector3(curX, curY, 0)) && mainMenu.controlMode != CONTROLS.DRAG;
        else if (canRotate && Input.GetMouseButton(0)) playerXrotation += (curX - prevX) * xSpeed;
        // Updated every frame, pressed or not, so each delta is measured from the previous frame.
        prevX = curX;
        // Calls powerMeterUpdate1 to 4 by control index plus one; SWING (2) calls
        // powerMeterUpdate3.
        SendMessage("powerMeterUpdate" + ((int)mainMenu.controlMode + 1));
    }
    public void renderNormalGuide () {}
    public void FixedUpdate () {
        // Nothing to do while the ball is already resting or still faster than 0.05 units per
        // second.
        if (ballIsStanding || thisRigidbody.velocity.magnitude >= 0.05f) return;
        // Zeroing the slow crawl lets the ball count as stopped, which reopens input and resets
        // the meter for the next shot.
        thisRigidbody.velocity = Vector3.zero;
        ballIsStanding = true;
        setInitialStrikePower();
    }
    public void OnGUI () {
        // Names must stay in CUR_INGAME_SCREEN order.
        SendMessage(new string[] {"hudGui", "pauseGui", "settingsGui", "scorecardGui", "chamEndHoleContinueGui", "ttLevelCompleteGui"}[(int)curInGameScreen]);
    }
    public void hudGui () {
        string text = "Hole " + (currentHole + 1) + " Par " + levelParArray[currentHole] + " Shots " + shotCount;
        // Time trial shows elapsed seconds to one decimal instead of the hole, par and shots line.
        GUI.Label(new Rect(10 * mul, 10 * mul, 200 * mul, 30 * mul), mainMenu.gameMode == GAME_MODES.TIME_TRIAL ? "Time " + timePlayed.ToString("F1") : text);
        if (GUI.Button(pauseBtnRect, "Pause")) pauseGame();
        if (!ballIsStanding) return;
        // Power as a whole percentage, so 0.456 shows 46.
        GUI.Label(powerMeter1Rect, (mainMenu.controlMode == CONTROLS.SWING ? "Swing " : "Power ") + Mathf.RoundToInt(strikePowerVal * 100));
        SendMessage("powerMeterGui" + ((int)mainMenu.controlMode + 1));
    }
    public void powerMeterGui1 () {
        if (GUI.Button(meter1strikeBtnRect, "Strike")) strikeTheBall();
    }
    public void powerMeterUpdate1 () {
        // Power follows the pointer's height inside the meter, 0 at the bottom edge and 1 at the
        // top. With y 60 and height 180, yMax is 240, so pointer y 150 gives (240 - 150) / 180 =
        // 0.5.
        if (Input.GetMouseButton(0) && powerMeter1Rect.Contains(new Vector3(curX, curY, 0))) strikePowerVal = (powerMeter1Rect.yMax - curY) / powerMeter1Rect.height;
    }
    public void powerMeterGui2 () {
        // The first click starts the oscillating meter and relabels the button; the second click
        // strikes at the current power.
        if (!GUI.Button(meter2strikeBtnRect, powerMeter2start ? "Strike" : "Start")) return;
        if (powerMeter2start) strikeTheBall();
        else powerMeter2start = true;
    }
    public void powerMeterUpdate2 () {
        if (!powerMeter2start) return;
        // Moves one unit per second of game time, so a sweep from 0 to 1 takes about a second;
        // turning at the ends makes it bounce until struck.
        strikePowerVal = Mathf.Clamp01(strikePowerVal + (powerMeter2decrease ? -Time.deltaTime : Time.deltaTime));
        if (strikePowerVal >= 1) powerMeter2decrease = true;
        if (strikePowerVal <= 0) powerMeter2decrease = false;
    }
    public void powerMeterGui3 () {}
    public void powerMeterUpdate3 () {
        // This gesture sets power only if it begins inside the meter; the press point is the zero
        // reference.
        if (Input.GetMouseButtonDown(0)) {
            settingPowerNow = powerMeter3Rect.Contains(new Vector3(curX, curY, 0));
            sliderThumbY = curY;
        }
        if (!settingPowerNow) return;
        // Power is the downward drag from the press point divided by the meter height, so 90 px
        // down on a 180 px meter gives 0.5; dragging upward clamps to 0.
        strikePowerVal = Mathf.Clamp01((curY - sliderThumbY) / powerMeter3Rect.height);
        // Release strikes at the power reached; settingPowerNow stays set until
        // setInitialStrikePower clears it once the ball rests.
        if (!Input.GetMouseButton(0)) strikeTheBall();
    }
    public void powerMeterGui4 () {}
    public void powerMeterUpdate4 () {
        // Any press starts a pull here; the meter rect plays no part.
        if (Input.GetMouseButtonDown(0)) {
            meter4Start = true;
            startX = curX;
            sliderThumbY = curY;
        }
        if (!meter4Start) return;
        // Pull vector with x reversed and y growing downward, so pulling straight down gives Xd 0
        // and a positive Yd.
        Xd = startX - curX;
        Yd = curY - sliderThumbY;
        // With mul 1, a 60 px pull gives 0.6, and 100 px or more gives full power.
        strikePowerVal = Mathf.Clamp01(new Vector3(Xd, Yd, 0).magnitude / meter4MaxVectorDistance);
        // Pulling straight down gives 0 degrees, and pulling left gives 90, which strikeTheBall
        // turns into force along +X.
        playerXrotation = Mathf.Atan2(Xd, Yd) * Mathf.Rad2Deg;
        if (!Input.GetMouseButton(0)) strikeTheBall();
    }
    public void pauseGui () {
        Rect rect = new Rect(mainMenu.BUTTON_X, mainMenu.BUTTON_Y_START, mainMenu.BUTTON_W, mainMenu.BUTTON_H);
        if (GUI.Button(rect, "Resume")) {
            Time.timeScale = 1;
            curInGameScreen = CUR_INGAME_SCREEN.HUD;
        }
        rect.y += mainMenu.BUTTON_Y_DISP;
        if (GUI.Button(rect, "Restart")) {
            Time.timeScale = 1;
            // currentHole is unchanged, so the same hole is replayed.
            Application.LoadLevel("level");
        }
        rect.y += mainMenu.BUTTON_Y_DISP;
        if (GUI.Button(rect, "Settings")) curInGameScreen = CUR_INGAME_SCREEN.SETTINGS;
        rect.y += mainMenu.BUTTON_Y_DISP;
        if (GUI.Button(rect, "Main menu")) {
            Time.timeScale = 1;
            // The time played on this hole so far is added to the saved total before leaving.
            saveTotalTime();
            // These flags tell mainMenu.Start to open hole selection after a time trial and course
            // selection after a championship.
            mainMenu.showHoleSelectionOnStart = mainMenu.gameMode == GAME_MODES.TIME_TRIAL;
            mainMenu.showLevelSelectionOnStart = !mainMenu.showHoleSelectionOnStart;
            Application.LoadLevel("mainMenu");
        }
    }
    public void alertButtonClicked (string btnText) {}
    public void settingsGui () {
        if (GUI.Button(new Rect(mainMenu.BUTTON_X, mainMenu.BUTTON_Y_START, mainMenu.BUTTON_W, mainMenu.BUTTON_H), "Controls: " + mainMenu.controlNames[(int)mainMenu.controlMode])) switchControls();
        // Back returns to the pause menu, with timeScale still 0.
        if (GUI.Button(mainMenu.backBtnRect, "Back")) curInGameScreen = CUR_INGAME_SCREEN.PAUSE_MENU;
    }
    public void scorecardGui () {
        string text = "";
        // Holes not yet played show the 0 left in shotsArray.
        for (int i = 0; i < 3; i++) text += "Hole " + (i + 1) + " Par " + levelParArray[i] + " Shots " + shotsArray[i] + "\n";
        GUI.Label(new Rect(mainMenu.BUTTON_X, 10 * mul, mainMenu.BUTTON_W, 5 * mainMenu.BUTTON_H), text + "Total " + scTotalShots + " Score " + scTotalScore);
        if (GUI.Button(mainMenu.backBtnRect, "Back")) curInGameScreen = CUR_INGAME_SCREEN.CHAM_END_HOLE_CONTINUE;
    }
    public void chamEndHoleContinueGui () {
        // One shot always reads Hole in one. With par 3, 2 shots give index 2 (Birdie), and 7
        // shots give 7, clamped to 5 (Double bogey).
        string text = termsArray[shotCount == 1 ? 0 : Mathf.Clamp(shotCount - levelParArray[currentHole] + 3, 1, 5)];
        // Stars show only after the third hole, when curLevelStar covers the whole round.
        if (currentHole == 2) text += "\n" + new string('*', curLevelStar);
        Rect rect = new Rect(mainMenu.BUTTON_X, 10 * mul, mainMenu.BUTTON_W, mainMenu.BUTTON_H);
        GUI.Label(rect, text);
        rect.y = mainMenu.BUTTON_Y_START;
        if (GUI.Button(rect, "Scorecard")) curInGameScreen = CUR_INGAME_SCREEN.SCORECARD;
        rect.y += mainMenu.BUTTON_Y_DISP;
        if (!GUI.Button(rect, "Continue")) return;
        // Moving past hole 2 ends the round, and mainMenu then opens on course selection.
        currentHole++;
        mainMenu.showLevelSelectionOnStart = currentHole == 3;
        Application.LoadLevel(currentHole < 3 ? "level" : "mainMenu");
    }
    public void hideFacebookLoading () {}
    public void ttLevelCompleteGui () {
        Rect rect = new Rect(mainMenu.BUTTON_X, 10 * mul, mainMenu.BUTTON_W, mainMenu.BUTTON_H);
        GUI.Label(rect, "Time " + timePlayed.ToString("F1") + "\n" + new string('*', curLevelStar));
        rect.y = mainMenu.BUTTON_Y_START;
        if (GUI.Button(rect, "Retry")) Application.LoadLevel("level");
        rect.y += mainMenu.BUTTON_Y_DISP;
        if (!GUI.Button(rect, "Menu")) return;
        // Returns to the hole list of the current course.
        mainMenu.showHoleSelectionOnStart = true;
        Application.LoadLevel("mainMenu");
    }
    public void strikeTheBall () {
        // Aim 0 points along +Z and 90 along +X; the force is flat, with no vertical part.
        radAngle = playerXrotation * Mathf.Deg2Rad;
        // Power 0.5 gives a force of 10, applied once with the default force mode.
        thisRigidbody.AddForce(new Vector3(Mathf.Sin(radAngle), 0, Mathf.Cos(radAngle)) * (strikePowerVal * 20));
        shotCount++;
        // The ball now counts as moving, which blocks input until FixedUpdate sees it slow below
        // 0.05.
        ballIsStanding = false;
        playSoundFX(strikeSound);
    }
    public void playStrikeAnimations () {}
    public void holeTriggerEvent () {
        enteredHoleTrigger = true;
        playSoundFX(ballInHoleSound);
        saveTotalTime();
        // Index into mainMenu's nine-entry arrays: course 1, hole 2 gives 5.
        int n = currentCourse * 3 + currentHole;
        if (mainMenu.gameMode == GAME_MODES.TIME_TRIAL) {
            // A time within gold gives 3 stars, within double gold 2, otherwise 1. With gold 15,
            // 14 s gives 3, 25 s gives 2 and 31 s gives 1.
            curLevelStar = timePlayed <= mainMenu.goldTimeArray[n] ? 3 : timePlayed <= 2 * mainMenu.goldTimeArray[n] ? 2 : 1;
            // A stored 0 means no time yet, so the first finish is recorded and after that only
            // faster ones are.
            if (mainMenu.playerTimeArray[n] == 0 || timePlayed < mainMenu.playerTimeArray[n]) mainMenu.playerTimeArray[n] = timePlayed;
            // Stars never drop; the better of the old and new values is kept.
            mainMenu.playerTTStarArray[n] = Math.Max(curLevelStar, mainMenu.playerTTStarArray[n]);
            PlayerPrefs.SetFloat("ttTime" + n, mainMenu.playerTimeArray[n]);
            PlayerPrefs.SetInt("ttStar" + n, mainMenu.playerTTStarArray[n]);
            curInGameScreen = CUR_INGAME_SCREEN.TT_LEVEL_COMPLETE;
            return;
        }
        shotsArray[currentHole] = shotCount;
        // The totals start at zero in this instance and are summed once here. Pars 2, 3, 3 with
        // shots 3, 3, 2 give 8 shots and a score of 0.
        for (int i = 0; i <= currentHole; i++) {
            scTotalShots += shotsArray[i];
            scTotalScore += shotsArray[i] - levelParArray[i];
        }
        curInGameScreen = CUR_INGAME_SCREEN.CHAM_END_HOLE_CONTINUE;
        // Under par gives 3 stars, level par 2, over par 1, so the score of 0 above gives 2.
        curLevelStar = scTotalScore < 0 ? 3 : scTotalScore == 0 ? 2 : 1;
        // Course stars are saved only after the third hole.
        if (currentHole < 2) return;
        mainMenu.playerChamStarArray[currentCourse] = Math.Max(curLevelStar, mainMenu.playerChamStarArray[currentCourse]);
        PlayerPrefs.SetInt("chamStar" + currentCourse, mainMenu.playerChamStarArray[currentCourse]);
    }
    public void unlockTermsAchievements () {}
    public void unlockTimedAchievements () {}
    public void saveTotalTime () {
        // Rounds to whole seconds before adding, so 12.6 adds 13.
        mainMenu.totalTimePlayed += Mathf.RoundToInt(timePlayed);
        PlayerPrefs.SetInt("totalTimePlayed", mainMenu.totalTimePlayed);
    }
    public void pauseGame () {
        // timeScale 0 freezes physics, and the non-HUD screen stops input and the timer.
        Time.timeScale = 0;
        curInGameScreen = CUR_INGAME_SCREEN.PAUSE_MENU;
    }
    public void switchControls () {
        // Wraps from DRAG (3) back to SET_POWER (0).
        mainMenu.controlMode = (CONTROLS)(((int)mainMenu.controlMode + 1) % mainMenu.controlNames.Length);
        PlayerPrefs.SetInt("controlMode", (int)mainMenu.controlMode);
        // Clears leftover meter state from the old scheme.
        setInitialStrikePower();
    }
    public void setInitialStrikePower () {
        // SET_POWER starts at half power; the other schemes build up from 0.
        strikePowerVal = mainMenu.controlMode == CONTROLS.SET_POWER ? 0.5f : 0;
        powerMeter2start = false;
        powerMeter2decrease = false;
        settingPowerNow = false;
        meter4Start = false;
    }
    public void playButtonClickSound () {}
    public void playSoundFX (AudioClip sClip) {
        if (mainMenu.soundEnabled) AudioSource.PlayClipAtPoint(sClip, thisTransform.position);
    }
    public void OnTriggerExit (Collider other) {
        // Scores the hole on the first exit from a collider named hole.
        if (other.name == "hole" && !enteredHoleTrigger) holeTriggerEvent();
    }
    public void OnCollisionEnter (Collision collision) {
        playSoundFX(ballColSound);
    }
    public void OnApplicationPause (bool paused) {
        // Sending the app to the background during play opens the pause menu.
        if (paused && curInGameScreen == CUR_INGAME_SCREEN.HUD) pauseGame();
    }
    public void Main () {}
}
