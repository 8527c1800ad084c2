/*
 * Lights fires when the shared shake event arrives while flint and steel is the active tool, and
 * clears them when the rotate point finishes a rotation. Each shake raises numberOfFires and plays
 * a dig sound. The first five fires also add a looping sound object under FireSoundsContainer.
 * Each fire starts an endless sprite animation on a free renderer from fireSR until every renderer
 * is taken. AvaibleSr holds the renderer indexes still free; Start sets the fire cap to the
 * renderer count and fills that list, and RemoveAllFires destroys the fires and refills it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class flintSteel : MonoBehaviour
{

    /// <summary>
    /// Fires 1 to 5 each get a looping sound; the sixth and later get none.
    /// </summary>
    private const int MaxNumerOfFiresSound = 5;
    private int MaxNumerOfFires;
    public Transform FireSoundsContainer;
    public Sprite[] FireSprites;
    public SpriteRenderer[] fireSR;
    int numberOfFires = 0;
    bool fire = false;

    private List<int> AvaibleSr;

    private void OnEnable()
    {
        GameManager.Shaked += On_Shake;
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
        if (Singleton<GameManager>.I == null)
        {
            return;
        }
        GameManager.Shaked -= On_Shake;
        Singleton<GameManager>.I.rotatePointData.RotatePoint.OnFinishRotate -= OnFinishRotate;
    }



    private void On_Shake(object sender, System.EventArgs eventArgs)
    {
        if (Singleton<GameManager>.I.ActiveTool != toolr.flintSteel)
        {
            return;
        }


        // Setting the shared MinesToPop to -1 means Pop's NumberOfMines < MinesToPop test cannot
        // hold back a pop while the mine count is zero or more.
        Singleton<ModifierManager>.I.MinesToPop = -1;


        numberOfFires++;
        AudioClip[] digSounds = Singleton<AudioManager>.I.GetDigSounds(blockr.flintsteel);
        AudioClip[] popSounds = Singleton<AudioManager>.I.GetPopSounds(blockr.flintsteel);
        Singleton<AudioManager>.I.Play(digSounds[Random.Range(0, digSounds.Length)], Chanel.Dig, false, 0f);
        // Only popSounds[0] becomes the fire's looping sound, so the pop list for this block needs
        // at least one clip.
        CreateFire(popSounds[0]);
    }

    private void CreateFire(AudioClip Sound)
    {
        fire = true;
        CreateFireAudio(Sound);
        CreateFireBG();
    }



    void CreateFireBG()
    {
        if (numberOfFires <= MaxNumerOfFires)
        {
            // Removing the chosen index stops a renderer from getting two fires. Fire k runs only
            // while k is at most fireSR.Length, and by then k-1 indexes are gone, so the list
            // still has at least one entry.
            int indexTarget = AvaibleSr[Random.Range(0, AvaibleSr.Count)];
            AvaibleSr.Remove(indexTarget);

            StartCoroutine(FireAnim(fireSR[indexTarget]));

        }
    }


    IEnumerator FireAnim(SpriteRenderer sr)
    {


        var scale = Random.Range(1f, 3.7f);

        sr.gameObject.transform.localScale = new Vector3(scale, scale);

    
        for (int i = 0; i < FireSprites.Length; i++)
        {
            sr.sprite = FireSprites[i];
            // Resetting i to 0 lets the loop's i++ restart at frame 1, so the animation never ends
            // on its own; frame 0 shows only on the first pass.
            if (i == FireSprites.Length - 1)
            {
                i = 0;
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    void CreateFireAudio(AudioClip popSound)
    {
        if (numberOfFires <= MaxNumerOfFiresSound)
        {

            GameObject fire = new GameObject("FireSound", typeof(AudioSource));
            fire.transform.parent = FireSoundsContainer;

            AudioSource source = fire.GetComponent<AudioSource>();
            source.loop = true;
            source.clip = popSound;

            source.Play();
        }
    }

    private void OnFinishRotate(object sender, System.EventArgs e)
    {
        RemoveAllFires();
    }

    void RemoveAllFires()
    {
        if (!fire)
        {
            return;
        }
        foreach (Transform child in FireSoundsContainer)
        {
            Destroy(child.gameObject);
        }

        fire = false;
        numberOfFires = 0;

        // This ends every endless FireAnim loop before the renderers' sprites are cleared.
        StopAllCoroutines();
        foreach (SpriteRenderer sr in fireSR)
        {
            sr.sprite = null;
        }

        PopulateAvaibleSRList();
    }

    void Awake()
    {

        AvaibleSr = new List<int>(fireSR.Length);
    }
    void Start()
    {
        SortFireSR();
        MaxNumerOfFires = fireSR.Length;

        PopulateAvaibleSRList();
    }

    void PopulateAvaibleSRList()
    {
        AvaibleSr.Clear();
        for (int i = 0; i < fireSR.Length; i++)
            AvaibleSr.Add(i);
    }

    private void SortFireSR()
    {
        // Orders the fire frames by name in descending ordinal order; frames named a, b, c play as
        // c, b, a.
        System.Array.Sort(FireSprites, (sprite1, sprite2) => string.Compare(sprite1.name, sprite2.name, System.StringComparison.Ordinal));

        System.Array.Reverse(FireSprites);
    }
}
