using UnityEngine;

/// <summary>
/// Shop button for one skin; the green "Icon BG" marks the equipped skin, and the menu title and
/// coin sprites are recoloured to match it.
/// </summary>
public class DravenexSkinBuy : MonoBehaviour {


	public Skins skinsscript; // Reference na Skins script
	public int cost;
	public int skinnumber;
	
	private readonly Color32 mygreen = new Color32(159,255,160,255); // barva setuj na zelenou

	
	// Use this for initialization
	void Start () {

        // Overrides the inspector reference with the first Skins found in the scene.
        skinsscript = FindObjectOfType<Skins>();
	
		
		// Owned skins show "free"; "Skin" 0 means none, so the green slot is backgrounds[Skin-1].
		// A saved skin larger than the backgrounds array throws here.
		if (PlayerPrefs.GetInt("OwnSkin"+skinnumber) == 1){
			GetComponentInChildren<UILabel>().text = "free";
			if (PlayerPrefs.GetInt("Skin") > 0)
                DravenexGame.instanciate.backgrounds[PlayerPrefs.GetInt("Skin") - 1].color = mygreen;
		}

	}
		

	
	
	/// <summary>
	/// The green check comes first, so clicking the equipped skin unequips it and never charges.
	/// </summary>
	public void OnClick() {

		// Pokial je skin selectovany, tak len dezaktivuj
		if (gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color == mygreen){ // uz je zeleny a chceme ho dezaktivovat
			foreach (UIWidget bg in DravenexGame.instanciate.backgrounds){ // oznac vsetky na default
				bg.color = Color.white;
			}
			PlayerPrefs.SetInt("Skin",0);
			skinsscript.ApplySkin(0);
			// With Skin now 0 this takes the default branch and restores the green theme.
			Zmenslimecolorsinmenu(PlayerPrefs.GetInt("Skin"));
			
			
			
		}
		
		// V pripade ze ho uz vlastnime len oznac ho na zeleno
		else if (PlayerPrefs.GetInt("OwnSkin"+skinnumber) == 1){ // Vlastnime ho
			foreach (UIWidget bg in DravenexGame.instanciate.backgrounds){ // oznac vsetky na default
				bg.color = Color.white;
			}
			gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = mygreen; // ziska zelene bg a dame mu zelenu
			skinsscript.ApplySkin(skinnumber);
			PlayerPrefs.SetInt("Skin",skinnumber); // save the equiped skin so we can load it on next game start
			Zmenslimecolorsinmenu(PlayerPrefs.GetInt("Skin"));
		
		}
		
		else if (cost > PlayerPrefs.GetInt("coins")){ // Nemame dost mincii
			DravenexGame.instanciate.NotEnoughCoins_forSkin(cost);
		}
		
		else { // ak mame dost coinu tak si ho zakupime
			// Spending goes through AddCoins with a negative amount, which also updates the coin
			// label, unlike the hat button that writes "coins" directly.
			DravenexGame.instanciate.AddCoins(cost * -1); // Obnov total coins v hlavnom menu
			PlayerPrefs.SetInt("OwnSkin"+skinnumber,1); // Odomkli sme si skin
			GetComponentInChildren<UILabel>().text = "free"; // tuto bola predtym cena
			
			
			skinsscript.ApplySkin(skinnumber);
			Debug.Log("Activating his Skin");
			// The equipped skin is saved before recolouring, and Zmenslimecolorsinmenu reads it
			// back from PlayerPrefs.
			PlayerPrefs.SetInt("Skin",skinnumber); // save all equiped Skins so we can load them on next game start

			
			
			// Aktivuj ho
			foreach (UIWidget bg in DravenexGame.instanciate.backgrounds){ // oznac vsetky na default
				bg.color = Color.white;
			}
			gameObject.transform.Find("Icon BG").GetComponent<UISprite>().color = mygreen; // ziska zelene bg a dame mu zelenu
			Zmenslimecolorsinmenu(PlayerPrefs.GetInt("Skin"));
	
		}
	
	}
	
	/// <summary>
	/// Maps a skin id to a title colour and a coin sprite. Ids 1 to 6 each have a theme; 0 and
	/// every other value fall back to green.
	/// </summary>
	public static void Zmenslimecolorsinmenu (int skinID) {

        switch (skinID) {
            case 1:
                DravenexGame.instanciate.ChangeTitleColor(DravenexGame.instanciate.red);
                foreach (UI2DSprite a in DravenexGame.instanciate.Coins_in_store)
                {
                    a.sprite2D = DravenexGame.instanciate.redcoin;
                }
                break;
            case 2:
                DravenexGame.instanciate.ChangeTitleColor(DravenexGame.instanciate.purple);
                foreach (UI2DSprite a in DravenexGame.instanciate.Coins_in_store)
                {
                    a.sprite2D = DravenexGame.instanciate.pinkcoin;
                }
                break;
            case 3:
                DravenexGame.instanciate.ChangeTitleColor(DravenexGame.instanciate.orange);
                foreach (UI2DSprite a in DravenexGame.instanciate.Coins_in_store)
                {
                    a.sprite2D = DravenexGame.instanciate.orangecoin;
                }
                break;
            case 4:
                DravenexGame.instanciate.ChangeTitleColor(DravenexGame.instanciate.hardblue);
                foreach (UI2DSprite a in DravenexGame.instanciate.Coins_in_store)
                {
                    a.sprite2D = DravenexGame.instanciate.hardbluecoin;
                }
                break;
            case 5:
                DravenexGame.instanciate.ChangeTitleColor(DravenexGame.instanciate.blue);
                foreach (UI2DSprite a in DravenexGame.instanciate.Coins_in_store)
                {
                    a.sprite2D = DravenexGame.instanciate.bluecoin;
                }
                break;
            case 6:
                DravenexGame.instanciate.ChangeTitleColor(DravenexGame.instanciate.black);
                foreach (UI2DSprite a in DravenexGame.instanciate.Coins_in_store)
                {
                    a.sprite2D = DravenexGame.instanciate.blackcoin;
                }
                break;
            default:
                DravenexGame.instanciate.ChangeTitleColor(DravenexGame.instanciate.green);
                foreach (UI2DSprite a in DravenexGame.instanciate.Coins_in_store)
                {
                    a.sprite2D = DravenexGame.instanciate.greenslime;
                }
                break;
        }

	}
}
