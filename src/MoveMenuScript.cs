/*
 * Slides a menu panel between its starting local position and to over half a second, and pauses
 * mining while it is open if mining was running. The direction comes from the static left flag,
 * which flips only when the tween completes and calls somright, so it is shared by every instance
 * and also read by SlimeAnimation. Opening it while the settings tutorial is showing hides that
 * tutorial and blinks the handle image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MoveMenuScript : MonoBehaviour
{
    RectTransform Invoker;
    public Vector3 to;
    Vector3 from;
    public bool log;
    bool pausedMining;
    public GameObject SettingsTut;
    public Image handle;
    public static bool left = true;

    void Awake()
    {
        // The closed position is the starting one.
        from = transform.localPosition;
    }
    public void MenuMoving()
    {
        if (SettingsTut.activeInHierarchy) {
            SettingsTut.SetActive(false);
            StartCoroutine(Blikaj(4));
        }
        if (left)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", to, "oncomplete", "somright",
                "islocal", true, "time", .5f, "easetype", iTween.EaseType.easeOutCubic));
            Singleton<GameManager>.I.MenuOpen = true;
            // Mining is paused while the menu is open only if it was running; pausedMining
            // remembers that so closing restores it and nothing else.
            if (Singleton<GameManager>.I.click_mining && Singleton<GameManager>.I.canMine) {
                Singleton<GameManager>.I.canMine = false;
                pausedMining = true;
            }
        }
        else if (!left)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", from, "oncomplete", "somright",
                "islocal", true, "time", .5f,"easetype", iTween.EaseType.easeOutCubic));
            Singleton<GameManager>.I.MenuOpen = false;
            if (pausedMining) {
                Singleton<GameManager>.I.canMine = true;
                pausedMining = false;
            }
        }
    }
            
    /// <summary>
    /// iTween's oncomplete sends this as a message; until it runs, another MenuMoving call still
    /// sees the old left value and tweens the same way again.
    /// </summary>
    public void somright()
    {
        left = !left;
    }

    void Update()
    {
        if (log)
        {
            print(gameObject.transform.localPosition);
        }
    }
    IEnumerator Blikaj(float time) {
        while (time > 0) {
            time -=Time.deltaTime;
            // PingPong over 0 to 255 at 600 per second takes the alpha from 0 up to 255 and back
            // about every 0.85 seconds.
            handle.color = new Color32(124,93,38,(byte)Mathf.PingPong(Time.time * 600, 255));
            yield return null;
        }
        handle.color = new Color32(124,93,38,255);
    }
}
