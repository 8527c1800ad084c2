/*
 * Lays out one batch of pooled platforms going upward from LevelSpawn.LastPoint.y, saves the new
 * top back into it, and then destroys its own GameObject. The difficultyY field sets how far apart
 * the platforms are in height. Each platform has a chance to be the apple variant, but a batch
 * gets at most one.
 */
using UnityEngine;
using PathologicalGames;

public class Spawner : MonoBehaviour
{
    private SpawnPool platformSpawnPool;

    public GameObject Platform;
    public GameObject PlatformsJablkom;
    public int NumerOfPlatforms = 10;
	public float SancaNaSpawnJablka = 20f;
    public int difficultyY;
	public float VlavoSpawnoffset = 2.35f;
	public float VpravoSpawnoffset = -.2f;
	
	public float speed30 = 300f;
	private float from, to;

    void Start()
    {
        platformSpawnPool = PoolManager.Pools["Platforms"];
        SpawnPlatforms2(difficultyY);
    }

    public void SpawnPlatforms2(int difficulty)
    {
        // For example, difficultyY 2 spaces the platforms 2 to 2.6 units apart; case 0 and any
        // value outside 1 to 3 give 1.4 to 3.4.
        switch (difficultyY)
        {
            case 1: to = 2f; from = 1.4f; //difficulty 2
                break;
            case 2: to = 2.6f; from = 2f;
                break;
            case 3: to = 3.4f; from = 2.6f; // difficulty max
                break;
            case 0: to = 3.4f; from = 1.4f; // continueDifficulty
                break;
            default: to = 3.4f; from = 1.4f; // std
                break;
        }

        float RanX;
        float RanY;
        // With WorldWidth 3, x falls between −2.2 and 2.2, which keeps 0.8 units clear of each
        // edge.
        RanX = Random.Range(-test.WorldWidth + 0.8f, test.WorldWidth - 0.8f);
        RanY = LevelSpawn.LastPoint.y;
        bool apple = false;
        for (int i = 0; i < NumerOfPlatforms; i++)
        {
            Transform platformTransform;
            // The int Random.Range returns 0 to 99, so a value of 20 gives a 20% chance for each
            // platform until an apple is placed.
            if (apple == false && Random.Range(0, 100) < SancaNaSpawnJablka)
            {
                platformTransform = platformSpawnPool.Spawn(PlatformsJablkom);
                platformTransform.position = new Vector3(RanX, RanY);
                apple = true; // aby iba 1 na level
            }
            else
            {
                platformTransform = platformSpawnPool.Spawn(Platform);
                platformTransform.position = new Vector3(RanX, RanY);
            }
            RanY = RanY + Random.Range(from, to);
            RanX = Random.Range(-test.WorldWidth + 0.8f, test.WorldWidth - 0.8f);

        }
            // The first platform sits at the old LastPoint, and the saved value lies one gap above
            // the last platform, so the next batch continues upward.
            LevelSpawn.LastPoint.y = RanY;
            Destroy(gameObject);
    }

}
