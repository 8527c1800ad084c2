using UnityEngine;

/// <summary>
/// The boost panel: the total cost and, for each of the three slots, the icon of the boost placed
/// in it and its count badge. The slots' triggers (DravenexUsingStore, 2, 3) drive it.
/// </summary>
public class DravenexBoostPanelManager : MonoBehaviour {

	public static DravenexBoostPanelManager instance;

	public UILabel BoostPanelCost;
	/// <summary>
	/// Each slot holds one child icon per boost, named "BoostOne" to "BoostSix".
	/// </summary>
	public GameObject Slot1, Slot2, Slot3;
	public GameObject Background1_pocitadlo, Background2_pocitadlo, Background3_pocitadlo;
	public UILabel Background1_pocitadlo_text, Background2_pocitadlo_text, Background3_pocitadlo_text;

	void Awake(){
		instance = this;
	}

	public void ShowBoost1(string name, bool clear){
		ShowBoost (Slot1, name, clear);
	}

	public void ShowBoost2(string name, bool clear){
		ShowBoost (Slot2, name, clear);
	}

	public void ShowBoost3(string name, bool clear){
		ShowBoost (Slot3, name, clear);
	}

	void ShowBoost(GameObject slot, string name, bool clear){
		foreach (Transform icon in slot.transform) {
			icon.gameObject.SetActive (!clear && icon.name == name);
		}
	}
}
