/*
 * Plays a random hit sound for the selected head on each GameManager.Shaked event, but only when
 * this object's tool is active and is the sword, a head is selected, and the mine count is still
 * below ModifierManager.HitsToKill.
 */
using System;
using UnityEngine;

public class Hit : MonoBehaviour
{
    _ToolType toolType;
    void Awake()
    {
        toolType = GetComponent<_ToolType>();
    }

    void On_Shake(object sender, EventArgs e)
    {
        if (Singleton<GameManager>.I.ActiveTool != toolType.iTool)
            return;
        if (Singleton<GameManager>.I.ActiveTool != toolr.sword)
            return;

        // Once the count reaches HitsToKill the shake stays silent; with HitsToKill 5 the sound
        // plays for counts 0 through 4.
        if (Singleton<GameManager>.I.BlockData.NumberOfMines < Singleton<ModifierManager>.I.HitsToKill &&
            Singleton<ModifierManager>.I.ActieveHead != headr.nothing)
			PlayHitSound();
    }

	void PlayHitSound()
	{
		var sounds = Singleton<AudioManager>.I.GetHitSounds(Singleton<ModifierManager>.I.ActieveHead);
		if (sounds.Length == 0)
			return;
		Singleton<AudioManager>.I.Play(sounds[UnityEngine.Random.Range(0, sounds.Length)], Chanel.Dig, true);
	}

    void OnEnable()
    {
        GameManager.Shaked += On_Shake;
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
        GameManager.Shaked -= On_Shake;
    }
}
