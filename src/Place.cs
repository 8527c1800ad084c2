 /*
  * While this object's tool is active, each shake event plays the active block's place sound on
  * the Dig channel, and the end of a swipe hides the place-build text.
  */
 using UnityEngine;

public class Place : MonoBehaviour
{
    private _ToolType toolType;

    private void Awake()
    {
        toolType = GetComponent<_ToolType>();
    }

    private void On_Shake(object sender, System.EventArgs e)
    {
        if (Singleton<GameManager>.I.ActiveTool != toolType.iTool)
        {
            return;
        }

        // Setting the shared MinesToPop to -1 leaves Pop's mine threshold with no effect for any
        // count of zero or more.
        Singleton<ModifierManager>.I.MinesToPop = -1;
        PlayPlace();
    }

    private void On_SwipeEnd(Gesture gesture)
    {
        if (Singleton<GameManager>.I.ActiveTool == toolType.iTool)
        {
            Singleton<ModifierManager>.I.PlaceBuildText.SetActive(false);
        }

    }

    public void PlayPlace()
    {
        AudioClip Sound = Singleton<AudioManager>.I.GetPlaceSound(Singleton<ModifierManager>.I.ActieveBlock);
        // A block with no place sound plays nothing.
        if (Sound != null)
        {
            Singleton<AudioManager>.I.Play(Sound, Chanel.Dig, false, 0f);
        }
    }


    #region Event Handler
    protected void OnEnable()
    {
        GameManager.Shaked += On_Shake;
        EasyTouch.On_SwipeEnd += On_SwipeEnd;
    }

    protected void OnDisable()
    {
        UnsubscribeEvent();
    }

    protected void OnDestroy()
    {
        UnsubscribeEvent();
    }

    private void UnsubscribeEvent()
    {
        GameManager.Shaked -= On_Shake;
        EasyTouch.On_SwipeEnd -= On_SwipeEnd;
    }
    #endregion
}
