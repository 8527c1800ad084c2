/*
 * Moves the camera up and down after the player each physics step, spawns pooled clouds as the
 * camera climbs, and kills the player when any collider other than the jump collider enters the
 * camera's trigger. Awake finds the player and stores its test component in a static field that
 * other scripts read, and Start fetches the cloud pool. While enabled, the camera listens to both
 * reset events: one sends it back to the origin and restarts cloud counting, and the other briefly
 * speeds up following.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class Camera2 : MonoBehaviour
{
    
    public static SpawnPool cloudsSpawnPool;
    public GameObject Cloudd;
    /// <summary>
    /// The next cloud is due once the camera's y passes this value times cloudCount.
    /// </summary>
    public float everyspawnCloud; // po akej height ma spawnut cloudu

    public static Transform player;
	public static test testscript;
	private Rigidbody2D player_rigidbody;
    private int cloudCount;
    public float Smoothing;
    public float VelocitiMultiplier;
	public float yMargin = 1f;
    public static bool canspawnclouds = true;

    void Start()
    {
        cloudsSpawnPool = PoolManager.Pools["Clouds"];
    }

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        testscript = player.GetComponent<test>();
        player_rigidbody = player.GetComponent<Rigidbody2D>();
    }

    void OnEnable()
    {
        DravenexGame.ResetGame +=new DravenexGame.ResetingDel(Reset_PlayAgain);
        DravenexGame.ResetLevels += new DravenexGame.ResetLevelDel(Reset_ToMenu);
    }
    void OnDisable()
    {
        DravenexGame.ResetGame -= new DravenexGame.ResetingDel(Reset_PlayAgain);
        DravenexGame.ResetLevels -= new DravenexGame.ResetLevelDel(Reset_ToMenu);
    }

    void FixedUpdate()
    {
        // Tracking stops only when the player is dead and Startt is true at the same time.
        if (!test.Dead || !testscript.Startt)
        {
            TrackPlayer();
        }
    }

    //camera tracking follow player vertically
    void TrackPlayer()
    {
        float TargetY;
		// This is the absolute vertical speed times VelocitiMultiplier, capped at 200; velocity.y
		// −10 with multiplier 2 gives 20.
		float velocity = Mathf.Clamp (Mathf.Abs(player_rigidbody.velocity.y * VelocitiMultiplier), -200f, 200f);
		// Mathf.Lerp clamps its factor to 0..1. With Smoothing 0.01 and speed 20 the camera covers
		// 20% of the gap each step, and a rate of 1 or more snaps it straight to the target.
		float followRate = Smoothing * velocity;

		// The offset grows with upward speed: yMargin at velocity.y 0 or below, 1.5 × yMargin at
		// 12.5, and 2 × yMargin at 25 or more.
		TargetY = Mathf.Lerp (yMargin, yMargin * 2f, player_rigidbody.velocity.y / 25) ;
        float NewYPosition = Mathf.Lerp(transform.position.y,                                         player.position.y + TargetY, followRate);//yPosition
        transform.position = new Vector3(transform.position.x, NewYPosition, transform.position.z);
    }

    void Update()
    {
        float yValue = transform.position.y;

        if (test.Dead)
        {
            return;
        }

        // At most one cloud spawns per frame; with everyspawnCloud 5, clouds come as y passes 0,
        // 5, 10 and so on.
        if (yValue > everyspawnCloud * cloudCount && canspawnclouds)
        {
            SpawnClouds(yValue);
            cloudCount++;
        }
    }

    void SpawnClouds(float camerapos)
    {
        Transform CloudInstance = cloudsSpawnPool.Spawn(Cloudd);
        // With min above max the result still lies between 0.5 and 1.
        float Smaller = Random.Range(1f, 0.5f);
        // The cloud starts 10 to 12 units above the camera.
        CloudInstance.position = new Vector2(Random.Range(-4f, 3f), camerapos + Random.Range(10f, 12f));
        CloudInstance.localScale = new Vector3(Smaller, Smaller, 1f);
        CloudInstance.GetComponent<Cloud>().Speed = Random.Range(.2f, 0.4f);
    }

    void Reset_ToMenu()
    {
        cloudCount = 0;
        transform.position = new Vector3(0f, 0f, -4f);
    }

    void Reset_PlayAgain()
    {
        StartCoroutine(FastCamAfterSpawn());
    }

    IEnumerator FastCamAfterSpawn()
    {
        float actualSmoothing = Smoothing;
        // Smoothing is tripled for half a second after a restart, then set back to the value saved
        // before the change.
        Smoothing = actualSmoothing * 3;
        yield return new WaitForSeconds(.5f);
        Smoothing = actualSmoothing;
    }

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag != "Player_Jump")
		{
			testscript.PocetLifes = 0;
			testscript.MakeDead();

            
		}
	}
		



}
