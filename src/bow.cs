/*
 * Draws and shoots the bow on a long tap while the bow is the active tool. A press starts
 * BowAnimation, which steps bowState from Low to Medium to Hard while swapping sprites, then
 * shakes the bow. A release shoots an arrow whose spawn point, target and flight time depend on
 * that state, resets the bow, and plays the shot and target sounds. RotatePoint.IsRotating stays
 * true for the whole draw. BowSprites gives the idle sprite at index 0, draw sprites at 1 to 3,
 * and the arrow sprite last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class bow : MonoBehaviour
{
    public GameObject Arrow;
    public AudioClip ShootSound;
    public BowState bowState;

    private Sprite ArrowSprite;
    private SpriteRenderer BowSR;
    private List<Sprite> BowSprites;

    /// <summary>
    /// This value is the iTween move time in seconds, so a harder draw reaches the target sooner:
    /// 0.9 for Low, 0.3 for Hard.
    /// </summary>
    private float arrowSpeed
    {
        get
        {
            switch (bowState)
            {
                case BowState.Low:
                    return 0.9f;

                case BowState.Medium:
                    return 0.6f;

                case BowState.Hard:
                    return 0.3f;
            }
            return 0.6f;
        }
    }



    private float arrowLandTimer
    {
        get
        {
            switch (bowState)
            {
                case BowState.Low:
                    return 0.3f;

                case BowState.Medium:
                    return 0.5f;

                case BowState.Hard:
                    return 0.5f;

            }
            return 0.5f;
        }
    }



    /// <summary>
    /// Idle gives the origin, though SpawnArrow never spawns an arrow while Idle.
    /// </summary>
    private Vector3 arrowSpawnPoint
    {
        get
        {
            switch (bowState)
            {
                case BowState.Low:
                    return new Vector3(0.70954f, 0.15371f, -7f);
                case BowState.Medium:
                    return new Vector3(.99325f, 0.15371f, -7f);
                case BowState.Hard:
                    return new Vector3(1.2718f, 0.13823f, -7f);
            }
            return Vector3.zero;
        }
    }


    #region EventHandler
    private void OnEnable()
    {
        EasyTouch.On_LongTapStart += On_LongTapStart;
        EasyTouch.On_LongTapEnd += On_LongTapEnd;
    }

    private void OnDestroy()
    {
        UnsubscribeEvent();
    }

    private void OnDisable()
    {
        UnsubscribeEvent();
    }
    private void UnsubscribeEvent()
    {
        EasyTouch.On_LongTapStart -= On_LongTapStart;
        EasyTouch.On_LongTapEnd -= On_LongTapEnd;
    }


    private void Start()
    {
        BowSR = GetComponent<SpriteRenderer>();
        BowSprites = Singleton<ModifierManager>.I.ToolSpriteData.BowSprites;
        // The list needs at least four entries, since BowAnimation reads indexes 1 to 3.
        ArrowSprite = BowSprites[BowSprites.Count - 1];
    }

    private void On_LongTapStart(Gesture gesture)
    {
        if (Singleton<GameManager>.I.ActiveTool != toolr.bow
            || !Singleton<GameManager>.I.canMine
            || Singleton<ModifierManager>.I.modifierState == ModifierState.Null
            || Singleton<GameManager>.I.MenuOpen
            || RotatePoint.IsRotating)
        {
            return;

        }
        // Setting IsRotating makes the check above refuse further presses until the release clears
        // it.
        RotatePoint.IsRotating = true;
        StartCoroutine("BowAnimation");
    }


    private void On_LongTapEnd(Gesture gesture)
    {
        // Only a press that began a draw is released. The release does not test IsRotating, since
        // the press set it; if any other check fails the draw is dropped without a shot.
        if (bowState == BowState.Idle)
        {
            return;
        }
        if (Singleton<GameManager>.I.ActiveTool != toolr.bow
            || !Singleton<GameManager>.I.canMine
            || Singleton<ModifierManager>.I.modifierState == ModifierState.Null
            || Singleton<GameManager>.I.MenuOpen)
        {
            RotatePoint.IsRotating = false;
            Reset();
            return;

        }
        RotatePoint.IsRotating = false;
        // ShootArrow must run before Reset, which sets bowState to Idle; after that SpawnArrow
        // would return without an arrow.
        ShootArrow();
        Reset();
        StartCoroutine(PlaySound());
    }
    #endregion
    /// <summary>
    /// Timing: Low at once, Medium after 0.5 s, Hard after 0.75 s, shake after 1.25 s; a release at
    /// 0.6 s shoots at Medium.
    /// </summary>
    IEnumerator BowAnimation()
    {
        BowSR.sprite = BowSprites[1];
        bowState = BowState.Low;
        yield return new WaitForSeconds(0.5f);
        BowSR.sprite = BowSprites[2];
        bowState = BowState.Medium;
        yield return new WaitForSeconds(0.25f);
        BowSR.sprite = BowSprites[3];
        bowState = BowState.Hard;
        yield return new WaitForSeconds(0.5f);
        // The shake loops until Reset stops it by the name bowShake.
        iTween.ShakePosition(gameObject, iTween.Hash("name", "bowShake", "time", float.MaxValue, "amount", Vector3.up / 30, "looptype", iTween.LoopType.loop));
    }

    private void ShootArrow()
    {
        // Counts every shot in PlayerPrefs, and while Google Play is connected adds one step to
        // the achievement.
        PlayerPrefs.SetInt("vystrelil", PlayerPrefs.GetInt("vystrelil") + 1);

        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID", 1);
        }

        Vector3 destinationPoint;
        GameObject arrow;
        // SpawnArrow returns true only when the bow is Idle, meaning there is no arrow to move.
        if (SpawnArrow(out destinationPoint, out arrow))
        {
            return;
        }

        MoveArrow(arrow, destinationPoint);
        PlaySound();
    }

    IEnumerator PlaySound()
    {
        if (Singleton<GameManager>.I.ActiveTool != toolr.bow)
        {
            yield break;
        }
        Singleton<AudioManager>.I.Play(ShootSound, Chanel.Dig, false, 0f);

        float Delay = 0.8f;
        // The count is read before this shot adds to it. Example: with HitsToKill 3 and a head
        // set, counts 0 to 2 play a hit sound and 3 or more a death sound.
        if (Singleton<GameManager>.I.BlockData.NumberOfMines < Singleton<ModifierManager>.I.HitsToKill
            && Singleton<ModifierManager>.I.ActieveHead != headr.nothing)
        {
            AudioClip[] HitSounds = Singleton<AudioManager>.I.GetHitSounds(Singleton<ModifierManager>.I.ActieveHead);
            if (HitSounds.Length != 0)
            {
                AudioClip HitSound = HitSounds[UnityEngine.Random.Range(0, HitSounds.Length)];
                // The target sound goes on Pop while Dig is still playing, otherwise on Dig,
                // passing the same 0.8 Delay.
                Singleton<AudioManager>.I.Play(HitSound, (Singleton<AudioManager>.I.GetChannel(Chanel.Dig).isPlaying ? Chanel.Pop : Chanel.Dig), false, Delay);
            }
        }
        else if (Singleton<GameManager>.I.BlockData.NumberOfMines >= Singleton<ModifierManager>.I.HitsToKill
                 && Singleton<ModifierManager>.I.ActieveHead != headr.nothing)
        {
            AudioClip[] deathSounds = Singleton<AudioManager>.I.GetDeathSounds(Singleton<ModifierManager>.I.ActieveHead);
            if (deathSounds.Length != 0)
            {
                AudioClip deathSound = deathSounds[UnityEngine.Random.Range(0, deathSounds.Length)];
                Singleton<AudioManager>.I.Play(deathSound, (Singleton<AudioManager>.I.GetChannel(Chanel.Dig).isPlaying ? Chanel.Pop : Chanel.Dig), false, Delay);
            }
            else
            {
                AudioClip[] HitSounds = Singleton<AudioManager>.I.GetHitSounds(Singleton<ModifierManager>.I.ActieveHead);
                if (HitSounds.Length != 0 && deathSounds != null)
                {
                    AudioClip HitSound = HitSounds[UnityEngine.Random.Range(0, HitSounds.Length)];
                    Singleton<AudioManager>.I.Play(HitSound, (Singleton<AudioManager>.I.GetChannel(Chanel.Dig).isPlaying ? Chanel.Pop : Chanel.Dig), false, Delay);
                }
            }
        }
        // The count rises only after Delay, and only when the bow was active, so Kill and the next
        // shot see the old count until then.
        yield return new WaitForSeconds(Delay);
        Singleton<GameManager>.I.BlockData.NumberOfMines++;

    }

    private void MoveArrow(GameObject arrow, Vector3 destinationPoint)
    {
        iTween.MoveTo(arrow, iTween.Hash("position", destinationPoint, "time", arrowSpeed));
        // Destroyed after one second, longer than the slowest 0.9 s flight.
        Destroy(arrow, 1);
    }

    private bool SpawnArrow(out Vector3 destinationPoint, out GameObject arrow)
    {
        if (bowState == BowState.Idle)
        {
            destinationPoint = Vector3.zero;
            arrow = null;
            return true;
        }
        // A Low draw aims slightly lower, at y -0.12; Medium and Hard aim at y 0.
        destinationPoint = bowState == BowState.Low ? new Vector3(-8f, -0.12f, transform.position.z) : new Vector3(-8f, 0, transform.position.z);

        arrow = Instantiate(Arrow, arrowSpawnPoint, Quaternion.identity) as GameObject;
        if (arrow == null)
            return false;


        // The arrow tilt follows the texture pack: 44.2 degrees for Initial, 135 otherwise.
        arrow.transform.eulerAngles = Singleton<ModifierManager>.I.ActiveTexturePack == TexturePack.Initial ? new Vector3(0, 0, 44.2f) : new Vector3(0, 0, 135);

        arrow.GetComponent<SpriteRenderer>().sprite = ArrowSprite;
        return false;
    }

    private void Reset()
    {
        // Stopping by name works because BowAnimation was started by name.
        StopCoroutine("BowAnimation");
        iTween.StopByName("bowShake");
        BowSR.sprite = BowSprites[0];
        bowState = BowState.Idle;
    }


}
