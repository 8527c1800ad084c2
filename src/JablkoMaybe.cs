using UnityEngine;

public class JablkoMaybe : MonoBehaviour
{
    public GameObject Apple;
    public float SancaNaSpawnJablka; // v %

    public Sprite GoldSprite;
    private Vector3 myPos;
    private Transform myTransform;
    public test testscript;
    private Sprite mySprite; // normal sprite

    private bool visible;

    // Use this for initialization
    public void Start()
    {
        myTransform = transform;
        if (!Apple) 
            Apple = transform.FindChild("jump_apple").gameObject; // ak si neprideli ked klonujes
        mySprite = Apple.GetComponent<SpriteRenderer>().sprite;
        RandomSpawnApple();
        myPos = myTransform.position;
        // Removing the handler before adding it keeps a second Start from subscribing twice.
        testscript.OnStart -= new test.StartDel(ZmenNaZlateKedMaBoost);
        testscript.OnStart += new test.StartDel(ZmenNaZlateKedMaBoost);
    }

    void RandomSpawnApple()
    {
        // SancaNaSpawnJablka is a percent; at 20, values 0 to 19 out of 0 to 99 give a 20% chance.
        if (Random.Range(0, 100) < SancaNaSpawnJablka)
        {
            Apple.SetActive(true);

            ZmenNaZlateKedMaBoost(); // init
        }
        else
        {
            Apple.SetActive(false);
            Apple.GetComponent<SpriteRenderer>().sprite = mySprite;
        }
    }

    void ZmenNaZlateKedMaBoost()
    {
        // Any one of the five boost flags makes the apple gold.
        if (testscript.AppleBoostLowest || testscript.AppleBoostLow || testscript.AppleBoostMedium || testscript.AppleBoostHigh || testscript.AppleBoostHighest)
            Apple.GetComponent<SpriteRenderer>().sprite = GoldSprite;
        else
            Apple.GetComponent<SpriteRenderer>().sprite = mySprite;

    }

    public void Update()
    {
        // Re-rolls only out of view and after the platform has moved, as pooled platforms do when
        // reused, so the apple never changes on screen.
        if (visible || myPos == myTransform.position) // nemusim ho obnovovat ked je iba vo frustu kamery
            return;

        RandomSpawnApple();
        myPos = myTransform.position;
    }

    void OnBecameVisible()
    {
        visible = true;
    }

    void OnBecameInvisible()
    {
        visible = false; // nemusim ho obnovovat
    }

}
