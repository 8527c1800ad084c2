using UnityEngine;

[System.Serializable]
public class BlockData 
{
    int numberOfMines;

    /// <summary>
    /// Past the limit (HitsToKill while a head is active, else MinesToPop) the count returns to 0
    /// and the saved total rises by one. With MinesToPop 5, the sixth hit does it. A reset to 0
    /// counts nothing, even under the -1 limit of the place and flint and steel tools.
    /// </summary>
    public int NumberOfMines 
    {
        get { return numberOfMines; }
        set {
            numberOfMines = value;
            if (value == 0) return;
			if (Singleton<ModifierManager>.I.ActieveHead != headr.nothing && numberOfMines > Singleton<ModifierManager>.I.HitsToKill)
						{
				                          
            numberOfMines = 0;
            Singleton<ModifierManager>.I.IncrementModifierCount();
			Singleton<ModifierManager>.I.SetModifierCount();
				
            }

            else if (numberOfMines > Singleton<ModifierManager>.I.MinesToPop && Singleton<ModifierManager>.I.ActieveHead == headr.nothing)
            {


                         numberOfMines = 0;
                        Singleton<ModifierManager>.I.IncrementModifierCount();
                       Singleton<ModifierManager>.I.SetModifierCount();
			
				
            }
        }
    }
}
