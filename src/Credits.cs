/*
 * Each button handler opens a fixed external web page through Application.OpenURL.
 */
using UnityEngine;

public class Credits : MonoBehaviour {

    public void GoToPaperCutedLink()
    {
        Application.OpenURL("http://www.planetminecraft.com/texture_pack/paper-cut-out/");
    }

    public void GoOzoLink()
    {
        Application.OpenURL("http://texturepack-artist.example/texture-pack/");
    }
}
