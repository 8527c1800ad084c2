/*
 * Builds the level upward by reusing preset groups of platforms, bees and coins. Start gathers the
 * presets from tagged parents. Update tracks the score and, when this object nears the static
 * LastPoint, runs a spawn round. A round places one preset from each category in random order, may
 * add extras between them, and then instantiates a Spawner. Each placement moves the preset object
 * itself to LastPoint and raises LastPoint by that preset's height. Reset events despawn the
 * "Platforms" pool and return the presets to their recorded start positions.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using PathologicalGames;


public class LevelSpawn : MonoBehaviour {
	public GameObject Spawnero;
	public float vzdialenost_od_konca_to_spam;
	/// <summary>
	/// Bottom of the next placement. It is static, so every instance shares it, and its x is set
	/// back to 0 after each placement.
	/// </summary>
	public static Vector2 LastPoint;
	float Distance_From_LastPoint;
	private bool canspawn = true;

    public static int PocetPosunutiLastPointu=0;
	
	public List<level> BeePresets = new List<level>();
	public List<level> CoinPresets = new List<level>();
	public List<level> PlatformsPresets = new List<level>();

	public static int Score = 0;
	int NewScore;

	SpawnPool platformSpawnPool;
	
	void Start () {
		// A pool named "Platforms" must already be registered, because VymazNaspawnovanePlatformy
		// despawns through it.
		platformSpawnPool = PoolManager.Pools ["Platforms"];
		foreach (Transform child in GameObject.FindGameObjectWithTag("PlatformPresets").transform)
        {
            // Stored as StartingPos; level.Reset compares against it to undo a placement.
            PlatformsPresets.Add(new level(child.gameObject.name, child.gameObject, 0,child.transform.TransformPoint(transform.localPosition)));
        }
        foreach (Transform child in GameObject.FindGameObjectWithTag("CoinPresets").transform)
        {
            if (child.gameObject.name == "Delayed")
            {
                // A "Delayed" coin preset starts at Delay 6, so it is first eligible on the
                // seventh coin draw, unless every coin preset is still waiting.
                CoinPresets.Add(new level(child.gameObject.name, child.gameObject, 6,child.transform.TransformPoint(transform.localPosition)));
            }
            else
            {
                CoinPresets.Add(new level(child.gameObject.name, child.gameObject, 0, child.transform.TransformPoint(transform.localPosition)));
            }
        }
        foreach (Transform child in GameObject.FindGameObjectWithTag("BeePresets").transform)
        {
            BeePresets.Add(new level(child.gameObject.name, child.gameObject, 0,child.transform.TransformPoint(transform.localPosition)));
        }
	    // Unsubscribing first leaves this handler attached at most once per event.
	    DravenexGame.ResetGame -= VymazNaspawnovanePlatformy;
	    DravenexGame.ResetGame += VymazNaspawnovanePlatformy;
        DravenexGame.ResetLevels -= VymazNaspawnovanePlatformy;
        DravenexGame.ResetLevels += VymazNaspawnovanePlatformy;
	}
	public void VymazNaspawnovanePlatformy()
	{
		platformSpawnPool.DespawnAll ();
	}
	/// <summary>
	/// Wait is the cooldown given to the drawn preset. With Wait 3, it is skipped on the next three
	/// draws from this list and is eligible again on the fourth.
	/// </summary>
	void Spawn(List<level> list, int kolkoX, int Wait = 3)
	{
		List<GameObject> sp = new List<GameObject>();
		for (int i = 0; i < kolkoX; i++) {
			// sp is not cleared between draws, so with kolkoX above 1 presets already listed get
			// extra weight. If every preset is still waiting, the one closest to ready is drawn.
			foreach(level entry in list)
			{
				if(entry.Delay<=0)
				{
					sp.Add(entry.preset);
				}
			}
			if(sp.Count == 0)
			{
				// First throws on an empty list, so each preset parent needs at least one child.
				sp.Add(list.OrderBy((level x) => x.Delay).First().preset);
			}
			GameObject Spawnuty = (sp[Random.Range(0, sp.Count)]);
			// Reactivates children up to three levels below the preset; deeper descendants keep
			// their current active state.
			foreach (Transform child in Spawnuty.transform)
			{
				child.gameObject.SetActive(true);
				if(child.gameObject.transform.childCount > 0)
				{
					foreach(Transform child2 in child.gameObject.transform)
					{
						child2.gameObject.SetActive(true);
						
						if(child2.gameObject.transform.childCount > 0)
						{

							foreach(Transform child3 in child2.gameObject.transform)
							{
								child3.gameObject.SetActive(true);
							}
						}
					}
				}
			}
			// Assigning a Vector2 sets z to 0.
			Spawnuty.transform.position = LastPoint;
			// The preset must have a LastPoint component. For example, LastPoint (0,10) and
			// Level_Hight 8 give (0,18).
			LastPoint = new Vector2(0,LastPoint.y + Spawnuty.GetComponent<LastPoint>().Level_Hight);
			foreach (level entry in list)
			{
				entry.Delay--;
			}
			// The decrement runs before this line, so the drawn entry ends at exactly Wait.
			list.Find ((level x) => x.preset == Spawnuty).Delay = Wait;
		}
	}

	void Update () {
		// Straight-line distance from the world origin, truncated; Score only ever grows.
		NewScore = (int)Vector2.Distance(new Vector2(transform.position.x, transform.position.y),Vector2.zero);
        if (NewScore > Score)
        {
            Score = NewScore;
            if (scoreshower.i)
            {
                scoreshower.i.UpdateScore();
            }
        }
		
		Distance_From_LastPoint = Vector2.Distance (transform.position, LastPoint);
		// Each round raises LastPoint, so rounds repeat on later frames until LastPoint is farther
		// away than the threshold.
		if(Distance_From_LastPoint < vzdialenost_od_konca_to_spam)
		{
			if(canspawn)
			{
				Spawn(1);
			}
		}
	}
	


	/// <summary>
	/// Every case, including default, sets chances of 30 and counts of 1, so Difficulty only
	/// changes what is passed on to the Spawner.
	/// </summary>
	void Spawn(int Difficulty)
	{
		int baseChance;int twoChance,threeChance;
		int baseNum;int twoNum,threeNum;
		switch (Difficulty)
		{
		case 1:
			baseChance = 30;
			twoChance = 30;
			threeChance = 30;
			baseNum = 1;
			twoNum = 1;
			threeNum = 1;
			break;
		case 2:
			baseChance = 30;
			twoChance = 30;
			threeChance = 30;
			baseNum = 1;
			twoNum = 1;
			threeNum = 1;
			break;
		case 3:
			baseChance = 30;
			twoChance = 30;
			threeChance = 30;
			baseNum = 1;
			twoNum = 1;
			threeNum = 1;
			break;
		default:
			baseChance = twoChance = threeChance = 30;
			baseNum = twoNum = threeNum = 1;
			break;
		}

		// The roll is 0 to 99, so "<= 50" matches 51 values and the platform-first order is chosen
		// 51% of the time.
		if(Random.Range(0,100) <= 50)
		{
			Spawn(PlatformsPresets, 1,3);
			BetweenSpawn(baseChance,twoChance,threeChance,baseNum,twoNum,threeNum);
			Spawn(BeePresets, 1,3);
			BetweenSpawn(baseChance,twoChance,threeChance,baseNum,twoNum,threeNum);
			Spawn(CoinPresets, 1,7);
			BetweenSpawn(baseChance,twoChance,threeChance,baseNum,twoNum,threeNum);
			SpanwSpawner(Difficulty);
		}
		else
		{
			Spawn(CoinPresets, 1,7);
			BetweenSpawn(baseChance,twoChance,threeChance,baseNum,twoNum,threeNum);
			Spawn(PlatformsPresets, 1,3);
			BetweenSpawn(baseChance,twoChance,threeChance,baseNum,twoNum,threeNum);
			Spawn(BeePresets, 1,3);
			BetweenSpawn(baseChance,twoChance,threeChance,baseNum,twoNum,threeNum);
			SpanwSpawner(Difficulty);
		}
	}
		
	/// <summary>
	/// Places at most one extra group, using a fresh roll per check. With all chances at 30, each
	/// check passes 31% of the time: platform 31%, coin about 21.4%, bee about 14.8%, none about
	/// 32.8%.
	/// </summary>
	void BetweenSpawn(int Pchance, int Cchance, int Bchance, int PNum, int CNum, int BNum)
	{
		if(Random.Range(0,100) <= Pchance)
		{
			Spawn(PlatformsPresets, PNum,3);
		}
		else if(Random.Range(0,100) <= Cchance)
		{
			Spawn(CoinPresets, CNum,7);
		}
		else if(Random.Range(0,100) <= Bchance)
		{
			Spawn(BeePresets, BNum,3);
		}
	}

	public void SpanwSpawner(int difficulty)
	{
		// The Spawner goes at the left edge and at the height reached by the round just stacked.
		Vector3 SpawnPos = new Vector3 (-test.WorldWidth, LastPoint.y, 0);
		GameObject go = Instantiate(Spawnero, SpawnPos, new Quaternion()) as GameObject;
        if (go != null)
		    go.GetComponent<Spawner>().difficultyY = difficulty;
	}
}
/// <summary>
/// Pairs a preset with its draw cooldown and its start position. Each instance subscribes its own
/// Reset to both reset events.
/// </summary>
public class level{
	
	public string name;
	public GameObject preset;
	public int Delay;
	public Vector3 StartingPos;


	public level(string newname,GameObject newpreset, int newDelay,Vector3 StartPos){
        StartingPos = StartPos;
		preset = newpreset;
		Delay = newDelay;
        name = newname;
	    DravenexGame.ResetGame -= Reset;
	    DravenexGame.ResetGame += Reset;
        DravenexGame.ResetLevels -= Reset;
        DravenexGame.ResetLevels += Reset;
	}

    public void Reset()
    {
        // Unity's Vector3 inequality is approximate, so a preset only fractionally off its start
        // position is left as it is.
        if (preset.transform.position != StartingPos)
        {
            preset.transform.position = StartingPos;
            foreach (Transform child in preset.transform)
            {
                child.gameObject.SetActive(true);
                if (child.gameObject.transform.childCount > 0)
                {
                    foreach (Transform child2 in child.gameObject.transform)
                    {
                        child2.gameObject.SetActive(true);
                        if (child2.gameObject.transform.childCount > 0)
                        {
                            foreach (Transform child3 in child2.gameObject.transform)
                            {
                                child3.gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }

        }
    }


}
