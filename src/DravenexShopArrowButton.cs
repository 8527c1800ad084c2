/*
 * Plays the shrink animation on an object tagged ShopItem, looked up again at each call.
 */
using UnityEngine;

public class DravenexShopArrowButton : MonoBehaviour {
	GameObject ShopItem;



	public void DravenexShopArrow_Shrink()
	{
		ShopItem = GameObject.FindGameObjectWithTag("ShopItem");

		ShopItem.GetComponent<Animation>().animation.Play("shrink animation");
	}
}
