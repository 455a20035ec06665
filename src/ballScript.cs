using UnityEngine;
using System;

/// <summary>
/// Per-hole ball component. Unity calls Awake, Start, Update, FixedUpdate and OnGUI on it by name,
/// so renaming those methods stops them being called.
/// </summary>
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
    /// Static, so the value is shared by every instance and lasts across scene loads for as long as
    /// the app runs.
    /// </summary>
    public static int currentHole;
    public static int currentCourse;
    private bool enteredHoleTrigger;
    private bool scheduleStrike;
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
    /// <summary>
    /// These static arrays outlive the scene, so a value written during one hole can still be read
    /// on the next.
    /// </summary>
    public static int[] levelParArray;
    public static int[] parTotalArray;
    public static int[] shotsArray;
    private int scTotalShots;
    private int scTotalScore;
    /// <summary>
    /// Static, so every instance shares this one array.
    /// </summary>
    public static string[] termsArray;
    private GameObject musicObj;
    /// <summary>
    /// Static clips are shared by every ballScript instance, so assigning one replaces it for all
    /// of them.
    /// </summary>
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
    public void Awake () {}
    public void Start () {}
    public void Update () {}
    public void renderNormalGuide () {}
    /// <summary>
    /// Unity calls this on the fixed physics step, not once per rendered frame.
    /// </summary>
    public void FixedUpdate () {}
    /// <summary>
    /// Unity can call OnGUI several times per frame, once for each GUI event.
    /// </summary>
    public void OnGUI () {}
    public void hudGui () {}
    public void powerMeterGui1 () {}
    public void powerMeterUpdate1 () {}
    public void powerMeterGui2 () {}
    public void powerMeterUpdate2 () {}
    public void powerMeterGui3 () {}
    public void powerMeterUpdate3 () {}
    public void powerMeterGui4 () {}
    public void powerMeterUpdate4 () {}
    public void pauseGui () {}
    public void alertButtonClicked (string btnText) {}
    public void settingsGui () {}
    public void scorecardGui () {}
    public void chamEndHoleContinueGui () {}
    public void hideFacebookLoading () {}
    public void ttLevelCompleteGui () {}
    public void strikeTheBall () {}
    public void playStrikeAnimations () {}
    public void holeTriggerEvent () {}
    public void unlockTermsAchievements () {}
    public void unlockTimedAchievements () {}
    public void saveTotalTime () {}
    public void pauseGame () {}
    public void switchControls () {}
    public void setInitialStrikePower () {}
    public void playButtonClickSound () {}
    public void playSoundFX (AudioClip sClip) {}
    /// <summary>
    /// Unity calls these by name with these exact parameter types. A different signature is never
    /// called.
    /// </summary>
    public void OnTriggerExit (Collider collision) {}
    public void OnCollisionEnter (Collision collision) {}
    /// <summary>
    /// Unity passes true when the app goes to the background and false when it returns.
    /// </summary>
    public void OnApplicationPause (bool paused) {}
    public void Main () {}
}
