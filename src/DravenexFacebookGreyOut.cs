/*
 * Greys out and disables a Facebook share button once the saved uzSharol flag is 1, and restores
 * it to white once while the flag is 0. A click while the flag is 0 starts a post through
 * waoshare. A successful post credits the reward and sets the flag to 1.
 */
using UnityEngine;


public class DravenexFacebookGreyOut : MonoBehaviour {

	public Color graycolor;
	UIButton uibutton;
	public int uzSharol;
	public DravenexShare waoshare;
	public UI2DSprite	coinsprite;
	public bool mybool;

	void Awake(){

		// 175/255 gives about 0.686 for each colour channel, a light grey at full opacity.
		graycolor = ConvertColor(175, 175, 175, 255);
		uibutton = GetComponent<UIButton>();
	}

	void Update(){
		uzSharol = PlayerPrefs.GetInt("uzSharol", 0);

		if(PlayerPrefs.GetInt("uzSharol")==1)
		{
			uibutton.enabled = false;
			UISprite[] allChildren = gameObject.GetComponentsInChildren<UISprite>();
			
			foreach(UISprite child in allChildren)
			{
				child.color = graycolor;
				
			}
			coinsprite.color = graycolor;
		}
		
		// mybool limits the white reset to one frame, so other colour changes made while the flag
		// is 0 are not overwritten every frame.
		if(uzSharol == 0 && mybool == false){
			uibutton.enabled = true;
			UISprite[] allChildren = gameObject.GetComponentsInChildren<UISprite>();
			
			foreach(UISprite child in allChildren)
			{
				child.color = Color.white;
			}
			coinsprite.color = Color.white;
			mybool = true;
		}

	}


	public static Color ConvertColor(int r, int g, int b, int a)
	{
		return new Color(r/255f, g/255f, b/255f, a/255f);
	}

	public void OnClick()
	{
		if(PlayerPrefs.GetInt("uzSharol")==0)
		{
			// Removed first, so clicks before the post succeeds leave one listener.
			SA_Singleton<SPFacebook>.instance.removeEventListener("post_succeeded", OnPost);
			SA_Singleton<SPFacebook>.instance.addEventListener("post_succeeded", OnPost);
			waoshare.InitFaceCheckThenPost();
		}
	}

	public void OnPost()
	{
		SA_Singleton<SPFacebook>.instance.removeEventListener("post_succeeded", OnPost);
		DravenexGame.instanciate.AddCoins(waoshare.Reward_for_FaceTwiiRate);
		PlayerPrefs.SetInt("uzSharol",1);
	}
}
