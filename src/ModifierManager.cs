/*
 * Tracks the modifier target chosen for the active tool: a block for mining tools, or a head for
 * sword and bow. It shows the target's sprite and its saved count, and slides the modifier panel
 * up and down. Counts are stored in PlayerPrefs under the block or head name. The chosen target
 * and its limit are saved under the tool's name when a rotation starts and restored when it
 * finishes. BlockData's setter calls IncrementModifierCount and then SetModifierCount when a limit
 * is passed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class ModifierManager : Singleton<ModifierManager>
{
    /// <summary>
    /// Duration in seconds of each panel slide.
    /// </summary>
    private const float ModifierUIMS = 0.4f;

    public   HeadSpriteData   HeadSpriteData;
    public   BlockSpriteData  BlockSpriteData;
    public   ToolSpriteData   ToolSpriteData;

    public GameObject   ModifierUICounter;
    public RectTransform ModifierUI;



    public RectTransform PicaxeModifiers;
    public RectTransform ShovelModifier;
    public RectTransform AxeModifiers;
    public RectTransform WeaponModifiers;
    public RectTransform PlaceModifiers;

    [HideInInspector]
    public headr ActieveHead;
    [HideInInspector]
    public blockr ActieveBlock;
    /// <summary>
    /// Hit limit that BlockData uses while a head is active. SetModifierUI(headr) sets it, and
    /// SetSavedModifier restores it per tool.
    /// </summary>
    [HideInInspector]
    public int HitsToKill;

    [HideInInspector]
    public ModifierState modifierState;
    [HideInInspector]
    public bool canOpenMenu = true;

    public GameObject OpenModifiersTutorial;
    public GameObject PickBlockShower;
    public GameObject Kruzok;
    public GameObject SwipeShower;
    public bool showmine = false;
    public GameObject Shake;
    public GameObject PlaceBuildText;


    /// <summary>
    /// Ozo wins if both flags are set, and Initial is the fallback when neither is. The setter
    /// writes both keys, so only one of them is ever 1 after a write.
    /// </summary>
    public TexturePack ActiveTexturePack
    {
        get
        {
            if (PlayerPrefs.GetInt("Ozo") == 1)
            {
                return TexturePack.Ozo;
            }
            if (PlayerPrefs.GetInt("Initial") == 1)
            {
                return TexturePack.Initial;
            }
            return TexturePack.Initial;
        }
        set
        {
            switch (value)
            {
                case TexturePack.Initial:
                    PlayerPrefs.SetInt("Initial", 1);
                    PlayerPrefs.SetInt("Ozo", 0);
                    break;
                case TexturePack.Ozo:
                    PlayerPrefs.SetInt("Initial", 0);
                    PlayerPrefs.SetInt("Ozo", 1);
                    break;
                default:
                    PlayerPrefs.SetInt("Initial", 1);
                    PlayerPrefs.SetInt("Ozo", 0);
                    break;
            }
        }
    }

    [HideInInspector]
    public int MinesToPop { get; set; }
    [HideInInspector]
	public float ModifierDivider { get; set; }

    /// <summary>
    /// Subscribes to RotatePoint, which GameManager assigns in its Awake, so GameManager must
    /// already be awake.
    /// </summary>
    private void OnEnable()
    {
        Singleton<GameManager>.I.rotatePointData.RotatePoint.OnStartRotate += OnStartRotate;
        Singleton<GameManager>.I.rotatePointData.RotatePoint.OnFinishRotate += OnFinishRotate;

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
        // When no GameManager is returned, this returns before touching its rotate point.
        if (Singleton<GameManager>.I == null)
        {
            return;
        }
        Singleton<GameManager>.I.rotatePointData.RotatePoint.OnStartRotate -= OnStartRotate;
        Singleton<GameManager>.I.rotatePointData.RotatePoint.OnFinishRotate -= OnFinishRotate;
    }



    /// <summary>
    /// The first click during the open-modifiers hint swaps that hint for the pick-block hint and
    /// ring marker. Opening attaches the active tool's modifier group and slides the panel up,
    /// stopping mining only when click mining is on. Closing always re-enables mining. While
    /// canOpenMenu is false, clicks only affect the hints.
    /// </summary>
    public void OnClickModifiers()
    {
        
        if (OpenModifiersTutorial.activeInHierarchy)
        {
            OpenModifiersTutorial.SetActive(false);
            PickBlockShower.SetActive(true);
            Kruzok.SetActive(true);
        }

        if (modifierState == ModifierState.down && canOpenMenu)
        {
            ParentProperModifiers(Singleton<GameManager>.I.ActiveTool);
            MoveModifierUI(ModifierState.up);
            if (Singleton<GameManager>.I.click_mining)
            {
                Singleton<GameManager>.I.canMine = false;
            }
        }
        else if (modifierState == ModifierState.up && canOpenMenu)
        {
            MoveModifierUI(ModifierState.down);
            Singleton<GameManager>.I.canMine = true;
        }
    }

    /// <summary>
    /// A minestopop of 0 keeps the previous MinesToPop. Start passes HitsToKill here, so MinesToPop
    /// goes from Awake's 5 to 3. The count text is updated only for mining tools, so with sword or
    /// bow the text keeps the head count.
    /// </summary>
    public void SetModifierUI(blockr block, int minestopop = 0)
    {

        ActieveBlock = block;
        
        ModifierUICounter.GetComponent<Image>().sprite = BlockSpriteData.GetBlockSprite(block);
        if (minestopop != 0)
        {
            MinesToPop = minestopop;
        }

        Text ModifierUITxt = ModifierUICounter.transform.GetChild(0).gameObject.GetComponent<Text>();

        if (Singleton<GameManager>.I.ActiveTool != toolr.sword && Singleton<GameManager>.I.ActiveTool != toolr.bow)
        {
            // The saved count is read using the block's enum name as the key.
            ModifierUITxt.text = PlayerPrefs.GetInt(block.ToString(), 0).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Mirror of the block overload. A hitstopop of 0 keeps the previous HitsToKill, and the text
    /// is written only for sword or bow.
    /// </summary>
    public void SetModifierUI(headr head, int hitstopop = 0)
    {
        ActieveHead = head;

        ModifierUICounter.GetComponent<Image>().sprite = HeadSpriteData.GetHeadSprite(head);
        Text ModifierUITxt = ModifierUICounter.transform.GetChild(0).gameObject.GetComponent<Text>();

        if (hitstopop != 0)
        {
            HitsToKill = hitstopop;
        }

        if (Singleton<GameManager>.I.ActiveTool == toolr.sword || Singleton<GameManager>.I.ActiveTool == toolr.bow)
        {
            ModifierUITxt.text = PlayerPrefs.GetInt(head.ToString(), 0).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Restores the target saved under the new tool's name. If nothing is saved, the fallback is
    /// the current ActieveBlock or ActieveHead, which SaveModifierToPP set to nothing at rotation
    /// start, with a limit of 3. The stored string must be a valid headr or blockr name, or
    /// Enum.Parse throws.
    /// </summary>
    void SetSavedModifier()
    {
        int minestopop = PlayerPrefs.GetInt(Singleton<GameManager>.I.ActiveTool + "MinesToPop", 3);
        string savedModifier;
        if (Singleton<GameManager>.I.ActiveTool == toolr.sword || Singleton<GameManager>.I.ActiveTool == toolr.bow)
        {
            savedModifier = PlayerPrefs.GetString(Singleton<GameManager>.I.ActiveTool.ToString(), ActieveHead.ToString());
        }
        else
        {
            savedModifier = PlayerPrefs.GetString(Singleton<GameManager>.I.ActiveTool.ToString(), ActieveBlock.ToString());
        }
        if (Singleton<GameManager>.I.ActiveTool == toolr.sword || Singleton<GameManager>.I.ActiveTool == toolr.bow)
        {
            headr parsedmod = (headr)Enum.Parse(typeof(headr), savedModifier);
            // The same saved limit feeds HitsToKill for heads and MinesToPop for blocks, and a
            // stored 0 leaves the current limit unchanged.
            SetModifierUI(parsedmod, minestopop);
        }
        else
        {
            blockr parsedmod = (blockr)Enum.Parse(typeof(blockr), savedModifier);
            SetModifierUI(parsedmod, minestopop);
        }
    }



    /// <summary>
    /// Refreshes the text from PlayerPrefs. The active tool decides whether the head or the block
    /// total is shown.
    /// </summary>
    public void SetModifierCount()
    {

        Text ModifierUITxt = ModifierUICounter.transform.GetChild(0).gameObject.GetComponent<Text>();

        if (Singleton<GameManager>.I.ActiveTool == toolr.sword || Singleton<GameManager>.I.ActiveTool == toolr.bow)
        {

            ModifierUITxt.text = PlayerPrefs.GetInt(ActieveHead.ToString(), 0).ToString();
        }
        else
        {
            ModifierUITxt.text = PlayerPrefs.GetInt(ActieveBlock.ToString(), 0).ToString();
        }

    }

    /// <summary>
    /// The key follows the active tool: sword or bow adds one to the active head's total, and any
    /// other tool adds one to the active block's total.
    /// </summary>
    public void IncrementModifierCount()
    {
        if (Singleton<GameManager>.I.ActiveTool == toolr.sword || Singleton<GameManager>.I.ActiveTool == toolr.bow)
        {
            int count = PlayerPrefs.GetInt(ActieveHead.ToString(), 0);
            PlayerPrefs.SetInt(ActieveHead.ToString(), count + 1);
        }
        else
        {
            int count = PlayerPrefs.GetInt(ActieveBlock.ToString(), 0);
            PlayerPrefs.SetInt(ActieveBlock.ToString(), count + 1);
        }
    }


    /// <summary>
    /// Slides the panel by half the screen height, relative to where it is now, so up and down must
    /// alternate; the modifierState checks in the callers ensure this. Screen.height / 2 is integer
    /// division, so a 1081-pixel screen gives 540. While the panel is up, the arrow is flipped
    /// vertically.
    /// </summary>
    private void MoveModifierUI(ModifierState dir)
    {
        float screenOffset = Screen.height / 2;
        RectTransform arrow = ModifierUI.GetChild(0).GetChild(0).GetComponent<RectTransform>();

        if (dir == ModifierState.down)
        {
            modifierState = ModifierState.down;
            iTween.MoveBy(ModifierUI.gameObject, iTween.Hash("y", -screenOffset, "space", Space.World,
                "time", ModifierUIMS, "easetype", iTween.EaseType.easeOutBack));
            arrow.localScale = new Vector3(1, 1, 1);
        }
        else if (dir == ModifierState.up)
        {
            modifierState = ModifierState.up;
            iTween.MoveBy(ModifierUI.gameObject, iTween.Hash("y", screenOffset, "space", Space.World,
                "time", ModifierUIMS, "easetype", iTween.EaseType.easeOutBack));
            arrow.localScale = new Vector3(1, -1, 1);
        }
    }


    /// <summary>
    /// Moves every group to the root first, then attaches only the active tool's group under
    /// ModifierUI. Sword and bow share WeaponModifiers, and hoe or flint and steel leave no group
    /// attached.
    /// </summary>
    private void ParentProperModifiers(toolr activetool)
    {
        ShovelModifier.SetParent(ModifierUI.root);
        AxeModifiers.SetParent(ModifierUI.root);
        WeaponModifiers.SetParent(ModifierUI.root);
        PicaxeModifiers.SetParent(ModifierUI.root);
        PlaceModifiers.SetParent(ModifierUI.root);
        switch (activetool)
        {
            case toolr.pickaxe:
                PicaxeModifiers.SetParent(ModifierUI);
                break;
            case toolr.shovel:
                ShovelModifier.SetParent(ModifierUI);
                break;
            case toolr.axe:
                AxeModifiers.SetParent(ModifierUI);
                break;
            case toolr.bow:
                WeaponModifiers.SetParent(ModifierUI);
                break;
            case toolr.sword:
                WeaponModifiers.SetParent(ModifierUI);
                break;
            case toolr.place:
                PlaceModifiers.SetParent(ModifierUI);
                break;
        }
    }

    /// <summary>
    /// Rotating closes the menu, which re-enables mining as a click does, locks it until
    /// OnFinishRotate, and saves the target under the ActiveTool current at rotation start.
    /// </summary>
    void OnStartRotate(object sender, EventArgs e)
    {
        if (modifierState == ModifierState.up)
        {
            MoveModifierUI(ModifierState.down);
            Singleton<GameManager>.I.canMine = true;
        }
        canOpenMenu = false;
        // Must run while ActiveTool still names the old tool. It also clears both targets to
        // nothing, which is the fallback SetSavedModifier sees for a tool with no saved target.
        SaveModifierToPP();
    }

    /// <summary>
    /// Restores the new tool's saved target before deciding visibility, then hides the whole panel
    /// for flint and steel or hoe.
    /// </summary>
    void OnFinishRotate(object sender, EventArgs e)
    {
        canOpenMenu = true;
        SetSavedModifier();
        if (Singleton<GameManager>.I.ActiveTool == toolr.flintSteel || Singleton<GameManager>.I.ActiveTool == toolr.hoe)
        {
            ModifierUI.gameObject.SetActive(false);
        }
        else
        {
            ModifierUI.gameObject.SetActive(true);
        }
    }

    void DiscableModifierOnHoeAndFlintSteel()
    {
        if (Singleton<GameManager>.I.ActiveTool == toolr.flintSteel || Singleton<GameManager>.I.ActiveTool == toolr.hoe)
        {
            ModifierUI.gameObject.SetActive(false);
        }
        else
        {
            ModifierUI.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Keys are built from enum names. Example: pickaxe with stone_coal and a limit of 5 stores
    /// "pickaxe" = "stone_coal" and "pickaxeMinesToPop" = 5.
    /// </summary>
    void SaveModifierToPP()
    {  
        if (Singleton<GameManager>.I.ActiveTool == toolr.sword || Singleton<GameManager>.I.ActiveTool == toolr.bow)
        {
            PlayerPrefs.SetString(Singleton<GameManager>.I.ActiveTool.ToString(), ActieveHead.ToString());
            PlayerPrefs.SetInt(Singleton<GameManager>.I.ActiveTool + "MinesToPop", HitsToKill);
        }
        else
        {
            PlayerPrefs.SetString(Singleton<GameManager>.I.ActiveTool.ToString(), ActieveBlock.ToString());
            PlayerPrefs.SetInt(Singleton<GameManager>.I.ActiveTool + "MinesToPop", MinesToPop);
        }
        ActieveBlock = blockr.nothing;
        ActieveHead = headr.nothing;
    }

    /// <summary>
    /// Sets every saved count to zero, including the keys named nothing. The per-tool target and
    /// limit keys are left as they are.
    /// </summary>
    public void ResetAllModifiers()
    {
        foreach (blockr block in (blockr[])Enum.GetValues(typeof(blockr)))
        {
            PlayerPrefs.SetInt(block.ToString(), 0);
        }
        foreach (headr head in (headr[])Enum.GetValues(typeof(headr)))
        {
            PlayerPrefs.SetInt(head.ToString(), 0);
        }
    }

    /// <summary>
    /// Loads tool sprites first so ToolSpriteData is ready before anything reads it. The defaults
    /// are cobblestone with no head, block limit 5, head limit 3 and panel down.
    /// </summary>
    void Awake()
    {
        LoadTexturePack();
        ActieveHead = headr.nothing;
        ActieveBlock = blockr.stone_cobblestone;
        HitsToKill = 3;
        modifierState = ModifierState.down;
        MinesToPop = 5;
        ModifierDivider = 3;
    }

    // Use this for initialization
    void Start()
    {
        // Passing HitsToKill here sets MinesToPop to 3, replacing the 5 from Awake.
        SetModifierUI(ActieveBlock, HitsToKill);
        PlaceBuildText.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
	
    }
    void LoadTexturePack()
    {
        switch (ActiveTexturePack)
        {
            case TexturePack.Ozo:
                ToolSpriteData = CreateTexturePack("Ozo/Tools/");
                break;
            case TexturePack.Initial:
                ToolSpriteData = CreateTexturePack("Initial/Tools/");
                break;
            default:
                ToolSpriteData = CreateTexturePack("Initial/Tools/");
                break;
        }
    }

    /// <summary>
    /// Loads every sprite under the Resources path and picks them by name into fixed orders. The
    /// tool list follows GetToolSprite's slots, and the bow list holds bow, bow_1 to bow_3 and
    /// arrow. Each name must exist under the path, because a missing one gives index -1 and the
    /// array access throws.
    /// </summary>
    ToolSpriteData CreateTexturePack(string path)
    {
        // Assigns the field directly as well as returning it, so the caller's assignment stores
        // this same object.
        ToolSpriteData = new ToolSpriteData { ToolSprites = new List<Sprite>(), BowSprites = new List<Sprite>() };
        var allSprites = Resources.LoadAll<Sprite>(path);
        string[] names = new string[allSprites.Length];
        for (int i = 0; i < names.Length; i++)
        {
            names[i] = allSprites[i].name;
        }
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "pickaxe")]);
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "hoe")]);
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "sword")]);
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "shovel")]);
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "axe")]);
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "flintsteel")]);
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "bow")]);
        ToolSpriteData.ToolSprites.Add(allSprites[Array.IndexOf(names, "place")]);

        ToolSpriteData.BowSprites.Add(allSprites[Array.IndexOf(names, "bow")]);
        ToolSpriteData.BowSprites.Add(allSprites[Array.IndexOf(names, "bow_1")]);
        ToolSpriteData.BowSprites.Add(allSprites[Array.IndexOf(names, "bow_2")]);
        ToolSpriteData.BowSprites.Add(allSprites[Array.IndexOf(names, "bow_3")]);
        ToolSpriteData.BowSprites.Add(allSprites[Array.IndexOf(names, "arrow")]);

        return ToolSpriteData;
    }
}
