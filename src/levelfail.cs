/*
 * Runs the level-failed screen: Awake and Start look up scene objects by name, resize most of them
 * to the screen and start staggered iTween fades, moves and scales, so the panel builds up over
 * about the first two seconds. Five textures are sized through the buttoncalculations chain, which
 * leaves its results in shared fields that each resize reads straight afterwards; the rest take
 * fixed fractions of the screen. Start also records the current level and schedules an ad one
 * second in. Update then tests each left click against the home, close and retry textures, and
 * each of these loads another scene.
 */
using System;
using UnityEngine;

public class levelfail : MonoBehaviour {
    /// <summary>
    /// Scaled with a spring ease in Start: a1 to 0.75 and a2 to 1.5, with a2 starting 0.25 s after
    /// a1.
    /// </summary>
    public GameObject a1;
    public GameObject a2;

    private GUITexture background;
    private GUITexture brsh;
    private GUITexture lboard;
    private GUITexture google;
    private GUITexture achiev;
    private GUITexture home;
    private GUITexture retry;
    private GUITexture lvlcomtext;
    private GUITexture lvlcombox;
    private GUITexture next;
    private GUITexture title;
    private GUITexture mgames;
    private GUITexture fb;
    private GUITexture lvltext;
    private GUITexture boardGui;
    private GUITexture board;
    private GUITexture close;

    /// <summary>
    /// Tween targets in viewport units, where 0 to 1 spans the screen. Only x and y are passed to
    /// iTween, and for elements moved along y alone, x is not read.
    /// </summary>
    private Vector3 _board = new Vector3(0.46f, 0.42f, 1);
    private Vector3 _close = new Vector3(0.585f, 0.58f, 1);
    private Vector3 _titlePos = new Vector3(0.43f, 0.74f, 1);
    private Vector3 _lvlconboxpos = new Vector3(0.6f, 0.49f, 1);
    private Vector3 _homepos = new Vector3(0.67f, 0.07f, 1);
    private Vector3 _retrypos = new Vector3(0.39f, 0.2f, 1);
    private Vector3 _mgamespos = new Vector3(0.1f, 0.05f, 1);
    private Vector3 _nextpos = new Vector3(0.44f, 0.075f, 1);
    private Vector3 _fbpos = new Vector3(0.15f, 0.01f, 1);
    private Vector3 _lvlcomtxtpos = new Vector3(0.15f, 0.40f, 1);
    private Vector3 _lvltxtpos = new Vector3(0.06f, 0.835f, 1);
    private Vector3 _lboardpos = new Vector3(0.01f, 0, 1);
    private Vector3 _googlepos = new Vector3(0.632f, 0.04f, 1);
    private Vector3 _achpos = new Vector3(0.10f, 0, 1);
    private Vector3 _brshpos = new Vector3(0.2f, 0.2f, 1);
    private Vector3 _boardpos = new Vector3(0.16f, 0.225f, 1);

    /// <summary>
    /// Scratch values written by buttoncalculations and read by the pixelInset line that follows
    /// each call. Every call overwrites them.
    /// </summary>
    private float aspectRatio;
    private float scaledWidth;
    private float widthDivisor;
    private float heightDivisor;
    /// <summary>
    /// Level number taken from JControlledCar in Start, so retry can rebuild the scene name after
    /// leaving the level.
    /// </summary>
    private int reloadlevel;
    private bool showAdOnStart;
    private bool mgamesclicked;

    void Awake()
    {
        // GameObject.Find returns null when no active object has the name, so a renamed or
        // inactive object makes the following line throw. "board" is the same object that Start
        // later resizes as boardGui.
        board = GameObject.Find("board").guiTexture;
        close = GameObject.Find("close").guiTexture;

        // Both slides wait 0.75 s and then ease in over 0.5 s.
        iTween.MoveTo(board.gameObject, iTween.Hash("x", _board.x, "y", _board.y, "time", 0.5f, "delay", 0.75f, "easetype", "easeOutQuint"));
        iTween.MoveTo(close.gameObject, iTween.Hash("x", _close.x, "y", _close.y, "time", 0.5f, "delay", 0.75f, "easetype", "easeOutQuint"));
        
       
    }
    // Use this for initialization
    void Start() {

        iTween.ScaleTo(a1.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "time", 0.75f, "delay", 0.75f, "easetype", "spring"));
        iTween.ScaleTo(a2.gameObject, iTween.Hash("x", 1.5, "y", 1.5, "time", 0.75f, "delay", 1f, "easetype", "spring"));
        Invoke("foradd", 0.4f);
        // Read before started is cleared, so the retry button still knows which level failed.
        reloadlevel = JControlledCar.currentlevel;
        JControlledCar.started = false;
        title = GameObject.Find("title").guiTexture;
        // The divisor chain reduces to widthDivisor = 1280 / w and heightDivisor = 1280 / h; the
        // 480 cancels out. With a 256x128 inset on a 1920-wide screen, the divisors are 5 and 10,
        // and the inset becomes 384x192.
        buttoncalculations(title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        // Both sides divide Screen.width, which keeps the original aspect ratio. The line must
        // come right after its own buttoncalculations call, because the next call replaces the
        // divisors.
        title.pixelInset = new Rect(0f, 0f, Screen.width / widthDivisor, Screen.width / heightDivisor);

        boardGui = GameObject.Find("board").guiTexture;
        buttoncalculations(boardGui.gameObject.guiTexture.pixelInset.width, boardGui.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        boardGui.pixelInset = new Rect(0f, 0f, Screen.width / widthDivisor, Screen.width / heightDivisor);

        home = GameObject.Find("home").guiTexture;
        buttoncalculations(home.gameObject.guiTexture.pixelInset.width, home.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        home.pixelInset = new Rect(0f, 0f, Screen.width / widthDivisor, Screen.width / heightDivisor);

        retry = GameObject.Find("replay").guiTexture;
        buttoncalculations(retry.gameObject.guiTexture.pixelInset.width, retry.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        retry.pixelInset = new Rect(0f, 0f, Screen.width / widthDivisor, Screen.width / heightDivisor);

        mgames = GameObject.Find("mgames").guiTexture;
        buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width, mgames.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        mgames.pixelInset = new Rect(0f, 0f, Screen.width / widthDivisor, Screen.width / heightDivisor);

       

        background = GameObject.Find("BG").guiTexture;
        // Stretched to cover the whole screen, whatever its shape.
        background.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);

        brsh= GameObject.Find("completetext").guiTexture;
        // Dividing by a float or casting Screen.height keeps fractions. Divisions such as
        // Screen.width/5 are integer divisions, so 1366/5 gives 273.
        brsh.pixelInset = new Rect(0f, 0f, Screen.width/1.75f, (float)Screen.height/ 2);

        fb = GameObject.Find("facebook").guiTexture;
        fb.pixelInset = new Rect(0f, 0f, Screen.width/5, Screen.height/8);

        lvlcombox = GameObject.Find("innerbox").guiTexture;
        lvlcombox.pixelInset = new Rect(0f, 0f, Screen.width/1.35f, Screen.height/1.1f);

        lvlcomtext = GameObject.Find("lvltext").guiTexture;
        lvlcomtext.pixelInset = new Rect(0f, 0f, Screen.width/5f, Screen.height/8);

        lvltext = GameObject.Find("leveltext").guiTexture;
        lvltext.pixelInset = new Rect(0f, 0f, Screen.width/2, Screen.width/18);

        lboard = GameObject.Find("lBorad").guiTexture;
        lboard.pixelInset = new Rect(0f, 0f, Screen.width/13, Screen.height/7.5f);

        google = GameObject.Find("google").guiTexture;
        google.pixelInset = new Rect(0f, 0f, Screen.width/5, Screen.height/12);

        achiev = GameObject.Find("Achievements").guiTexture;
        achiev.pixelInset = new Rect(0f, 0f, Screen.width/13, Screen.height/7.5f);
       
        // Timeline: background at 0 s, title at 0.2 s, board at 0.6 s, home and mgames at 0.8 s,
        // the y-only slides at 1 s and retry last at 1.2 s.
        iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0f, "easetype", "easeincubic"));
        iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 0.3f, "delay", 0.2f, "easetype", "easeOutQuint"));
        iTween.ScaleTo(title.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f, "delay", 0.2f, "easetype", "easeOutQuint"));
        
        iTween.FadeTo(boardGui.gameObject, iTween.Hash("alpha", 1, "time", 0.3f, "delay", 0.6f, "easetype", "easeOutQuint"));
        
         iTween.MoveTo(home.gameObject, iTween.Hash("x", _homepos.x, "y", _homepos.y, "time", 0.5f, "delay", 0.8f, "easetype", "easeOutQuint"));
          iTween.MoveTo(retry.gameObject, iTween.Hash("x", _retrypos.x, "y", _retrypos.y, "time", 0.5f, "delay", 1.2f, "easetype", "easeOutQuint"));
         iTween.MoveTo(mgames.gameObject, iTween.Hash("x", _mgamespos.x, "y", _mgamespos.y, "time", 0.5f, "delay", 0.8f, "easetype", "easeOutQuint"));
       
        // Only y is animated here, so each element keeps the x it has in the scene.
        iTween.MoveTo(lvlcombox.gameObject, iTween.Hash("y", _lvlconboxpos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        iTween.MoveTo(fb.gameObject, iTween.Hash("y", _fbpos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        iTween.MoveTo(lvlcomtext.gameObject, iTween.Hash("y", _lvlcomtxtpos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        iTween.MoveTo(lvltext.gameObject, iTween.Hash("y", _lvltxtpos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        iTween.MoveTo(lboard.gameObject, iTween.Hash("y", _lboardpos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        iTween.MoveTo(google.gameObject, iTween.Hash("y", _googlepos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        iTween.MoveTo(achiev.gameObject, iTween.Hash("y", _achpos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        iTween.MoveTo(brsh.gameObject, iTween.Hash("y", _brshpos.y, "time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
        // The flag is set, and the time this screen opened is stored, before the ad call scheduled
        // one second later.
        showAdOnStart = true;
        adshowenAt = Time.time;
        Invoke("ShowAd",1f);
    }
    /// <summary>
    /// Being static, this keeps its value across scene loads. It starts at -60 and is reset to
    /// Time.time each time Start runs.
    /// </summary>
    static float adshowenAt = -60;
    void ShowAd()
    {
      
            GameConfigs.mee.ShowAd();
      

    }
    void ShakeComplete()
    {
        print("add is comming after animation");
    }
    // Update is called once per frame
    void Update () {
        // GetMouseButtonDown is true only in the frame the button goes down, so holding it down
        // does not repeat the action.
        if (Input.GetMouseButtonDown(0))
        {
            // The Vector3 converts to Vector2 by dropping z. Mouse pixels start at the bottom-left
            // of the screen, the same origin that GetScreenRect uses.
            MovementControl(Input.mousePosition);
        }
	}
    void foradd() {

    }
    #region size calculation
    void OnGUI()
    {
     
    }
    void calculateAspectRatio(float buttonwidth, float buttonheight)
    {
        aspectRatio = buttonwidth / buttonheight;	//Calculating aspect ratio of long button and simple button 
        
    }
    void calculateScaledWidth(float buttonwidth, float pageres, float minscreen)
    {
        // With pageres 1280 and minscreen 480, this is w * 0.375; for w = 256 it gives 96.
        scaledWidth = (buttonwidth * minscreen) / pageres;	//Calculating Width of long button specific to device screen area
        
    }
    void calculateWidthDivisor(float minscreen, float scaledWidth)
    {
        widthDivisor = (minscreen) / scaledWidth;	//Calculating analogous to aspect ratio , specific to device screen resolution

    }
    void calculateHeightDivisor()
    {
        // (w / h) * (1280 / w) simplifies to 1280 / h, so the height follows the image's own
        // height and not its width.
        heightDivisor = aspectRatio * widthDivisor;	//Divisor for calculating other button height keeping the aspect ratio constant 
        
    }
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        //width, height, y pixel resoulution of image , reduced resolution of the devicescreen

        calculateAspectRatio(buttonwidth, buttonheight);
        // Order matters: calculateHeightDivisor reads aspectRatio and widthDivisor, which the two
        // earlier calls set.
        calculateScaledWidth(buttonwidth, pageres, minscreen);
        calculateWidthDivisor(minscreen, scaledWidth);
        calculateHeightDivisor();
    }
    #endregion

    void MovementControl(Vector2 position)
    {
        // The checks are separate ifs rather than else-ifs, so a click inside overlapping rects
        // runs every branch that matches.
        if (home.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("Menu");
        }
        if (close.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("levelfailOld");
        }
        if (retry.GetScreenRect().Contains(position))
        {
            // For reloadlevel 3 the name is "LEVEL3". It is stored in a static field before the
            // Loading scene is opened.
            Loading.levelName = "LEVEL" + reloadlevel;
            Application.LoadLevel("Loading");
        }
        if (mgames.GetScreenRect().Contains(position) && !mgamesclicked)
        {
        }

    }
}
