/*
 * Tracks which boost item sits in a store slot through trigger events from objects tagged
 * MenuMoveObj1 to MenuMoveObj6. Entering adds that item's cost to the shared DravenexGame
 * total_cost, marks its source button, sets the item's count to 1 and shows its boost on the
 * panel. Staying shows a counter when the count exceeds 1, and leaving hides the counter and
 * passes an empty boost to the panel. LateUpdate copies total_cost into both cost labels each
 * frame.
 */
using UnityEngine;
using System.Globalization;

public class DravenexUsingStore : MonoBehaviour {

    /// <summary>
    /// Set true on any tagged enter and false on any tagged exit, whichever of the six items it
    /// was.
    /// </summary>
    public bool slot1_full;

    public UILabel cointext;



    /// <summary>
    /// Runs after every Update of the frame, so costs added earlier in that frame show at once.
    /// </summary>
    void LateUpdate()
    {
        cointext.text = "Cost: " + DravenexGame.instanciate.total_cost;

        // Invariant culture keeps this number's formatting independent of device locale; the first
        // label uses the default int-to-string conversion instead.
        DravenexBoostPanelManager.instance.BoostPanelCost.text = DravenexGame.instanciate.total_cost.ToString(CultureInfo.InvariantCulture);

    }


    void OnTriggerEnter(Collider other) {
		// Tags outside MenuMoveObj1 to MenuMoveObj6 match no case and change nothing.
		switch (other.gameObject.tag) {
		case "MenuMoveObj1":
			slot1_full = true;
			// Example: total_cost 0 and Item1_cost 50 gives 50 after this enter; OnTriggerExit
			// leaves total_cost as it is, so a second enter makes it 100.
			DravenexGame.instanciate.total_cost += DravenexGame.instanciate.Item1_cost;
			// Marks the source button so DravenexClickandDrop stops its own handling for this
			// boost.
			DravenexGame.instanciate.Button1.GetComponent<DravenexClickandDrop>().dontdostuff = true;
			// The count is set to exactly 1 on enter, not incremented, so OnTriggerStay shows the
			// counter only if the count is raised above 1 after this.
			DravenexGame.instanciate.pocet_boost_1 = 1;
                // Enter passes the boost's name with false; exit passes an empty name with true.
                DravenexBoostPanelManager.instance.ShowBoost1("BoostOne", false);
			break;
		// Items two to six repeat the first case with their own cost, button, count and boost
		// name.
		case "MenuMoveObj2":
			slot1_full = true;
			DravenexGame.instanciate.total_cost += DravenexGame.instanciate.Item2_cost;
				DravenexGame.instanciate.Button2.GetComponent<DravenexClickandDrop>().dontdostuff = true;
			DravenexGame.instanciate.pocet_boost_2 = 1;
			DravenexBoostPanelManager.instance.ShowBoost1("BoostTwo", false);
			break;
		case "MenuMoveObj3":
			slot1_full = true;
			DravenexGame.instanciate.total_cost += DravenexGame.instanciate.Item3_cost;
					DravenexGame.instanciate.Button3.GetComponent<DravenexClickandDrop>().dontdostuff = true;
			DravenexGame.instanciate.pocet_boost_3 = 1;
			DravenexBoostPanelManager.instance.ShowBoost1("BoostTree", false);
			break;
		case "MenuMoveObj4":
			slot1_full = true;
			DravenexGame.instanciate.total_cost += DravenexGame.instanciate.Item4_cost;
					DravenexGame.instanciate.Button4.GetComponent<DravenexClickandDrop>().dontdostuff = true;
			DravenexGame.instanciate.pocet_boost_4 = 1;
			DravenexBoostPanelManager.instance.ShowBoost1("BoostFour", false);
			break;
		case "MenuMoveObj5":
			slot1_full = true;
			DravenexGame.instanciate.total_cost += DravenexGame.instanciate.Item5_cost;
					DravenexGame.instanciate.Button5.GetComponent<DravenexClickandDrop>().dontdostuff = true;
			DravenexGame.instanciate.pocet_boost_5 = 1;
			DravenexBoostPanelManager.instance.ShowBoost1("BoostFive", false);
			break;
		case "MenuMoveObj6":
			slot1_full = true;
			DravenexGame.instanciate.total_cost += DravenexGame.instanciate.Item6_cost;
					DravenexGame.instanciate.Button6.GetComponent<DravenexClickandDrop>().dontdostuff = true;
			DravenexGame.instanciate.pocet_boost_6 = 1;
			DravenexBoostPanelManager.instance.ShowBoost1("BoostSix", false);
			break;
        
		}
	}
	
	/// <summary>
	/// Runs every physics step while the item overlaps the slot, so the counter text follows the
	/// count as it changes.
	/// </summary>
	public void OnTriggerStay(Collider other)
	{
		switch (other.gameObject.tag)
		{
			case "MenuMoveObj1":
				if (DravenexGame.instanciate.pocet_boost_1 > 1)
				{
					// Every item writes into the same Background1 counter and text, whichever item
					// it is.
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(true);
						// Example: pocet_boost_1 of 3 shows the counter with text 3; a count of 1
						// leaves the counter as it was.
						DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_1.ToString(CultureInfo.InvariantCulture);
				}
				break;
			case "MenuMoveObj2":
				if (DravenexGame.instanciate.pocet_boost_2 > 1)
				{
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(true);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_2.ToString(CultureInfo.InvariantCulture);
				}
				break;
			case "MenuMoveObj3":
				if (DravenexGame.instanciate.pocet_boost_3 > 1)
				{
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(true);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_3.ToString(CultureInfo.InvariantCulture);
				}
				break;
			case "MenuMoveObj4":
				if (DravenexGame.instanciate.pocet_boost_4 > 1)
				{
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(true);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_4.ToString(CultureInfo.InvariantCulture);
				}
				break;
			case "MenuMoveObj5":
				if (DravenexGame.instanciate.pocet_boost_5 > 1)
				{
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(true);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_5.ToString(CultureInfo.InvariantCulture);
				}
				break;
			case "MenuMoveObj6":
				if (DravenexGame.instanciate.pocet_boost_6 > 1)
				{
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(true);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_6.ToString(CultureInfo.InvariantCulture);
				}
				break;
		}
	}

		/// <summary>
		/// Each of the six tags resets the slot the same way, whichever item leaves.
		/// </summary>
		public void OnTriggerExit(Collider other)
		{
			switch (other.gameObject.tag)
			{
				case "MenuMoveObj1":
					// The boost count in DravenexGame and the source button's dontdostuff flag
					// stay as they were set on enter.
					slot1_full = false;
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(false);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = "0";
					// Called with an empty name and true, the opposite arguments to those passed
					// on enter.
					DravenexBoostPanelManager.instance.ShowBoost1(string.Empty, true);
					break;
				case "MenuMoveObj2":
					slot1_full = false;
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(false);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = "0";
					DravenexBoostPanelManager.instance.ShowBoost1(string.Empty, true);
					break;
				case "MenuMoveObj3":
					slot1_full = false;
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(false);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = "0";
					DravenexBoostPanelManager.instance.ShowBoost1(string.Empty, true);
					break;
				case "MenuMoveObj4":
					slot1_full = false;
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(false);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = "0";
					DravenexBoostPanelManager.instance.ShowBoost1(string.Empty, true);
					break;
				case "MenuMoveObj5":
					slot1_full = false;
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(false);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = "0";
					DravenexBoostPanelManager.instance.ShowBoost1(string.Empty, true);
					break;
				case "MenuMoveObj6":
					slot1_full = false;
					DravenexBoostPanelManager.instance.Background1_pocitadlo.SetActive(false);
					DravenexBoostPanelManager.instance.Background1_pocitadlo_text.text = "0";
					DravenexBoostPanelManager.instance.ShowBoost1(string.Empty, true);
					break;
			
		}
	}
}
