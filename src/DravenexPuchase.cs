/*
 * Starts an in-app coin purchase on click for each pack flag set in the inspector, through
 * DravenexCashShop, only once that shop reports itself initialized; otherwise an Android error
 * dialog is shown.
 */
using UnityEngine;

public class DravenexPuchase : MonoBehaviour {

	public bool small_coin_pack;
	public bool medium_coin_pack;
	public bool big_coin_pack;
	
	public bool large_coin_pack;
	public bool extralarge_coin_pack;
	public bool extreme_coin_pack;
	
	
	public void OnClick (){
		if (DravenexCashShop.isInited ) {
			//trying to purchase prior to loading the store may have unintentional side effects
			if (small_coin_pack) DravenexCashShop.purchase ("small_coin_pack");
			// Flags are checked independently, so setting several starts several purchases in one
			// click.
			if (medium_coin_pack) DravenexCashShop.purchase ("medium_coin_pack");
			if (big_coin_pack) DravenexCashShop.purchase ("big_coin_pack");
			if (large_coin_pack) DravenexCashShop.purchase ("large_coin_pack");
			if (extralarge_coin_pack) DravenexCashShop.purchase ("extralarge_coin_pack");
			if (extreme_coin_pack) DravenexCashShop.purchase ("extreme_coin_pack");

		}
		else
		{
			AndroidMessage.Create("Error", "Store wasn't initialized. Try again?");
		}
	}

}
