/*
 * Drives a Twitter share button from the saved uzTwiitol flag: a click while the flag is 0
 * triggers the share, grants Reward_for_FaceTwiiRate coins and sets the flag. Update checks the
 * flag every frame, greying and disabling the button at 1 and restoring white and enabling it at
 * 0.
 */
using UnityEngine;

public class DravenexTwiiterGreyOut : MonoBehaviour {

	
	public Color graycolor;
	private UIButton uibutton;
	
	
	public DravenexShare waoshare;
	
	public UI2DSprite CoinSprite;

	
	
	
	void Awake(){
		
		
		graycolor = ConvertColor(175,175,175,255);
		uibutton = GetComponent<UIButton>();
		
		
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt("uzTwiitol") == 1){
			uibutton.enabled = false;
			UISprite[] children = gameObject.GetComponentsInChildren<UISprite>();
				foreach(UISprite child in children){
					child.color = graycolor;
				}
			
				CoinSprite.color = graycolor;
		}
		
		// Unlike the rate button, this reapplies white every frame while the flag stays 0, with no
		// one-time guard.
		if (PlayerPrefs.GetInt("uzTwiitol") == 0){
			uibutton.enabled = true;
			UISprite[] children = gameObject.GetComponentsInChildren<UISprite>();
			foreach(UISprite child in children){
				child.color = Color.white;
			}
			CoinSprite.color = Color.white;
		}
		
		
	}
	
	public static Color ConvertColor (int r, int g, int b, int a)
	{
		return new Color (r / 255f, g / 255f, b / 255f, a / 255f);
	}
	
	
	public void OnClick(){

		if (PlayerPrefs.GetInt("uzTwiitol") == 0){
			waoshare.DravenexTwitter();
			DravenexGame.instanciate.AddCoins(waoshare.Reward_for_FaceTwiiRate);
			PlayerPrefs.SetInt("uzTwiitol",1);
		}
		
	}
	
	
	void OnPost() {
		
		DravenexGame.instanciate.AddCoins(waoshare.Reward_for_FaceTwiiRate);
		PlayerPrefs.SetInt("uzTwiitol",1);
			
	}


}
