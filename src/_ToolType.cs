/*
 * Makes this object's tool the active one when it faces the camera at the end of a rotation. On
 * each finished rotation it compares its forward vector with the main camera's. If they line up,
 * it sets ActiveTool, shows the place text only for the place tool and the shake hint once for the
 * pickaxe, and fills in a default head or block when none is set. Start picks the tool sprite and
 * tilts it by texture pack.
 */
using UnityEngine;

public class _ToolType : MonoBehaviour
{
    private IRotatePoint rotatePoint;
    public toolr iTool;
    public blockr DefaultBlock;
    public headr DefaultHead;


    #region Awake / Start / Unsubscribe Event /  Helper functions...

    private void OnEnable()
    {
        rotatePoint.OnFinishRotate += OnFinishRotate;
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
        rotatePoint.OnFinishRotate -= OnFinishRotate;
    }

    /// <summary>
    /// Awake runs before OnEnable, which subscribes through rotatePoint, so a RotatePoint must
    /// already exist in the scene when this object wakes.
    /// </summary>
    private void Awake()
    {
        rotatePoint = FindObjectOfType<RotatePoint>();
    }

    private void Start()
    {
        var toolSpriteRenderer = transform.FindChild("tool").GetComponent<SpriteRenderer>();
        if (toolSpriteRenderer != null)
            toolSpriteRenderer.sprite = Singleton<ModifierManager>.I.ToolSpriteData.GetToolSprite(iTool);

        // Both branches leave the flint and steel, bow and place tools unturned; other tools turn
        // to 135 degrees for a non-Initial pack and 90 for Initial.
        if (Singleton<ModifierManager>.I.ActiveTexturePack != TexturePack.Initial)
        {
            if (iTool == toolr.flintSteel)
            {
                return;
            }
            if (iTool == toolr.bow)
            {
                return;
            }
            if (iTool == toolr.place)
            {
                return;
            }
            if (toolSpriteRenderer != null)
                toolSpriteRenderer.gameObject.transform.localEulerAngles = new Vector3(0, 0, 135);
        }
        else
        {

            if (iTool == toolr.flintSteel)
            {
                return;
            }
            if (iTool == toolr.bow)
            {
                return;
            }
            if (iTool == toolr.place)
            {
                return;
            }
            if (toolSpriteRenderer != null)
                toolSpriteRenderer.gameObject.transform.localEulerAngles = new Vector3(0, 0, 90);
        }
    }

    #endregion

    #region EventHandlers
    private void OnFinishRotate(object sender, System.EventArgs e)
    {
        ReportIfImOnScreen();
        // Every _ToolType resets the shared mine count after any rotation, whichever tool ends up
        // facing the camera.
        Singleton<GameManager>.I.BlockData.NumberOfMines = 0;
    }
    System.Collections.IEnumerator ShowShake()
    {
        Singleton<ModifierManager>.I.Shake.SetActive(true);
        yield return new WaitForSeconds(5f);
        Singleton<ModifierManager>.I.Shake.SetActive(false);
    }

    private void ReportIfImOnScreen()
    {
        float Ugol = Vector3.Dot(transform.forward, Singleton<GameManager>.I.mainCameraT.forward);

        // The dot of two unit forward vectors is the cosine of their angle, so this holds when it
        // is above 0.9, within about 26 degrees; a dot of 0.95 passes and 0.85 does not.
        if (System.Math.Abs(Ugol - 1) < 0.1f)
        {
            Singleton<GameManager>.I.ActiveTool = iTool;
            if (iTool == toolr.pickaxe && Singleton<ModifierManager>.I.showmine)
            {
                Singleton<ModifierManager>.I.showmine = false;

                StartCoroutine("ShowShake");

            }
            Singleton<ModifierManager>.I.PlaceBuildText.SetActive(iTool == toolr.place);

            // A bow whose DefaultHead is headr.nothing falls to the block branch and sets a
            // default block instead of a head.
            if (iTool == toolr.sword || ((iTool == toolr.bow) && DefaultHead != headr.nothing))
            {
                if (Singleton<ModifierManager>.I.ActieveHead == headr.nothing)
                {
                    Singleton<ModifierManager>.I.ActieveHead = DefaultHead;
                }
            }

            else
            {
                if (Singleton<ModifierManager>.I.ActieveBlock == blockr.nothing && DefaultBlock != blockr.nothing)
                {

                    Singleton<ModifierManager>.I.ActieveBlock = DefaultBlock;
                }
            }
        }
    }

    #endregion

}
