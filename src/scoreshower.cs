/*
 * Drives the score and coin labels and places the coin sprite beside the coin count. Awake stores
 * the instance in the static i; UpdateScore writes fourteen times LevelSpawn.Score only after the
 * run has started and while the player is alive; UpdateCoins finds the sprite named CoinSprite if
 * needed, shifts it right as the count gains digits and writes the count.
 */
using UnityEngine;

public class scoreshower : MonoBehaviour {

    public static scoreshower i;
    public UILabel coinsobject;
    public UILabel scoreobject;
    public GameObject spitecoinu;
    public test testscript;

    public void NajdimiGO()
    {
        spitecoinu = GameObject.Find("CoinSprite");
    }

    void Awake() {
        i = this;
    }

    public void UpdateScore(){
        if (!testscript.Startt || test.Dead) 
			return;
        scoreobject.text = (LevelSpawn.Score*14).ToString ();
    }

    public void UpdateCoins(){

        if(spitecoinu == null){NajdimiGO();}

        int coins = testscript.Coins;

        // Example: 57 coins puts the sprite at x 60, 250 at 72 and 4000 at 82, since the last
        // matching check wins.
        if(coins < 100){
           
			spitecoinu.transform.localPosition = new Vector3(60,-2,0);
        }

        if (coins >= 100)
        {
            
            spitecoinu.transform.localPosition = new Vector3(72, -2, 0);
        }

        if (coins >= 1000)
        {
           
            spitecoinu.transform.localPosition = new Vector3(82, -2, 0);
        }
        
        coinsobject.text = testscript.Coins.ToString();
    }

    void CheckujCiNemaMultiplayerNaCoins () {

        if (DravenexGame.instanciate.pocet_boost_6 > 0)
        {
            spitecoinu.GetComponent<UISprite>().enabled = true;
            spitecoinu.transform.GetChild(0).gameObject.GetComponent<UI2DSprite>().enabled = false;
        }
        else
        {
            spitecoinu.GetComponent<UISprite>().enabled = false;
            spitecoinu.transform.GetChild(0).gameObject.GetComponent<UI2DSprite>().enabled = true;
        }

    }



    /// <summary>
    /// Posun and Posun2 nudge the sprite right by 11 and 9 units from wherever it already is.
    /// </summary>
    public void Posun(){

		spitecoinu.transform.localPosition  = new Vector3(spitecoinu.transform.localPosition.x + 11, spitecoinu.transform.localPosition.y, spitecoinu.transform.localPosition.z);

    }

	public void Posun2(){
		
		spitecoinu.transform.localPosition  = new Vector3(spitecoinu.transform.localPosition.x + 9, spitecoinu.transform.localPosition.y, spitecoinu.transform.localPosition.z);
		
	}
}
