/*
 * Handles the second shop slot of a drag-and-drop boost menu through Unity trigger events from
 * objects tagged MenuMoveObj1 to MenuMoveObj6. On entry it marks the slot full, adds the item's
 * cost to the shared DravenexGame.instanciate.total_cost, locks the item's button, resets its
 * boost count to 1 and has DravenexBoostPanelManager.instance show the boost in slot two. While
 * the item stays, a counter panel shows the count once it exceeds 1. On exit the counter is hidden
 * and reset and the slot is cleared. Both singletons are dereferenced on every event, so they must
 * exist before any trigger fires.
 */
using UnityEngine;

public class DravenexUsingStore2 : MonoBehaviour
{
    public UILabel cointext;
    /// <summary>
    /// Only written in this class: set true by OnTriggerEnter and false by OnTriggerExit for any of
    /// the six tags.
    /// </summary>
    public bool slot2_full = false;

    /// <summary>
    /// Unity calls this once when a collider starts overlapping, provided one of the two colliders
    /// is a trigger and at least one has a Rigidbody. Tags other than the six MenuMoveObj values
    /// match no case and change nothing.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        switch (other.gameObject.tag)
        {

            // Every case runs the same five steps for its own item number N: set the flag, add
            // ItemN_cost, lock ButtonN, set pocet_boost_N to 1 and show that item's boost key.
            case "MenuMoveObj1":
                slot2_full = true;
                // The cost is added on every entry, and nothing in this class subtracts it. With
                // Item1_cost 50 and total_cost 0, moving the item out and back in leaves
                // total_cost at 100.
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item1_cost;
                // Sets dontdostuff on the matching button's DravenexClickandDrop, which locks the
                // item while it sits in the slot.
                DravenexGame.instanciate.Button1.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                // Entry restarts the count at 1 instead of adding to it. OnTriggerStay therefore
                // keeps the counter hidden unless other code raises the value above 1.
                DravenexGame.instanciate.pocet_boost_1 = 1;
                // Each case passes its own key, spelled as written (BoostTree for item three),
                // together with false. OnTriggerExit calls the same method with string.Empty and
                // true.
                DravenexBoostPanelManager.instance.ShowBoost2("BoostOne", false);
                break;

            case "MenuMoveObj2":
                slot2_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item2_cost;
                DravenexGame.instanciate.Button2.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_2 = 1;
                DravenexBoostPanelManager.instance.ShowBoost2("BoostTwo", false);
                break;

            case "MenuMoveObj3":
                slot2_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item3_cost;
                DravenexGame.instanciate.Button3.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_3 = 1;
                DravenexBoostPanelManager.instance.ShowBoost2("BoostTree", false);
                break;

            case "MenuMoveObj4":
                slot2_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item4_cost;
                DravenexGame.instanciate.Button4.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_4 = 1;
                DravenexBoostPanelManager.instance.ShowBoost2("BoostFour", false);
                break;

            case "MenuMoveObj5":
                slot2_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item5_cost;
                DravenexGame.instanciate.Button5.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_5 = 1;
                DravenexBoostPanelManager.instance.ShowBoost2("BoostFive", false);
                break;

            case "MenuMoveObj6":
                slot2_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item6_cost;
                DravenexGame.instanciate.Button6.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_6 = 1;
                DravenexBoostPanelManager.instance.ShowBoost2("BoostSix", false);
                break;

        }
    }


    /// <summary>
    /// Unity calls this on each physics step while the collider stays inside the trigger, so the
    /// counter text is rewritten repeatedly.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        switch (other.gameObject.tag)
        {
            case "MenuMoveObj1":
                // A count of 2 or more shows the counter. At 1, the value OnTriggerEnter leaves,
                // the panel keeps whatever state it already had.
                if (DravenexGame.instanciate.pocet_boost_1 > 1)
                {
                    DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(true);
                    // Formats with the current culture. A count of 3 becomes the text 3.
                    DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_1.ToString();
                }
                break;
            case "MenuMoveObj2":
                if (DravenexGame.instanciate.pocet_boost_2 > 1)
                {
                    DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_2.ToString();
                }
                break;
            case "MenuMoveObj3":
                if (DravenexGame.instanciate.pocet_boost_3 > 1)
                {
                    DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_3.ToString();
                }
                break;
            case "MenuMoveObj4":
                if (DravenexGame.instanciate.pocet_boost_4 > 1)
                {
                    DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_4.ToString();
                }
                break;
            case "MenuMoveObj5":
                if (DravenexGame.instanciate.pocet_boost_5 > 1)
                {
                    DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_5.ToString();
                }
                break;
            case "MenuMoveObj6":
                if (DravenexGame.instanciate.pocet_boost_6 > 1)
                {
                    DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_6.ToString();
                }
                break;
        }
    }

    /// <summary>
    /// Whichever of the six tags leaves, the whole slot display is cleared, even if a different
    /// item entered last. total_cost, the pocet_boost values and the dontdostuff locks are left
    /// unchanged.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        switch (other.gameObject.tag)
        {
            case "MenuMoveObj1":
                // Hiding the counter and writing 0 means the next entry starts with a blank
                // counter until OnTriggerStay sees a count above 1.
                DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost2(string.Empty, true);
                slot2_full = false;
                break;
            case "MenuMoveObj2":
                DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost2(string.Empty, true);
                slot2_full = false;
                break;
            case "MenuMoveObj3":
                DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost2(string.Empty, true);
                slot2_full = false;
                break;
            case "MenuMoveObj4":
                DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost2(string.Empty, true);
                slot2_full = false;
                break;
            case "MenuMoveObj5":
                DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost2(string.Empty, true);
                slot2_full = false;
                break;
            case "MenuMoveObj6":
                DravenexBoostPanelManager.instance.Background2_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background2_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost2(string.Empty, true);
                slot2_full = false;
                break;
        }
    }
}
