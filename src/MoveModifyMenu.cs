/*
 * Slides this panel between its starting local position and to with the same half-second ease-out
 * tween as MoveMenuScript, and records in GameManager.MenuOpen whether it is open. Its left flag
 * belongs to this instance and flips only when the tween's oncomplete calls somright, so calls
 * made mid-tween repeat the previous direction; mining is not touched.
 */
using UnityEngine;

public class MoveModifyMenu : MonoBehaviour
{
    RectTransform Invoker;

    public Vector3 to;
    Vector3 from;
    public bool log;
    bool left = true;

    public void MenuMoving(RectTransform invoker)
    {
        if (this.left)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", to, "oncomplete", "somright",
                "islocal", true, "time", .5f, "easetype", iTween.EaseType.easeOutCubic));
            Singleton<GameManager>.I.MenuOpen = true;
        }
        else if (!this.left)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", from, "oncomplete", "somright",
                "islocal", true, "time", .5f, "easetype", iTween.EaseType.easeOutCubic));
            Singleton<GameManager>.I.MenuOpen = false;
        }
    }

    public void somright()
    {
        this.left = !this.left;
    }

    void Awake()
    {
        // The closed position is the starting one.
        from = transform.localPosition;
    }

    void Update()
    {
        if (log)
        {
            print(gameObject.transform.localPosition);
        }
    }
}
