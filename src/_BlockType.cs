/*
 * Block and head buttons set the modifier target when picked. Each sets its own target and limit,
 * picks a delay value by the saved WinOriginal flag and resets the hit counter. In Start each
 * button shows its own sprite on its Image.
 */
using UnityEngine;
using UnityEngine.UI;


///<summary>
///skriptik do blockov, sluzi na configurovanie
///</summary>    


public class _BlockType : MonoBehaviour
{
    public blockr IBlock;
    public int MinesToPop;
    public float DelayBetweenMinesNormall = 3.0f;
    public float DelayBetweenMinesOriginal = 3.0f;
	
    /// <summary>
    /// Setting NumberOfMines to 0 clears progress on the previous target without adding to any
    /// saved total, because the setter returns early on 0. A MinesToPop of 0 keeps the earlier
    /// limit.
    /// </summary>
    public void OOSetManager()
    {

        Singleton<ModifierManager>.I.ModifierDivider = Singleton<GameManager>.I.WinOriginal ? DelayBetweenMinesOriginal: DelayBetweenMinesNormall;
        Singleton<GameManager>.I.BlockData.NumberOfMines = 0;
        Singleton<ModifierManager>.I.SetModifierUI(IBlock, MinesToPop);
    }
    /// <summary>
    /// Acts only during the tutorial's pick-block step: it hides that hint and the ring marker,
    /// toggles the panel through OnClickModifiers, and shows the swipe hint next.
    /// </summary>
    public void OOChangeModifierSprite()
    {

        if (Singleton<ModifierManager>.I.PickBlockShower.activeInHierarchy)
        {
                Singleton<ModifierManager>.I.PickBlockShower.SetActive(false);
                Singleton<ModifierManager>.I.Kruzok.SetActive(false);
                Singleton<ModifierManager>.I.OnClickModifiers();
                Singleton<ModifierManager>.I.SwipeShower.SetActive(true);
                    
                
            
        }
    }
    private void Start()
    {
        GetComponent<Image>().sprite = Singleton<ModifierManager>.I.BlockSpriteData.GetBlockSprite(IBlock);
    }      
}
//hlava stuff
public class _HeadType : MonoBehaviour
{
    public headr IHead;
    public int HitsToDie;
    public float DelayBetweenMinesNormall = 3.0f;
    public float DelayBetweenMinesOriginal = 3.0f;
	
    /// <summary>
    /// Same steps as the block version. A HitsToDie of 0 keeps the earlier HitsToKill.
    /// </summary>
    public void OOSetManager()
    {
		
        Singleton<ModifierManager>.I.ModifierDivider = Singleton<GameManager>.I.WinOriginal ? DelayBetweenMinesOriginal: DelayBetweenMinesNormall;
       
        Singleton<GameManager>.I.BlockData.NumberOfMines = 0;
        Singleton<ModifierManager>.I.SetModifierUI(IHead, HitsToDie);
    }


    private void Start()
    {
        GetComponent<Image>().sprite = Singleton<ModifierManager>.I.HeadSpriteData.GetHeadSprite(IHead);
    }      
}
