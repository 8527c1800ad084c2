/*
 * Plays a death sound for the active head when the shake event arrives and this object's tool is
 * the active one. That tool must be the sword or bow, and the mine count must have reached
 * HitsToKill. A head with no death sounds falls back to a hit sound on the Dig channel; with
 * neither, nothing plays.
 */
using UnityEngine;

public class Kill : MonoBehaviour
{
    private _ToolType toolType;

    private void Awake()
    {
        toolType = GetComponent<_ToolType>();
    }

    private void On_Shake(object sender, System.EventArgs e)
    {
        if (Singleton<GameManager>.I.ActiveTool != toolType.iTool)
        {
            return;
        }
        // Both checks must pass, so a Kill placed on any tool other than sword or bow never plays
        // a sound.
        if (Singleton<GameManager>.I.ActiveTool != toolr.sword && Singleton<GameManager>.I.ActiveTool != toolr.bow)
        {
            return;
        }
        // Example: with HitsToKill 3, a mine count of 3 or more plays the sound and 2 does not;
        // with ActieveHead at headr.nothing nothing plays.
        if (Singleton<GameManager>.I.BlockData.NumberOfMines >= Singleton<ModifierManager>.I.HitsToKill
            && Singleton<ModifierManager>.I.ActieveHead != headr.nothing)
        {
            PlayKillSound();

        }

    }

    private void PlayKillSound()
    {
        AudioClip[] DeathSounds = Singleton<AudioManager>.I.GetDeathSounds(Singleton<ModifierManager>.I.ActieveHead);
        if (DeathSounds.Length != 0)
        {
            AudioClip Sound = DeathSounds[UnityEngine.Random.Range(0, DeathSounds.Length)];
            Singleton<AudioManager>.I.Play(Sound, Chanel.Pop, true, 0f);
        }
        else
        {
            AudioClip[] HitSounds = Singleton<AudioManager>.I.GetHitSounds(Singleton<ModifierManager>.I.ActieveHead);
            if (HitSounds.Length != 0)
            {
                AudioClip HitSound = HitSounds[UnityEngine.Random.Range(0, HitSounds.Length)];
                Singleton<AudioManager>.I.Play(HitSound, Chanel.Dig, true, 0f);
            }
        }
    }


    #region Event Handler
    private void OnEnable()
    {
        GameManager.Shaked += On_Shake;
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
        GameManager.Shaked -= On_Shake;
    }
    #endregion
}
