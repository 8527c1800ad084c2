/*
 * Runs the third shop slot of the boost menu. It responds to the same six MenuMoveObj tags as the
 * slot-two handler but writes to slot3_full, ShowBoost3 and the Background3 counter. Entering adds
 * the item's cost to DravenexGame.instanciate.total_cost, locks its button, sets its pocet_boost
 * value to 1 and shows the boost. Staying displays the count once it exceeds 1. Exiting hides and
 * zeroes the counter and frees the slot. All shared state goes through the
 * DravenexGame.instanciate and DravenexBoostPanelManager.instance singletons, which must be
 * assigned before the first trigger event.
 */
using UnityEngine;
using System.Globalization;

public class DravenexUsingStore3 : MonoBehaviour
{
    public UILabel cointext;
    /// <summary>
    /// Written only by this class's trigger handlers: true after any tagged entry, false after any
    /// tagged exit.
    /// </summary>
    public bool slot3_full = false;

    /// <summary>
    /// Fired once per overlap start, which needs a trigger collider and a Rigidbody on at least one
    /// side. An untagged or differently tagged collider passes through the switch untouched.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        switch (other.gameObject.tag)
        {

            // The six cases differ only in the item number N they use for ItemN_cost, ButtonN,
            // pocet_boost_N and the boost key.
            case "MenuMoveObj1":
                slot3_full = true;
                // Each entry adds the item's cost again, and exit does not take it back here. If
                // Item1_cost is 30 and total_cost starts at 0, entering twice gives 60.
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item1_cost;
                // Locks the dragged item by setting dontdostuff on its button's
                // DravenexClickandDrop.
                DravenexGame.instanciate.Button1.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                // Overwrites any earlier count with 1, so the stay handler's counter remains
                // hidden until something outside this class raises it above 1.
                DravenexGame.instanciate.pocet_boost_1 = 1;
                // The second argument is false here and true on exit. Keys are used exactly as
                // spelled, including BoostTree for item three.
                DravenexBoostPanelManager.instance.ShowBoost3("BoostOne", false);
                break;

            case "MenuMoveObj2":
                slot3_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item2_cost;
                DravenexGame.instanciate.Button2.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_2 = 1;
                DravenexBoostPanelManager.instance.ShowBoost3("BoostTwo", false);
                break;

            case "MenuMoveObj3":
                slot3_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item3_cost;
                DravenexGame.instanciate.Button3.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_3 = 1;
                DravenexBoostPanelManager.instance.ShowBoost3("BoostTree", false);
                break;

            case "MenuMoveObj4":
                slot3_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item4_cost;
                DravenexGame.instanciate.Button4.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_4 = 1;
                DravenexBoostPanelManager.instance.ShowBoost3("BoostFour", false);
                break;

            case "MenuMoveObj5":
                slot3_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item5_cost;
                DravenexGame.instanciate.Button5.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_5 = 1;
                DravenexBoostPanelManager.instance.ShowBoost3("BoostFive", false);
                break;

            case "MenuMoveObj6":
                slot3_full = true;
                DravenexGame.instanciate.total_cost = DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item6_cost;
                DravenexGame.instanciate.Button6.GetComponent<DravenexClickandDrop>().dontdostuff = true;
                DravenexGame.instanciate.pocet_boost_6 = 1;
                DravenexBoostPanelManager.instance.ShowBoost3("BoostSix", false);
                break;

        }
    }


    /// <summary>
    /// Invoked by Unity on every physics step of the overlap, so the counter is refreshed for as
    /// long as the item stays.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        switch (other.gameObject.tag)
        {
            case "MenuMoveObj1":
                // The counter appears only for counts of 2 or more. At 1, the panel is neither
                // shown nor hidden by this call.
                if (DravenexGame.instanciate.pocet_boost_1 > 1)
                {
                    DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(true);
                    // InvariantCulture keeps the digits the same on every device locale. A count
                    // of 4 always yields the text 4.
                    DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_1.ToString(CultureInfo.InvariantCulture);
                }
                break;
            case "MenuMoveObj2":
                if (DravenexGame.instanciate.pocet_boost_2 > 1)
                {
                    DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_2.ToString(CultureInfo.InvariantCulture);
                }
                break;
            case "MenuMoveObj3":
                if (DravenexGame.instanciate.pocet_boost_3 > 1)
                {
                    DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_3.ToString(CultureInfo.InvariantCulture);
                }
                break;
            case "MenuMoveObj4":
                if (DravenexGame.instanciate.pocet_boost_4 > 1)
                {
                    DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_4.ToString(CultureInfo.InvariantCulture);
                }
                break;
            case "MenuMoveObj5":
                if (DravenexGame.instanciate.pocet_boost_5 > 1)
                {
                    DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_5.ToString(CultureInfo.InvariantCulture);
                }
                break;
            case "MenuMoveObj6":
                if (DravenexGame.instanciate.pocet_boost_6 > 1)
                {
                    DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(true);
                    DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = DravenexGame.instanciate.pocet_boost_6.ToString(CultureInfo.InvariantCulture);
                }
                break;
        }
    }

    /// <summary>
    /// Any of the six tags leaving resets the slot, whichever item is still inside. The cost total,
    /// pocet_boost values and button locks are not touched.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        switch (other.gameObject.tag)
        {
            case "MenuMoveObj1":
                // Turning the counter off and writing 0 leaves no stale count visible for the next
                // item entering the slot.
                DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = "0";
                // Passes string.Empty and true, the inverse of the arguments used on entry.
                DravenexBoostPanelManager.instance.ShowBoost3(string.Empty, true);
                slot3_full = false;
                break;
            case "MenuMoveObj2":
                DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost3(string.Empty, true);
                slot3_full = false;
                break;
            case "MenuMoveObj3":
                DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost3(string.Empty, true);
                slot3_full = false;
                break;
            case "MenuMoveObj4":
                DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost3(string.Empty, true);
                slot3_full = false;
                break;
            case "MenuMoveObj5":
                DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost3(string.Empty, true);
                slot3_full = false;
                break;
            case "MenuMoveObj6":
                DravenexBoostPanelManager.instance.Background3_pocitadlo.SetActive(false);
                DravenexBoostPanelManager.instance.Background3_pocitadlo_text.text = "0";
                DravenexBoostPanelManager.instance.ShowBoost3(string.Empty, true);
                slot3_full = false;
                break;
        }
    }
}
