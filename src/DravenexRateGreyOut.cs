/*
 * Drives a rate button from the saved uzRatol flag: clicking opens the Play Store page for bID and
 * sets the flag, and Update greys out and disables the button every frame once the flag is 1.
 */
using UnityEngine;

public class DravenexRateGreyOut : MonoBehaviour {


	public Color graycolor;
	public int uzRatol;
	public bool mybool;

	private UIButton uibutton;
	
	
	public DravenexShare waoshare;
	
	public UI2DSprite CoinSprite;

	public string bID;
	
	
	
	void Awake(){
		
		
		graycolor = ConvertColor(175,175,175,255);
		uibutton = GetComponent<UIButton>();
		
	}
	
	// Update is called once per frame
	void Update () {

		uzRatol = PlayerPrefs.GetInt("uzRatol",0);
		
		if (uzRatol == 1){
			uibutton.enabled = false;
			UISprite[] children = gameObject.GetComponentsInChildren<UISprite>();
			foreach(UISprite child in children){
				child.color = graycolor;
			}
			
			CoinSprite.color = graycolor;
		}
		
		// mybool makes the white, enabled state apply only once while the flag stays 0.
		if (uzRatol == 0 && mybool == false){
			uibutton.enabled = true;
			UISprite[] children = gameObject.GetComponentsInChildren<UISprite>();
			foreach(UISprite child in children){
				child.color = Color.white;
			}
			CoinSprite.color = Color.white;
			mybool = true;
		}
		
		
	}
	
	public static Color ConvertColor (int r, int g, int b, int a)
	{
		// Example: 175 gives 175/255, about 0.686 per channel.
		return new Color (r / 255f, g / 255f, b / 255f, a / 255f);
	}
	
	
	public void OnClick(){

		if (uzRatol == 0){
			Application.OpenURL("market://details?id="+bID); 
			PlayerPrefs.SetInt("uzRatol",1);
		}
		
	}
	
}
