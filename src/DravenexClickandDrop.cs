/*
 * Handles clicks on a store item object that is found by tag in Awake, in one of two modes chosen
 * by dontdostuff. When the flag is false, the object moves to the first of three slot positions
 * whose store window reports that slot as not full. When it is true, the click adds one more of
 * the boost matching the object's tag, up to DravenexGame's maximum, adds that boost's cost to
 * total_cost and shows the new count on a label. The static ReloadBoosts toggle flips
 * DravenexGame.realodboosts on alternate calls.
 */
using UnityEngine;
using System.Globalization;

public class DravenexClickandDrop :MonoBehaviour 
{
	public bool dontdostuff;
	/// <summary>
	/// Resolved once in Awake from Tag. It stays null if no active object carries that tag at that
	/// moment, and clicks then throw on it.
	/// </summary>
	private GameObject Moveobj;
	public DravenexUsingStore waousingstore_okno1;
	public DravenexUsingStore2 waousingstore_okno2;
	public DravenexUsingStore3 waousingstore_okno3;
	public Transform target;
	public Transform target2;
	public Transform target3;
	/// <summary>
	/// Shared by all instances. It starts true, so the first ReloadBoosts call sets realodboosts to
	/// true.
	/// </summary>
	public static bool oneclick = true;
	public string Tag;
	public GameObject Xbutton;
	
	void Awake()
	{
		Moveobj = GameObject.FindGameObjectWithTag(Tag);
	}
	
	void OnClick()
	{		
		if(!dontdostuff)
		{
			// Slots are tried in the order 1, 2, 3; if all three are full, the click does nothing.
			if(waousingstore_okno1.slot1_full == false)
			{
				ChangePosition(target);
			}
			else if(waousingstore_okno2.slot2_full == false)
			{
				ChangePosition(target2);
			}
			else if(waousingstore_okno3.slot3_full == false)
			{
				ChangePosition(target3);
			}
		}
		
		else
		{
			// Child index 2 holds the count label. It is shown on every click, even when the boost
			// is already at its maximum.
			Moveobj.transform.GetChild(2).gameObject.SetActive(true);
			if(Moveobj.tag == "MenuMoveObj1")
			{
				// Example: with pocet_boost_1 at 2 and a maximum of 3, one click makes it 3, adds
				// Item1_cost to total_cost and shows 3. Further clicks change nothing.
				if(DravenexGame.instanciate.pocet_boost_1 < DravenexGame.Maximum_Boostu_1)
				{
					DravenexGame.instanciate.pocet_boost_1 = DravenexGame.instanciate.pocet_boost_1 +1;
					
					DravenexGame.instanciate.total_cost = (DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item1_cost);
					
					Moveobj.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_1.ToString(CultureInfo.InvariantCulture);
				}
			}
			
			else if(Moveobj.tag == "MenuMoveObj2")
			{
				// Tags MenuMoveObj2 to MenuMoveObj6 follow the same rule, each with its own count,
				// maximum and item cost. Any other tag changes nothing.
				if(DravenexGame.instanciate.pocet_boost_2 < DravenexGame.Maximum_Boostu_2)
				{
					DravenexGame.instanciate.pocet_boost_2 = DravenexGame.instanciate.pocet_boost_2 +1;
					
					Moveobj.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_2.ToString(CultureInfo.InvariantCulture);
					DravenexGame.instanciate.total_cost = (DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item2_cost);
				}
			}
			
			else if(Moveobj.tag == "MenuMoveObj3")
			{
				if(DravenexGame.instanciate.pocet_boost_3 < DravenexGame.Maximum_Boostu_3)
				{
					DravenexGame.instanciate.pocet_boost_3 = DravenexGame.instanciate.pocet_boost_3 +1;
					
					Moveobj.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text = DravenexGame.instanciate.pocet_boost_3.ToString(CultureInfo.InvariantCulture);
					DravenexGame.instanciate.total_cost = (DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item3_cost);
				}
			}
			
			else if(Moveobj.tag == "MenuMoveObj4")
			{
				if(DravenexGame.instanciate.pocet_boost_4 < DravenexGame.Maximum_Boostu_4)
				{
					DravenexGame.instanciate.pocet_boost_4 = DravenexGame.instanciate.pocet_boost_4 +1;
					
					Moveobj.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text =DravenexGame.instanciate.pocet_boost_4.ToString(CultureInfo.InvariantCulture);
					DravenexGame.instanciate.total_cost = (DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item4_cost);
				}
			}
			
			else if(Moveobj.tag == "MenuMoveObj5")
			{
				if(DravenexGame.instanciate.pocet_boost_5 < DravenexGame.Maximum_Boostu_5)
				{
					DravenexGame.instanciate.pocet_boost_5 = DravenexGame.instanciate.pocet_boost_5 +1;
					
					Moveobj.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text =DravenexGame.instanciate.pocet_boost_5.ToString(CultureInfo.InvariantCulture);
					DravenexGame.instanciate.total_cost = (DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item5_cost);
				}
			}
			
			else if(Moveobj.tag == "MenuMoveObj6")
			{
				if(DravenexGame.instanciate.pocet_boost_6 < DravenexGame.Maximum_Boostu_6)
				{
					DravenexGame.instanciate.pocet_boost_6 = DravenexGame.instanciate.pocet_boost_6 +1;
					
					Moveobj.transform.GetChild(2).gameObject.GetComponentInChildren<UILabel>().text =DravenexGame.instanciate.pocet_boost_6.ToString(CultureInfo.InvariantCulture);
					DravenexGame.instanciate.total_cost = (DravenexGame.instanciate.total_cost + DravenexGame.instanciate.Item6_cost);
				}
			}
		}
	}
	
	void ChangePosition(Transform receivedTarget)
	{
		Moveobj.transform.position = receivedTarget.position;
	}
	
	/// <summary>
	/// Alternates realodboosts between true and false on each call. The log shows oneclick before
	/// it flips.
	/// </summary>
	public static void ReloadBoosts()
	{
		if(oneclick)
		{
			DravenexGame.realodboosts = true;
			Debug.Log(oneclick);
			oneclick = false;
		}
		
		else
		{
			DravenexGame.realodboosts = false;
			Debug.Log(oneclick);
			oneclick = true;
		}
	}
	
	/// <summary>
	/// Instance entry point to the static toggle; it shares oneclick with every other instance.
	/// </summary>
	public void reloadboosts()
	{
		ReloadBoosts();
	}
	
	
}
