/*
 * When the shake event arrives and this object's tool is active, plays a pop sound for the active
 * block. That happens only with no head active and once the mine count has reached MinesToPop.
 * PlayPopSound is static and skips these checks.
 */
using UnityEngine;

public class Pop : MonoBehaviour
{
    private _ToolType toolType;

    private void Awake()
    {
        toolType = GetComponent<_ToolType>();
    }

    private void On_Shake(object sender, System.EventArgs eventArgs)
    {

        if (Singleton<GameManager>.I.ActiveTool != toolType.iTool)
        {
            return;
        }
        // Pop and Kill split on the head: Kill needs one set, Pop needs headr.nothing.
        if (Singleton<ModifierManager>.I.ActieveHead != headr.nothing)
        {
            return;
        }

        // Example: with MinesToPop 3, counts 0 to 2 return here and 3 or more pop; the -1 set by
        // flintSteel and Place lets every count of zero or more through.
        if (Singleton<GameManager>.I.BlockData.NumberOfMines < Singleton<ModifierManager>.I.MinesToPop)
        {
            return;
        }

        PlayPopSound();

    }

    public static void PlayPopSound()
    {
        AudioClip[] popSounds = Singleton<AudioManager>.I.GetPopSounds(Singleton<ModifierManager>.I.ActieveBlock);
        if (popSounds.Length != 0)
        {
            AudioClip popSoundPick = popSounds[Random.Range(0, popSounds.Length)];
            Singleton<AudioManager>.I.Play(popSoundPick, Chanel.Pop, true, 0f);
        }
        else
        {
            // A block with no pop sounds plays a dig sound instead; with no dig sounds either,
            // nothing plays.
            AudioClip[] DigSounds = Singleton<AudioManager>.I.GetDigSounds(Singleton<ModifierManager>.I.ActieveBlock);
            if (DigSounds.Length != 0)
            {
                AudioClip DigSound = DigSounds[Random.Range(0, DigSounds.Length)];
                Singleton<AudioManager>.I.Play(DigSound, Chanel.Dig, true, 0f);
            }

        }
    }

    #region Event Handler
    protected void OnEnable()
    {
        GameManager.Shaked += On_Shake;
    }

    protected void OnDisable()
    {
        UnsubscribeEvent();
    }

    protected void OnDestroy()
    {
        UnsubscribeEvent();
    }

    private void UnsubscribeEvent()
    {
        GameManager.Shaked -= On_Shake;
    }
    #endregion
}
