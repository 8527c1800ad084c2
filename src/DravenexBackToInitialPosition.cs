/*
 * Returns a draggable menu item to where it started and undoes that item's purchase selection.
 * Awake records the local position. A click, or a direct call to resetpositionmanualy, restores
 * that position and then uses the object's tag to pick one of six slots. For the chosen slot it
 * hides the badge child at index 2 if shown, subtracts the slot's count times its cost from the
 * shared total_cost on DravenexGame.instanciate, zeroes the count and clears dontdostuff on the
 * matching button. Both entry points run identical steps, so a change to one must be copied to the
 * other.
 */
using UnityEngine;

public class DravenexBackToInitialPosition : MonoBehaviour
{
	/// <summary>
	/// Captured as a local position, so it is relative to whatever the parent is when it is
	/// restored.
	/// </summary>
	private Vector3 InitialPosition;
	
	private void Awake()
	{
		InitialPosition = gameObject.transform.localPosition;
	}
	
	
	/// <summary>
	/// Private, so it is reached only from inside the class or through Unity message dispatch such
	/// as SendMessage; an object whose tag matches none of the six only snaps back.
	/// </summary>
	private void OnClick()
	{
		// Position resets before the tag checks, so every object returns home regardless of its
		// tag.
		transform.localPosition = InitialPosition;
		if (gameObject.tag == "MenuMoveObj1")
		{
			// Child index 2 is taken as the badge; with fewer than three children GetChild throws,
			// and the rest of the branch never runs.
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				// Each slot writes its own count into its badge before hiding it.
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_1.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			// Refunds this slot's share of the cart: with pocet_boost_1 = 3 and Item1_cost = 50,
			// total_cost drops by 150; with a count of 0 it is unchanged.
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_1 * DravenexGame.instanciate.Item1_cost;
			// Zeroing after the subtraction makes a repeated reset subtract nothing more; swapping
			// these two lines would refund nothing at all.
			DravenexGame.instanciate.pocet_boost_1 = 0;
			// Button1 must carry a DravenexClickandDrop, or GetComponent returns null and this
			// line throws after the count is already cleared.
			DravenexGame.instanciate.Button1.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj2")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_2.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			// Same refund as slot 1, using this slot's own count and cost.
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_2 * DravenexGame.instanciate.Item2_cost;
			DravenexGame.instanciate.pocet_boost_2 = 0;
			DravenexGame.instanciate.Button2.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj3")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_3.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_3 * DravenexGame.instanciate.Item3_cost;
			DravenexGame.instanciate.pocet_boost_3 = 0;
			DravenexGame.instanciate.Button3.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj4")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_4.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_4 * DravenexGame.instanciate.Item4_cost;
			DravenexGame.instanciate.pocet_boost_4 = 0;
			DravenexGame.instanciate.Button4.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj5")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_5.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			// Slot 5 follows the same order: refund using the current count, then zero it, then
			// unlock the button.
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_5 * DravenexGame.instanciate.Item5_cost;
			DravenexGame.instanciate.pocet_boost_5 = 0;
			DravenexGame.instanciate.Button5.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj6")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_6.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_6 * DravenexGame.instanciate.Item6_cost;
			DravenexGame.instanciate.pocet_boost_6 = 0;
			DravenexGame.instanciate.Button6.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
	}
	
	
	/// <summary>
	/// Public twin of OnClick with an identical body, letting other scripts reset a slot without a
	/// click; on an already reset slot it only moves the object.
	/// </summary>
	public void resetpositionmanualy()
	{
		transform.localPosition = InitialPosition;
		if (gameObject.tag == "MenuMoveObj1")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_1.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			// The refund uses the count as it stands at this moment, so it must stay ahead of the
			// zeroing on the next line.
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_1 * DravenexGame.instanciate.Item1_cost;
			DravenexGame.instanciate.pocet_boost_1 = 0;
			DravenexGame.instanciate.Button1.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj2")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_2.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_2 * DravenexGame.instanciate.Item2_cost;
			DravenexGame.instanciate.pocet_boost_2 = 0;
			DravenexGame.instanciate.Button2.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj3")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_3.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_3 * DravenexGame.instanciate.Item3_cost;
			DravenexGame.instanciate.pocet_boost_3 = 0;
			DravenexGame.instanciate.Button3.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj4")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_4.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_4 * DravenexGame.instanciate.Item4_cost;
			DravenexGame.instanciate.pocet_boost_4 = 0;
			DravenexGame.instanciate.Button4.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj5")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_5.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_5 * DravenexGame.instanciate.Item5_cost;
			DravenexGame.instanciate.pocet_boost_5 = 0;
			DravenexGame.instanciate.Button5.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
		else if (gameObject.tag == "MenuMoveObj6")
		{
			if (gameObject.transform.GetChild(2).gameObject.activeSelf)
			{
				gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_6.ToString();
				gameObject.transform.GetChild(2).gameObject.SetActive(false);
			}
			// Last slot; an object whose tag is none of the six leaves total_cost and all counts
			// untouched.
			DravenexGame.instanciate.total_cost -= DravenexGame.instanciate.pocet_boost_6 * DravenexGame.instanciate.Item6_cost;
			DravenexGame.instanciate.pocet_boost_6 = 0;
			DravenexGame.instanciate.Button6.GetComponent<DravenexClickandDrop>().dontdostuff = false;
		}
	}
}
