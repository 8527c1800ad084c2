/*
 * Offers actions to wipe all saved PlayerPrefs, add 200 coins, or log out of Facebook and Twitter
 * and then wipe saved data.
 */
using UnityEngine;


public class DravenexResetPlayerPrefs : MonoBehaviour {

	// Use this for initialization

	void Start () {



	
	
	}
	

	public void ResetPP(){
	
		PlayerPrefs.DeleteAll();
	
	}
	
	public void Addthosecoins(){
		
			
		DravenexGame.instanciate.AddCoins(200);


	}
	
	public void LogOut(){
		
		SPFacebook.instance.Logout();
		AndroidTwitterManager.instance.LogOut();
		PlayerPrefs.DeleteAll();
		
	}

	
}
