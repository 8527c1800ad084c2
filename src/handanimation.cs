/*
 * Runs once per enable: calls AdAfterTut on the AD component of the store button object, hides the
 * two linked objects for five seconds, restores them, deactivates itself and saves Tut as 1.
 */
using UnityEngine;
using System.Collections;

public class handanimation : MonoBehaviour
{

    public GameObject nadpis;
    public GameObject play;
    // Use this for initialization
    void OnEnable()
    {
        StartCoroutine(AnimujRuku());
    }

    IEnumerator AnimujRuku()
    {
        GameObject.Find("Control - Store Button").GetComponent<AD>().AdAfterTut();
        nadpis.SetActive(false);
        play.SetActive(false);
        yield return new WaitForSeconds(5f);
        nadpis.SetActive(true);
        play.SetActive(true);
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Tut", 1);
    }
}
