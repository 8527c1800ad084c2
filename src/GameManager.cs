/*
 * Turns device shakes and swipes into game actions. A per-frame coroutine compares vertical
 * acceleration with a slow running average, and a spike becomes a mining hit that raises Shaked
 * and adds one to BlockData's counter. Hits are blocked by an open menu, click mining, canMine,
 * the bow tool and a timer. Left and right swipes rotate the rotate point. At startup the
 * _ToolType objects are sorted by x and placed in a ring around the rotate point, and the camera
 * is aimed at the pickaxe.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class GameManager : Singleton<GameManager>
{
    /// <summary>
    /// This is the blend rate for the running average. At 60 fps a frame lasts about 0.0167 s, so
    /// each frame the average moves about 0.83% toward the reading. It therefore follows slow tilt
    /// but not quick jolts.
    /// </summary>
    private const float avrgTime = 0.5f;
    private const bool lookforshake2 = false;
    public bool CanGoToSlimeJump;
    public GameObject GPlus;
    public GameObject Tutorial;
    /// <summary>
    /// A spike counts only when the y reading minus its running average goes beyond +peakLevel or
    /// -peakLevel, in Input.acceleration units.
    /// </summary>
    public float peakLevel;
    [HideInInspector]
    public RotatePointData    rotatePointData;
    [HideInInspector]
    public BlockData          BlockData;
    [HideInInspector]
    public bool MenuOpen;
    [HideInInspector]
    public bool canMine;
    [HideInInspector]
    public bool WinOriginal;
    [HideInInspector]
    public float mineTimer;
    public GameObject WonText;
    public GameObject WonButton;
    private Vector3 avrgAcc = Vector3.zero;
    [HideInInspector]
        public bool click_mining { get; set; }


    
    

    /// <summary>
    /// Sorted left to right by x in Awake, so tool i gets ring point i in
    /// SetToolsPositionsOnRotatePoints.
    /// </summary>
    public _ToolType[] Tools;
    public toolr ActiveTool;


    public bool Debug_UnlockTools;

    public Transform mainCameraT;
    public GameObject BowTut;
    public GameObject SettingsTut;
    public int mines;

   
    public static event EventHandler Shaked;

    private void OnEnable()
    {
        EasyTouch.On_SwipeEnd += On_SwipeEnd;
    }

    private void OnDisable()
    {
        UnsubscribeEvent();
    }

    private void OnDestroy()
    {
        UnsubscribeEvent();
    }

    private void UnsubscribeEvent()
    {
        EasyTouch.On_SwipeEnd -= On_SwipeEnd;
    }

    /// <summary>
    /// A shake counts when the deviation points the same way as the average: below -peakLevel while
    /// the average y is zero or negative, or above +peakLevel while it is positive. Example:
    /// peakLevel 0.5, average -1 and a reading of -1.7 give a deviation of about -0.7, which is
    /// spike -1, so the result is true.
    /// </summary>
    private bool ShakeDetector()
    {

        Vector3 acc = Input.acceleration;

        // The average is updated before the subtraction, so the current sample already pulls the
        // average it is compared with a little.
        avrgAcc = Vector3.Lerp(avrgAcc, acc, avrgTime * Time.deltaTime);
        acc -= avrgAcc;
        int spikeDirection = 0;
        if (acc.y > peakLevel)        {            spikeDirection = 1;        }
        if (acc.y < -peakLevel)       {            spikeDirection = -1;       }

        if (avrgAcc.y <= 0 && spikeDirection == -1)        {
            return true;
            }
        if (avrgAcc.y > 0 && spikeDirection == 1)        {       
            return true;
            }
        return false;
    }

    public float DelayBetweenMines { get; set; }


    /// <summary>
    /// Waits until the end of the frame, by which time the rest of Start, including tool placement,
    /// has run. It then puts the camera 5 units behind the object tagged pickaxe, along that
    /// object's forward axis, and aims the camera at it.
    /// </summary>
    IEnumerator positionCamera(Transform camT)
    {
        yield return new WaitForEndOfFrame();

        Transform firstTool = GameObject.FindGameObjectWithTag("pickaxe").transform;
        Vector3 camPos = firstTool.position - firstTool.forward * 5;

        camT.position = camPos;
        camT.rotation = Quaternion.LookRotation(firstTool.position - camT.position);
    }

    void Awake()
    {
        WinOriginal = PlayerPrefs.GetInt("WinOriginal", 0) == 1;
        ActiveTool = toolr.pickaxe;
        Tools = FindObjectsOfType<_ToolType>();
        // Sorting by x makes the ring order follow the left-to-right layout of the tools in the
        // scene.
        Array.Sort(Tools, (tool1, tool2) => tool1.transform.position.x.CompareTo(tool2.transform.position.x));
        rotatePointData.RotatePoint = FindObjectOfType<IRotatePoint>();
        // The ring always has 8 slots, so more than 8 tools would index past the point list when
        // the tools are placed.
        rotatePointData.PocetStran = 8;

        // The tutorial shows only on the first run, because the key is set to 1 straight away.
        if (PlayerPrefs.GetInt("Tutorial") == 0)
        {
            Tutorial.SetActive(true);
            PlayerPrefs.SetInt("Tutorial", 1);
        }

    }

    void Start()
    {
        WonButton.SetActive(PlayerPrefs.GetInt("Won",0) == 1);
        mainCameraT = Camera.main.transform;
        StartCoroutine(positionCamera(mainCameraT));
        SetToolsPositionsOnRotatePoints(rotatePointData.PocetStran, rotatePointData.Radius);
        SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode();
        // Starts the endless shake-polling loop that drives all shake mining.
        StartCoroutine(BojoUpdate());

    }
    public void ResetPP()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Flips between the two texture packs through ModifierManager, which stores the choice in
    /// PlayerPrefs. ModifierManager loads tool sprites for a pack in its Awake.
    /// </summary>
    public void SwitchTextures()
    {
        switch (Singleton<ModifierManager>.I.ActiveTexturePack)
        {
            case TexturePack.Initial:
                Singleton<ModifierManager>.I.ActiveTexturePack = TexturePack.Ozo;
                break;
            case TexturePack.Ozo:
                Singleton<ModifierManager>.I.ActiveTexturePack = TexturePack.Initial;
                break;
        }
    }


    /// <summary>
    /// Runs every frame for the object's lifetime. mineTimer grows even while mining is blocked, so
    /// the first allowed shake after a pause passes the delay test at once.
    /// </summary>
    IEnumerator BojoUpdate()
    {   
    
        while (true)
        {
            mineTimer += Time.deltaTime;
            
            if (ShakeDetector() && !MenuOpen && !click_mining && canMine)
            {
                FireShakeEvent();
            }
            yield return null;
        }
    }

    public void ExitApp()
    {
        Application.Quit();
    }

    /// <summary>
    /// The first swipe while the swipe hint is visible hides the hint and sets showmine. Left and
    /// right swipes rotate the tool ring unless a menu is open, and other swipe types are ignored.
    /// </summary>
    private void On_SwipeEnd(Gesture gesture)
    {
        if (Singleton<ModifierManager>.I.SwipeShower.activeInHierarchy)
        {
            Singleton<ModifierManager>.I.SwipeShower.SetActive(false);
            Singleton<ModifierManager>.I.showmine = true;


        }
        switch (gesture.swipe)
        {

            case EasyTouch.SwipeType.Left:
                if (!MenuOpen)
                {

                    rotatePointData.RotatePoint.Rotate(direction.left);
                }
                break;

            case EasyTouch.SwipeType.Right:
                if (!MenuOpen)
                {

                    rotatePointData.RotatePoint.Rotate(direction.right);
                }
                break;

        }

    }
    public bool lookforshake
    {
        get { return false; }
        set
        {
            StartCoroutine(CheckMining());
        }
    }
    /// <summary>
    /// After nine seconds, shows the settings hint if the running total of shakes in mines is still
    /// 2 or less.
    /// </summary>
    public IEnumerator CheckMining()
    {
        yield return new WaitForSeconds(9.0f);
        if (mines <= 2)
        {
            SettingsTut.SetActive(true);
        }
    }

    /// <summary>
    /// mines counts every detected shake, including those later dropped by the bow check, the timer
    /// or canMine. A hit needs mineTimer above both DelayBetweenMines and 0.2 s. Example: with
    /// DelayBetweenMines 0.1, two shakes 0.15 s apart give only one hit, since the timer resets to
    /// 0 after the first.
    /// </summary>
    public void FireShakeEvent()
    {
        mines++;

        if (ActiveTool == toolr.bow)
        {
            return;
        }
       
        if (mineTimer > DelayBetweenMines && mineTimer > 0.2f)
        {
            if (!canMine)
            {
                return;
            }
            // Copying the event to a local before the null check means a handler removed between
            // the check and the call cannot cause a null call.
            var handler = Shaked;
            if (handler != null)
            {
               
                handler(this, EventArgs.Empty);
            }

            // This goes through the BlockData setter, which may roll the count back to 0 and add
            // to the saved total.
            BlockData.NumberOfMines += 1;
            
            mineTimer = 0.0f;
        }

    }

    /// <summary>
    /// Tools and ring points pair by index. Each tool turns to face the rotate point's centre, and
    /// the zero-vector case is skipped because LookRotation needs a direction.
    /// </summary>
    void SetToolsPositionsOnRotatePoints(int _PocetStran, float _Radius)
    {
        List<Vector3> rotatePointsList = GetRotatePointsList(_PocetStran, _Radius);

        for (int i = 0; i < Tools.Length; i++)
        {
            Tools[i].transform.position = rotatePointsList[i];

            var posDir = rotatePointData.RotatePoint.transform.position - Tools[i].transform.position;
            if (posDir != Vector3.zero)
            {
                Tools[i].transform.rotation = Quaternion.LookRotation(posDir);
            }
        }
    }

    List<Vector3> GetRotatePointsList(int pocetStran, float sphereRadius)
    {
        // With 8 points the step is 45° and the offset 22.5°, so the points sit at 22.5°, 67.5°
        // and so on. They lie level with the rotate point, around its centre.
        var rotacny = 360f / pocetStran * Mathf.Deg2Rad;
        float polovica = rotacny / 2;

        List<Vector3> rotatePointsList = new List<Vector3>();
        for (int i = 0; i < pocetStran; i++)
        {
            // Sin drives x and Cos drives z, so angle 0 lies on the +z side and angles grow toward
            // +x. guleY actually holds the z coordinate.
            float guleX = rotatePointData.RotatePoint.transform.position.x + sphereRadius * Mathf.Sin(rotacny * i + polovica);
            float guleY = rotatePointData.RotatePoint.transform.position.z + sphereRadius * Mathf.Cos(rotacny * i + polovica);
            rotatePointsList.Add(new Vector3(guleX, rotatePointData.RotatePoint.transform.position.y, guleY));
        }
        return rotatePointsList;
    }
}
