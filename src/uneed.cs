/*
 * Decides whether the tool facing the player is unlocked and, if not, shows a panel with up to
 * three required blocks or heads and their amounts. CheckAndActivateTools compares counts stored
 * in PlayerPrefs under enum names with the tool's thresholds and writes a tool-plus-unlocked flag
 * of 1 or 0; CheckIfToolUnlocked then reads that flag to either enable mining and show
 * ActiveModifier or block mining and fill the panel. Both run after each rotation finishes, and
 * the panel is hidden when one starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;


public class uneed : MonoBehaviour
{
    public GameObject uneedobject;
	public Image Resource1;
	public Image Resource2;
	public Image Resource3;
	public Text Resource1Text;
	public Text Resource2Text;
	public Text Resource3Text;
    public GameObject ActiveModifier;

	/// <summary>
	/// Handlers are reached through GameManager's rotate point, so a GameManager instance must be
	/// available when this is enabled.
	/// </summary>
	void OnEnable()
	{
		Singleton<GameManager>.I.rotatePointData.RotatePoint.OnFinishRotate += OnFinishRotate;
		Singleton<GameManager>.I.rotatePointData.RotatePoint.OnStartRotate += OnStartRotate;
	}

    void OnDisable()
    {
        UnsubscribeEvent();
    }

    void OnDestroy()
	{
        UnsubscribeEvent();
	}

    void UnsubscribeEvent()
    {
        // Skips cleanup when no GameManager instance is returned, since the rotate point is only
        // reachable through it.
        if (Singleton<GameManager>.I == null) return;
        Singleton<GameManager>.I.rotatePointData.RotatePoint.OnFinishRotate -= OnFinishRotate;
        Singleton<GameManager>.I.rotatePointData.RotatePoint.OnStartRotate -= OnStartRotate;
    }

	/// <summary>
	/// Only rewrites the selected tool's flag; the panel is not refreshed here, and mining stays
	/// enabled whatever the flag says until the first rotation finishes.
	/// </summary>
	void Start () {
		CheckAndActivateTools();
        Singleton<GameManager>.I.canMine = true;
	}

	/// <summary>
	/// Undoes the transparent reset from CheckIfToolUnlocked for one slot; an amount of 0 leaves
	/// the cleared text, so only the sprite shows.
	/// </summary>
	void ChangeUneedUI(blockr block,int amount, Image Resource,Text ResourceText)
	{
		Resource.gameObject.SetActive (true);
		ResourceText.gameObject.SetActive (true);
		Resource.color = new Color(1,1,1,1);
		Resource.sprite = Singleton<ModifierManager>.I.BlockSpriteData.GetBlockSprite(block);
		if (amount != 0)
			ResourceText.text = amount.ToString();

	}
	void ChangeUneedUI(headr head,int amount, Image Resource,Text ResourceText)
	{
		Resource.gameObject.SetActive (true);
		ResourceText.gameObject.SetActive (true);
		Resource.color = new Color(1,1,1,1);
		Resource.sprite = Singleton<ModifierManager>.I.HeadSpriteData.GetHeadSprite(head);
		if (amount != 0)
			ResourceText.text = amount.ToString();
		
	}

	/// <summary>
	/// Every slot must meet its amount; an unused slot compares against 0, which a missing key,
	/// read by GetInt as 0, meets. For the hoe, counts of 5, 8 and 10 fail on the ice slot, which
	/// needs 11, so the flag is written as 0.
	/// </summary>
	void CheckAndActivateTool(toolr tool,
                              blockr block1 = blockr.nothing, int amount1 = 0,
                              blockr block2 = blockr.nothing, int amount2 = 0,
                              blockr block3 = blockr.nothing, int amount3 = 0,
                              headr head1 = headr.nothing, int amountHead1 = 0,
                              headr head2 = headr.nothing, int amountHead2 = 0,
                              headr head3 = headr.nothing, int amountHead3 = 0)
	{
		if (PlayerPrefs.GetInt (block1.ToString ()) >= amount1 &&
		    PlayerPrefs.GetInt (block2.ToString ()) >= amount2 &&
		    PlayerPrefs.GetInt (block3.ToString ()) >= amount3 &&
		    PlayerPrefs.GetInt (head1.ToString ()) >= amountHead1 &&
		    PlayerPrefs.GetInt (head2.ToString ()) >= amountHead2 &&
		    PlayerPrefs.GetInt (head3.ToString ()) >= amountHead3) {
            // Runs before the flag is written because it reads the old value to detect a first
            // unlock; in the other order it would always return early.
            DoAfterUnlock(tool);
			PlayerPrefs.SetInt (tool + "unlocked", 1); //true
		} else {
			// The flag is recomputed on every check rather than kept, so it follows the current
			// counts.
			PlayerPrefs.SetInt (tool + "unlocked", 0); //false
		}
	}
    /// <summary>
    /// Acts only on a change from locked to unlocked. The bow's win message and delayed ad happen
    /// once, guarded by the Won key; the place tool's ad repeats on every such change.
    /// </summary>
    void DoAfterUnlock(toolr tool) {
        if (PlayerPrefs.GetInt(tool + "unlocked") == 1) return;
        switch (tool) {
            case toolr.bow:
                if (!Singleton<GameManager>.I.WinOriginal && PlayerPrefs.GetInt("Won") == 0) {
                    Singleton<GameManager>.I.WonText.SetActive(true);
                    Singleton<GameManager>.I.WonButton.SetActive(true);
                    StartCoroutine(ShowInterCBAfter(35));
                    PlayerPrefs.SetInt("Won", 1);
                }
                break;
            case toolr.place:
                StartCoroutine(ShowInterCBAfter(1));
                break;
        }
    }
    /// <summary>
    /// Chooses the ad from ADD.NaBowe: "1" calls ADD.ShowAdMob, "2" or empty calls
    /// AD.ShowChartBoost, and "0" or any other value shows nothing. Deactivating this GameObject
    /// during the wait stops the coroutine.
    /// </summary>
    IEnumerator ShowInterCBAfter(int time) {
        yield return new WaitForSeconds(time);
        Debug.Log("Showujem Internet modified charboost lebo prave unlockot tool");
        switch (ADD.NaBowe) {
		case "1":
				ADD.ShowAdMob();
				break;
		case "2":
				AD.ShowChartBoost();
				break;
		case "":
				AD.ShowChartBoost();
				break;
		case "0":
				
				break;
		}
    }
    IEnumerator ShowBowTut(int time) {
        Singleton<GameManager>.I.BowTut.SetActive(true);
        yield return new WaitForSeconds(time);
        Singleton<GameManager>.I.BowTut.SetActive(false);
    }

    /// <summary>
    /// Shows BowTut for 4 seconds only while the BowTutorial key is 0, then sets it so later calls
    /// do nothing.
    /// </summary>
    public void ShowBowTut() {
        if (PlayerPrefs.GetInt("BowTutorial") == 0) {
            StartCoroutine(ShowBowTut(4));
            PlayerPrefs.SetInt("BowTutorial", 1);
        }
    }  
	/// <summary>
	/// Reads the flag written by CheckAndActivateTool. For a locked tool each slot is reset, then
	/// its block and then its head are applied, so a head on the same slot overrides the block;
	/// slots with neither stay transparent and empty.
	/// </summary>
	void CheckIfToolUnlocked(toolr tool,blockr block1 = blockr.nothing ,int amount1 = 0,
                             blockr block2 = blockr.nothing, int amount2 = 0,
                             blockr block3 = blockr.nothing, int amount3 = 0,
                             headr head1 = headr.nothing,int amountHead1 = 0,
                             headr head2 = headr.nothing, int amountHead2 = 0,
                             headr head3 = headr.nothing, int amountHead3 = 0)
	{
		if (PlayerPrefs.GetInt (tool + "unlocked") == 1)
		{
			uneedobject.SetActive (false);
			ActiveModifier.SetActive (true);
            Singleton<GameManager>.I.canMine = true;
			return;
		}
		if (PlayerPrefs.GetInt (tool + "unlocked") == 0)
		{
            Singleton<GameManager>.I.canMine = false;
			ActiveModifier.SetActive (false);
			uneedobject.SetActive (true);
			Resource1.color = new Color(1,1,1,0);
			Resource2.color = new Color(1,1,1,0);
			Resource3.color = new Color(1,1,1,0);
			Resource1Text.text = null;
			Resource2Text.text = null;
			Resource3Text.text = null;
			if (block1 != blockr.nothing)
				ChangeUneedUI(block1,amount1,Resource1,Resource1Text);
			if (head1 != headr.nothing)
				ChangeUneedUI(head1,amountHead1,Resource1,Resource1Text);
			if (block2 != blockr.nothing)
				ChangeUneedUI(block2,amount2,Resource2,Resource2Text);
			if (head2 != headr.nothing)
				ChangeUneedUI(head2,amountHead2,Resource2,Resource2Text);
			if (block3 != blockr.nothing)
				ChangeUneedUI(block3,amount3,Resource3,Resource3Text);
			if (head3 != headr.nothing)
				ChangeUneedUI(head3,amountHead3,Resource3,Resource3Text);

        }
	}
	private void OnStartRotate(object sender,EventArgs e)
	{
		uneedobject.SetActive (false);
	}
	/// <summary>
	/// Flags are rewritten before being read so the panel reflects current counts. The pickaxe is
	/// always usable; with no tool the panel and mining state are left as they were; an unlisted
	/// tool throws.
	/// </summary>
	private void OnFinishRotate(object sender,EventArgs e)
	{
		CheckAndActivateTools ();

        switch (Singleton<GameManager>.I.ActiveTool)
		{
            case toolr.nothing:
                break;
			case toolr.pickaxe:
				uneedobject.SetActive (false);
				ActiveModifier.SetActive (true);
                Singleton<GameManager>.I.canMine = true;
				break;
			case toolr.hoe:
				// These thresholds repeat those in CheckAndActivateTools and must stay equal, or
				// the panel would show amounts different from the ones checked.
				CheckIfToolUnlocked (toolr.hoe, blockr.wood_britch, 5, blockr.stone_redstone, 8, blockr.stone_ice, 11);
                break;
			case toolr.flintSteel:
				CheckIfToolUnlocked(toolr.flintSteel, blockr.hoe_grass, 15, blockr.wood_oak, 12, blockr.stone_emereald, 5);
                break;
			case toolr.sword:
                CheckIfToolUnlocked(toolr.sword, blockr.flintsteel, 5, blockr.stone_coal, 10, blockr.wood_oak, 10);
                break;
			case toolr.shovel:
                CheckIfToolUnlocked(toolr.shovel, head1: headr.pig, amountHead1: 5, head2: headr.blaze, amountHead2: 5, head3: headr.cow, amountHead3: 5);
                break;
			case toolr.bow:
                // The bow and place tools share the same requirements, with headr.creper in the
                // third slot.
                CheckIfToolUnlocked(toolr.bow, blockr.grass_dirt, 12, blockr.grass_sand, 5, head3: headr.creper, amountHead3: 5);
				break;
			case toolr.axe:
                CheckIfToolUnlocked(toolr.axe, blockr.stone_cobblestone, 7, blockr.stone_iron, 12, blockr.stone_gold, 10);
				break;
            case toolr.place:
                CheckIfToolUnlocked(toolr.place, blockr.grass_dirt, 12, blockr.grass_sand, 5, head3: headr.creper, amountHead3: 5);
                break;
			default: throw new ArgumentOutOfRangeException ();
		
		}
	}

	/// <summary>
	/// Only the active tool's flag is updated; other tools keep whatever was last written.
	/// </summary>
	private void CheckAndActivateTools()
	{
		
		switch (Singleton<GameManager>.I.ActiveTool)
		{	
			// The pickaxe has no requirements and its flag is never written; nothing is no tool.
			case toolr.nothing:
			case toolr.pickaxe:
				break;
			case toolr.hoe:
				CheckAndActivateTool (toolr.hoe, blockr.wood_britch, 5, blockr.stone_redstone, 8, blockr.stone_ice, 11);
                break;
			case toolr.flintSteel:
				CheckAndActivateTool(toolr.flintSteel, blockr.hoe_grass, 15, blockr.wood_oak, 12, blockr.stone_emereald, 5);
                break;
			case toolr.sword:
				CheckAndActivateTool (toolr.sword, blockr.flintsteel, 5, blockr.stone_coal, 10, blockr.wood_oak, 10);
                break;
			case toolr.shovel:
                CheckAndActivateTool(toolr.shovel, head1: headr.pig, amountHead1: 5, head2: headr.blaze, amountHead2: 5, head3: headr.cow, amountHead3: 5);
                break;
			case toolr.bow:
                CheckAndActivateTool(toolr.bow, blockr.grass_dirt, 12, blockr.grass_sand, 5, head3: headr.creper, amountHead3: 5);
                break;
			case toolr.axe:
                CheckAndActivateTool(toolr.axe, blockr.stone_cobblestone, 7, blockr.stone_iron, 12, blockr.stone_gold, 10);
                break;
            case toolr.place:
                CheckAndActivateTool(toolr.place, blockr.grass_dirt, 12, blockr.grass_sand, 5, head3: headr.creper, amountHead3: 5);
                break;
			default: throw new ArgumentOutOfRangeException ();
		}
	}
}
