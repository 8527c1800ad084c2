using UnityEngine;

/// <summary>
/// Shop button for one hat; its "Icon BG" tint is the state: green means equipped, white means not.
/// </summary>
public class DravenexHatBuy : MonoBehaviour {


	public Skins skinsscript; // Reference na Skins script
	public int cost;
	public int hatnumber;
	
	private Color32 mygreen = new Color32(159,255,160,255); // barva setuj na zelenou

	
	// Use this for initialization
	void Start () {
	
		
		// An owned hat shows "free" instead of its price, and the equipped hat's slot is tinted
		// green; "Hat" 0 means none, so slots are indexed Hat-1.
		if (PlayerPrefs.GetInt("OwnHat"+hatnumber) == 1){
			GetComponentInChildren<UILabel>().text = "free";
			if (PlayerPrefs.GetInt("Hat") > 0)
				DravenexGame.instanciate.shopBGs[PlayerPrefs.GetInt("Hat")-1].color = mygreen;
		}
		// Runs on every hat button, so the saved hat is applied once per button in the shop.
		skinsscript.ApplyHeadSkin(PlayerPrefs.GetInt("Hat"));

	}
		

	
	
	/// <summary>
	/// Order matters: a green (equipped) hat is unequipped before ownership or price is checked, so
	/// clicking it again never charges.
	/// </summary>
	public void OnClick() {

		// Pokial je skin selectovany, tak len dezaktivuj
		if (gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color == mygreen){ // uz je zeleny a chceme ho dezaktivovat
			foreach (UIWidget bg in DravenexGame.instanciate.shopBGs){ // oznac vsetky na default
				bg.color = Color.white;
			}
			// 0 is the "no hat" value that Start and ApplyHeadSkin read.
			PlayerPrefs.SetInt("Hat",0);
			skinsscript.ApplyHeadSkin(0);
			
		}
		
		// V pripade ze ho uz vlastnime len oznac ho na zeleno
		else if (PlayerPrefs.GetInt("OwnHat"+hatnumber) == 1){ // Vlastnime ho
			foreach (UIWidget bg in DravenexGame.instanciate.shopBGs){ // oznac vsetky na default
				bg.color = Color.white;
			}
			gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = mygreen; // ziska zelene bg a dame mu zelenu
			PlayerPrefs.SetInt("Hat",hatnumber); 
		
			
			skinsscript.ApplyHeadSkin(PlayerPrefs.GetInt("Hat"));
		
		}
		
		else if (cost > PlayerPrefs.GetInt("coins")){ // Nemame dost mincii
			DravenexGame.instanciate.NotEnoughCoins_forHat(cost);
		}
		
		else { // ak mame dost coinu tak si ho zakupime
			// Coins are written straight to PlayerPrefs here, so the menu label must be refreshed
			// by hand on the next line.
			PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins") - cost);
			DravenexGame.instanciate.CoinsText.text = PlayerPrefs.GetInt("coins").ToString(); // Obnov total coins v hlavnom menu
			PlayerPrefs.SetInt("OwnHat"+hatnumber,1); // Odomkli sme si skin
			GetComponentInChildren<UILabel>().text = "free"; // tuto bola predtym cena
			PlayerPrefs.SetInt("Hat",hatnumber);
			skinsscript.ApplyHeadSkin(PlayerPrefs.GetInt("Hat"));
			
			// Aktivuj ho
			foreach (UIWidget bg in DravenexGame.instanciate.shopBGs){ // oznac vsetky na default
				bg.color = Color.white;
			}
			gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = mygreen; // ziska zelene bg a dame mu zelenu
			
	
		}
	
	}
	
	
}
