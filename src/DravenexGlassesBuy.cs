/*
 * A shop button for glasses: it buys them on the first click and afterwards toggles wearing them.
 * The ownglasses PlayerPrefs flag records that the glasses are owned, and glasses records that
 * they are worn, both stored as 0 or 1. The icon background is green while they are worn. A
 * purchase deducts cost from coins, updates the shared coin label through
 * DravenexGame.instanciate, and marks the glasses both owned and worn.
 */
using UnityEngine;


public class DravenexGlassesBuy : MonoBehaviour {

    public int cost;
    public int glassnumber;
    public Skins skinsscript;
    public SpriteRenderer GlassesSR;
    /// <summary>
    /// OnClick compares the background color with this value to tell whether the glasses are worn,
    /// so Start and OnClick must set exactly this color.
    /// </summary>
    private Color32 mygreen = new Color32(159,255,160,255);

	// Use this for initialization
	private void Start () 
    {
	    // Owned glasses show "free" instead of a price.
	    if (PlayerPrefs.GetInt("ownglasses") == 1)
	    {
            GetComponentInChildren<UILabel>().text = "free";
	    }

        if (PlayerPrefs.GetInt("glasses") == 1)
        {
            gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = mygreen;
        }
        else
        {
            gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = Color.white;
        }



	}
	
    /// <summary>
    /// Three cases: a green background takes the glasses off; owned but not worn puts them on;
    /// anything else is a purchase. Example: a cost of 400 with 350 coins opens the hat version of
    /// the not-enough-coins panel and changes nothing.
    /// </summary>
    public void OnClick ()
    {
        if (gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color == mygreen)
        {
            gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = Color.white;
            PlayerPrefs.SetInt("glasses", 0);
            GlassesSR.enabled = false;
        }
        else if (PlayerPrefs.GetInt("ownglasses") == 1 && PlayerPrefs.GetInt("glasses") == 0)
        {
            GlassesSR.enabled = true;
            gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = mygreen;
            PlayerPrefs.SetInt("glasses", 1);
        }
	    else
	    {
	        if (cost > PlayerPrefs.GetInt("coins"))
	        {
                DravenexGame.instanciate.NotEnoughCoins_forHat(cost);
	        }
	        else
	        {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - cost);
                DravenexGame.instanciate.CoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("glasses", 1);
                GetComponentInChildren<UILabel>().text = "free";
	            GlassesSR.enabled = true;
	            gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = mygreen;
                PlayerPrefs.SetInt("ownglasses", 1);
	        }
	    }
	}
}
