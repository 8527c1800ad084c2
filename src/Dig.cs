/*
 * Plays a random dig sound for the current block on each GameManager.Shaked event, but only when
 * this object's tool is active, no head is selected and the mine count is still below
 * ModifierManager.MinesToPop. The handler is attached in OnEnable and detached in both OnDisable
 * and OnDestroy.
 */
using System;
using UnityEngine;

public class Dig : MonoBehaviour
{
    _ToolType toolType;
    void Awake()
    {
        toolType = GetComponent<_ToolType>();
    }

    void On_Shake(object sender, EventArgs eventArgs)
    {
        if (Singleton<GameManager>.I.ActiveTool != toolType.iTool)
            return;
        if (Singleton<ModifierManager>.I.ActieveHead != headr.nothing)
            return;
        if (Singleton<GameManager>.I.BlockData.NumberOfMines >= Singleton<ModifierManager>.I.MinesToPop)
            return;
		PlayDigSound();
    }
	public void PlayDigSound()
	{
		var sounds = Singleton<AudioManager>.I.GetDigSounds(Singleton<ModifierManager>.I.ActieveBlock);
		if (sounds.Length == 0)
			return;
		// Range with int arguments excludes the upper bound, so with 3 sounds the index is 0, 1 or
		// 2.
		Singleton<AudioManager>.I.Play(sounds[UnityEngine.Random.Range(0, sounds.Length)], Chanel.Dig, true);
	}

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

    void UnsubscribeEvent()
    {
        GameManager.Shaked -= On_Shake;
    }
}
