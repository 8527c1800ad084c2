/*
 * Acts as a jump pickup: touching the player's jump collider hides it, plays a sound and pushes
 * the player up for a number of frames. The push strength starts at 21 and is scaled by the
 * player's active apple boost. Awake caches the collider radius and position, and Start subscribes
 * to the player's OnStart so the multiplier and sprite are set again.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;
using System.Collections.Generic;

public class apple : MonoBehaviour
{
    public static bool InApple;      //test.MakeJump() if true

    public float JumpMultiplier = 20f;
    public float ColliderRadius;
    public float JumpingTime;

    private JumpAnim animscript;
    private GameObject go;
    public GameObject stars;
    private test testscript;

    /// <summary>
    /// These hold the position cached in Awake, which is where the stars are placed.
    /// </summary>
    public float x, y, z;

    public Sprite GoldApple;
    public Sprite RedApple;
    private SpriteRenderer myRenderer;

    private void Awake()
    {
        ColliderRadius = gameObject.GetComponent<CircleCollider2D>().radius;
        x = gameObject.transform.position.x;
        y = gameObject.transform.position.y;
        z = gameObject.transform.position.z;
        testscript = Camera2.testscript;
        myRenderer = gameObject.GetComponent<SpriteRenderer>();
    }

    private void Start()
    {
        animscript = testscript.SpriteGO.GetComponent<JumpAnim>();

        ApplySkinBoost();
        // Removing the handler before adding it keeps at most one handler from this apple
        // registered.
        testscript.OnStart -= new test.StartDel(ApplySkinBoost);

        testscript.OnStart += new test.StartDel(ApplySkinBoost);
    }

    void ApplySkinBoost()
    {
        // Only the first true flag counts, checked in this order: Lowest gives 31.5, Low 29.4,
        // Medium 37.8, High 42 and Highest 46.2.
        JumpMultiplier = 21;
        if (testscript.AppleBoostLowest)
        {
            JumpMultiplier *= 1.5f;
            if (myRenderer != null)
                myRenderer.sprite = GoldApple;
        }
        else if (testscript.AppleBoostLow)
        {
            JumpMultiplier *= 1.4f;
            if (myRenderer != null)
                myRenderer.sprite = GoldApple;
        }
        else if (testscript.AppleBoostMedium)
        {
            JumpMultiplier *= 1.8f;
            if (myRenderer != null)
                myRenderer.sprite = GoldApple;
        }
        else if (testscript.AppleBoostHigh)
        {
            JumpMultiplier *= 2f;
            if (myRenderer != null)

                myRenderer.sprite = GoldApple;
        }
        else if (testscript.AppleBoostHighest)
        {
            JumpMultiplier *= 2.2f;
            if (myRenderer != null)
                myRenderer.sprite = GoldApple;
        }
        else
        {
            JumpMultiplier = 21;
            if (myRenderer != null)
                myRenderer.sprite = RedApple;
        }
    }

    /// <summary>
    /// Unity runs this trigger callback as a coroutine, so the boost below spans several frames.
    /// </summary>
    public IEnumerator OnTriggerEnter2D(Collider2D coll)
    {
        if (test.Dead)
            yield break;

        // Stars appear on every trigger contact, at a random point in a square twice the collider
        // radius wide around the cached position.
        Transform inst = PoolManager.Pools["Stars"].Spawn(stars);
        inst.position = new Vector2(Random.Range(x - ColliderRadius, x + ColliderRadius), Random.Range(y - ColliderRadius, y + ColliderRadius));

        if (coll.gameObject.tag == "Player_Jump")
        {
            PlayAudio();

            GetComponent<SpriteRenderer>().enabled = false;

            testscript.Nesmrtelnost = true;
            testscript.Trail1.time = 1;
            testscript.Trail2.time = 1;

            // The loop runs JumpingTime × 10 frames, calling MakeJump once per frame; JumpingTime
            // 1.5 gives 15 frames.
            for (int i = 0; i < JumpingTime * 10; i++)
            {
                InApple = true; // klasickej skok to prebije
                testscript.MakeJump(JumpMultiplier);
                yield return null;
            }
            testscript.Trail1.time = 1; // sets back to normal trails, pre played animations
            testscript.Trail2.time = 1;

            // The sprite is turned back on before the object is deactivated, so it is visible
            // again when the object becomes active.
            GetComponent<SpriteRenderer>().enabled = true;

            gameObject.SetActive(false); // same above mb
        }
    }

    public void PlayAudio()
    {
        // The sound plays from a separate object, which is destroyed after four seconds.
        GameObject soundObject = new GameObject("Sound Apple");
        soundObject.transform.position = gameObject.transform.position;
        soundObject.AddComponent<AudioSource>();
        AudioSource source = soundObject.GetComponent<AudioSource>();
        source.Stop();
        source.clip = animscript.AppleSounds[Random.Range(0, animscript.AppleSounds.Length)];
        if (source.volume != animscript.Avolume)
            source.volume = animscript.Avolume;
        source.Play();
        Destroy(soundObject, 4.0f);
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        // The red line shows a height of 14.5 units above the apple.
        Gizmos.DrawLine(transform.position, new Vector3(transform.position.x, transform.position.y + 14.5f, transform.position.z));
    }

}
