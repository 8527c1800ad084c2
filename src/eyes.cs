/*
 * Swaps a sprite renderer between normal, blinking and dead faces, with test.Dead forcing the dead
 * sprite every frame.
 */
using UnityEngine;
using System.Collections;

public class eyes : MonoBehaviour {

	public Sprite Normal;
    public Sprite dead;
    public Sprite idleblink;
    public SpriteRenderer rendererr;
    // Use this for initialization
    void Start() {
        rendererr = gameObject.GetComponent<SpriteRenderer>();
        // Each 13 s tick starts a blink after a random 4 to 15 s delay, so two blinks can be
        // pending at once.
        InvokeRepeating("CoStarter",0f,13f);
    }
	
	// Update is called once per frame
	void Update () {
	    if(test.Dead){
            rendererr.sprite = dead;
        }
	}

    public void CoStarter()
    {
            StartCoroutine(Blink());
    }

    IEnumerator Blink()
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(4f,15f));
        rendererr.sprite = idleblink;
        yield return new WaitForSeconds(1f);
        rendererr.sprite = Normal;
    }

    
}
