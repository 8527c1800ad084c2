/*
 * Drives a Unity 2D player body. FixedUpdate reads tilt or touch/key input and switches drag,
 * gravity and an edge collider depending on whether the body is rising or falling, and LateUpdate
 * wraps the body across the screen edges. Setting Startt to true launches a run and raises
 * OnStart; Start hooks Reset to DravenexGame.ResetGame so that Reset does this on each restart.
 * CheckAndApplyBoost turns the six boost counters on DravenexGame.instanciate into flags and
 * tap-jump charges, which Update and the tap-jump methods then consume. MakeDead spends lives or
 * ends the run, recording the heights that the LastGO and Record markers show and that OnDestroy
 * writes to PlayerPrefs.
 */
using System.Collections;
using UnityEngine;

public class test : MonoBehaviour
{
	public delegate void StartDel();
	/// <summary>
	/// World coordinates of the screen's top-right corner, measured in Awake and again two seconds
	/// after scene 1 loads; being static, they are shared by every instance.
	/// </summary>
	public static float WorldWidth, WorldHeight;
	public bool AppleBoostHigh;
	public bool AppleBoostHighest;
	public bool AppleBoostLow;
	public bool AppleBoostLowest;
	public bool AppleBoostMedium;
	private SpriteRenderer Bubble;
	public bool ClickJump1;
	public bool ClickJump2;
	public bool ClickJump3;
	public bool ClickJump4;
	public int Coins;
	public bool Coins2x;
	public bool Coins3x;
	private CircleCollider2D Colider;
	/// <summary>
	/// Static, so it outlives this instance and a scene load until Reset or ResetDoMainMenu clears
	/// it.
	/// </summary>
	public static bool Dead;
	public deadzone DeadZone;
	public SpriteRenderer Hat;
	public Sprite Hat1;
	public Sprite Hat2;
	private GameObject HatGO;
	public float Jumpspeed = 2000f;
	public bool JumpStartHigh;
	public bool JumpStartLow;
	public bool JumpStartMedium;
	/// <summary>
	/// -100 works as "no stored height": LateUpdate plays no marker sound while either height still
	/// holds it.
	/// </summary>
	private float MaxScoreY = -100f;
	public Sprite LastGO;
	public bool Life1;
	public bool Life2;
	public bool Nesmrtelnost;
	/// <summary>
	/// Backing field for PocetJumpClick; writing it directly skips the ClickJumpingBar toggling
	/// done by the property.
	/// </summary>
	public int _PocetJumpClick;
	public int PocetLifes;
	public float PositionofEffectivness;
	private float RecentScoreY = -100f;
	public Sprite Record;
	public float Scale;
	public bool Slow1;
	public bool Slow2;
	public bool Slow3;
	public bool Slow4;
	public GameObject SpriteGO;
	public float TimeHit;
	public TrailRenderer Trail1;
	public TrailRenderer Trail2;
	public float UpDrag;
	public float UpGravity;
	private bool _Startt;
	public Animation animm;
	public Vector3 dir;
	public float downDrag = 0.58f;
	public float downGravity;
	public float effectivnessDown;
	public GameObject eyes;
	private bool freeze;
	public JumpAnim jumpAnim;
	public float moveSpeed;
	public float predosla;
	public AnimatorStateInfo stateInfo;
	public bool stopDeadAnim;
	private bool skinApplied;
	private bool zahraneMAX;
	private bool zahraneRECENT;

	private Vector3 FreezePos;
	public bool InClickJump;
	/// <summary>
	/// Cleared while a JumpBoost coroutine runs, so tap jumps are refused during a boost.
	/// </summary>
	private bool canClickJump = true;
	public left left;
	public right rigt;
	public left left2;
	public right rigt2;
	private bool CanJumpBoost = false;
	private GameObject LastMarker, RecordMarker;

	public float lerpeed;
	/// <summary>
	/// Camera height captured at the moment MakeDead ends the run.
	/// </summary>
	public static float CameraDeady;
	private Camera maincamera;
	public DravenexGame waogame;
	public UI2DSprite CoinsDoleOriginalSprite;
	public UISprite CoinsDoleMultipleSprite;

	public int PocetJumpClick
	{
		get { return _PocetJumpClick; }
		set
		{
			// The bar is only changed in touch mode, so with tilt control it keeps its state; for
			// example, assigning 0 hides it and 3 shows it.
			if (value <= 0 && DravenexGame.instanciate.TouchControll)
				DravenexGame.instanciate.ClickJumpingBar.SetActive(false);
			else if (value > 0 && DravenexGame.instanciate.TouchControll)
				DravenexGame.instanciate.ClickJumpingBar.SetActive(true);
			_PocetJumpClick = value;
		}
	}

	public bool Startt
	{
		get { return _Startt; }

		set
		{
			// Assigning false only stores the flag; only true runs the launch below.
			_Startt = value;
			if (_Startt)
			{
				// Life1 wins if both flags are set, so the lives come from whatever the boost
				// flags hold at this moment.
				if (Life1)
					PocetLifes = 1;
				else if (Life2)
					PocetLifes = 2;
				else
					PocetLifes = 0;
				Nesmrtelnost = true;
				Trail1.time = 1;
				Trail2.time = 1;
				// A vertical speed of 30 launches the body, and Nesmrtelnost lasts until Update
				// sees the vertical velocity reach zero or below, that is, at the top of the
				// launch.
				rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 30);

				if (PocetJumpClick > 0 && DravenexGame.instanciate.TouchControll)
					DravenexGame.instanciate.ClickJumpingBar.SetActive(true);
				else
					DravenexGame.instanciate.ClickJumpingBar.SetActive(false);

				// Handlers run only after the lives, velocity and bar have been set.
				FireStartEvent();
			}
		}
	}

	public event StartDel OnStart;

	protected virtual void FireStartEvent()
	{
		// Copying the delegate into a local first means a handler removed between the null check
		// and the call cannot make the call fail.
		StartDel handler = OnStart;
		if (null != handler) handler();
	}

	private void OnLevelWasLoaded(int level)
	{
		// Only the scene with build index 1 triggers the orientation change and re-measurement.
		if (level == 1)
			StartCoroutine("RotateScreen");
	}

	private IEnumerator RotateScreen()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		yield return new WaitForSeconds(2f);
		// ScreenToWorldPoint on (Screen.width, Screen.height) gives the top-right screen corner in
		// world space.
		WorldWidth = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height)).x;
		WorldHeight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height)).y;
	}

	private void Awake()
	{
		// With the -100 defaults, a first play shows markers at y = -100 and plays no record
		// sounds.
		MaxScoreY = PlayerPrefs.GetFloat("MaxScoreY", -100);
		RecentScoreY = PlayerPrefs.GetFloat("RecentScoreY", -100);
		HatGO = GameObject.Find("Head");
		eyes = GameObject.FindWithTag("eyes");
		// Awake needs objects named Head and Bubble and tagged eyes and PlayerSprite; if one is
		// absent, the chained GetComponent call throws.
		Bubble = GameObject.Find("Bubble").GetComponent<SpriteRenderer>();
		SpriteGO = GameObject.FindWithTag("PlayerSprite");
		jumpAnim = SpriteGO.GetComponent<JumpAnim>();
		Colider = gameObject.GetComponentInChildren<CircleCollider2D>();
		animm = GetComponentInChildren<Animation>();
		Hat = HatGO.GetComponent<SpriteRenderer>();
		WorldWidth = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height)).x;
		WorldHeight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height)).y;
	}

	private void Start()
	{
		moveSpeed = 14;
		// The body waits unlaunched, and MakeJump is ignored until Reset sets Startt to true.
		Startt = false;
		TimeHit = Time.realtimeSinceStartup;
		Jumpspeed = 2000;
		predosla = rigidbody2D.transform.position.y;
		maincamera = Camera.main;
		// Removing each handler before adding it keeps it subscribed only once to the static event
		// if Start runs again; removing one that is absent does nothing.
		DravenexGame.ResetGame -= Reset;
		DravenexGame.ResetGame += Reset;
		DravenexGame.ResetGame -= SwitchTrails;
		DravenexGame.ResetGame += SwitchTrails;
		// The markers are placed in Start, after Awake has loaded the stored heights they use.
		SpawnLastGO();
		SpawnRecord();
	}

	private void LateUpdate()
	{
		// The stored skin and hat indices (default 0) are applied once, on the first LateUpdate.
		if (!skinApplied)
		{
			SpriteGO.GetComponent<Skins>().ApplySkin(PlayerPrefs.GetInt("Skin", 0));
			SpriteGO.GetComponent<Skins>().ApplyHeadSkin(PlayerPrefs.GetInt("Hat", 0));
			skinApplied = true;
		}
		// WorldWidth / 100 * 100 equals WorldWidth, and adding the collider's half-width lets the
		// body leave the screen fully before it wraps; for example, with WorldWidth 2.8 and an
		// extent of 0.3 the bound is 3.1, so x = -3.2 moves to 3.0.
		if (transform.position.x < -(WorldWidth / 100 * 100 + Colider.bounds.extents.x))
		{
			SwitchTrails();
			transform.position = new Vector3(transform.position.x + 2*(WorldWidth / 100 * 100 + Colider.bounds.extents.x),
				transform.position.y, transform.position.z);
		}
		if (transform.position.x > WorldWidth / 100 * 100 + Colider.bounds.extents.x)
		{
			SwitchTrails();
			transform.position = new Vector3(transform.position.x - 2*(WorldWidth / 100 * 100 + Colider.bounds.extents.x),
				transform.position.y, transform.position.z);
		}

		// Each marker's sound plays at most once per run; Reset re-arms the flags.
		if (!zahraneRECENT)
		{
			if (transform.position.y > RecentScoreY && RecentScoreY != -100)
			{
				if (LastMarker != null)
					LastMarker.GetComponent<SpriteRenderer>().enabled = false;
				PlayAudio(0);
				zahraneRECENT = true;
			}
		}
		if (!zahraneMAX)
			if (transform.position.y > MaxScoreY && MaxScoreY != -100)
			{
				if (RecordMarker != null)
					RecordMarker.GetComponent<SpriteRenderer>().enabled = false;
				PlayAudio(1);
				zahraneMAX = true;
			}
	}

	private void Update()
	{
		// While Dead, input and physics handling stop and only clamping happens: x stays within
		// ±WorldWidth, and y may not drop below 5 under the camera. For example, with the camera
		// at 20, a body at 12 is held at 15.
		if (Dead)
		{
			transform.position = new Vector2(Mathf.Clamp(transform.position.x, -WorldWidth, WorldWidth),
				Mathf.Clamp(transform.position.y, maincamera.transform.position.y - 5,
					transform.position.y));
			return;
		}
		ClickJump();

		// StartCoroutine runs JumpBoost up to its first yield at once, and JumpBoost clears all
		// three JumpStart flags there. Only one boost therefore starts per flag set, and Medium
		// takes precedence over High and Low if more than one is set.
		if (JumpStartMedium)
			StartCoroutine(JumpBoost());

		if (JumpStartHigh)
			StartCoroutine(JumpBoost("Hard"));

		if (JumpStartLow)
			StartCoroutine(JumpBoost("Low"));

		// Temporary Nesmrtelnost ends at the apex, where the vertical velocity stops being
		// positive.
		if (Nesmrtelnost)
			if (rigidbody2D.velocity.y <= 0)
				Nesmrtelnost = false;
	}

	/// <summary>
	/// Mouse-button jumps are handled only outside touch mode; clickJumpButton holds the same jump
	/// without the input or mode checks.
	/// </summary>
	public void ClickJump()
	{
		if (!DravenexGame.instanciate.TouchControll)
			if (Input.GetKeyDown(KeyCode.Mouse0))
				if (PocetJumpClick > 0 && canClickJump)
				{
					Nesmrtelnost = true;
					Trail1.time = 1;
					Trail2.time = 1;
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 30);
					// Decrementing through the property also updates the bar, and the switch then
					// shows the remaining charges. For example, a press with 4 charges leaves 3
					// and lights all three icons, while 0 remaining or more than 3 remaining turns
					// them all off.
					PocetJumpClick--;
					switch (PocetJumpClick)
					{
						case 1:
							DravenexGame.instanciate.clickjump1.enabled = true;
							DravenexGame.instanciate.clickjump2.enabled = false;
							DravenexGame.instanciate.clickjump3.enabled = false;
							break;
						case 2:
							DravenexGame.instanciate.clickjump1.enabled = true;
							DravenexGame.instanciate.clickjump2.enabled = true;
							DravenexGame.instanciate.clickjump3.enabled = false;
							break;
						case 3:
							DravenexGame.instanciate.clickjump1.enabled = true;
							DravenexGame.instanciate.clickjump2.enabled = true;
							DravenexGame.instanciate.clickjump3.enabled = true;
							break;
						default:
							DravenexGame.instanciate.clickjump1.enabled = false;
							DravenexGame.instanciate.clickjump2.enabled = false;
							DravenexGame.instanciate.clickjump3.enabled = false;
							break;
					}
					StartCoroutine(abyHoChviluNeafektovalyCoiny());
				}
	}

	/// <summary>
	/// InClickJump stays true for one second after a tap jump. It is set only during a run: while the
	/// pause button is showing and the result panel is not.
	/// </summary>
	private IEnumerator abyHoChviluNeafektovalyCoiny()
	{
		if (DravenexGame.instanciate.PauseButton.activeInHierarchy && !DravenexGame.instanciate.ResultPanel.activeInHierarchy)
		{
			InClickJump = true;
			yield return new WaitForSeconds(1f);
			InClickJump = false;
		}
	}

	public void clickJumpButton()
	{
		if (PocetJumpClick > 0 && canClickJump)
		{
			Nesmrtelnost = true;
			Trail1.time = 1;
			Trail2.time = 1;
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 30);
			PocetJumpClick--;
			switch (PocetJumpClick)
			{
				case 1:
					DravenexGame.instanciate.clickjump1.enabled = true;
					DravenexGame.instanciate.clickjump2.enabled = false;
					DravenexGame.instanciate.clickjump3.enabled = false;
					break;
				case 2:
					DravenexGame.instanciate.clickjump1.enabled = true;
					DravenexGame.instanciate.clickjump2.enabled = true;
					DravenexGame.instanciate.clickjump3.enabled = false;
					break;
				case 3:
					DravenexGame.instanciate.clickjump1.enabled = true;
					DravenexGame.instanciate.clickjump2.enabled = true;
					DravenexGame.instanciate.clickjump3.enabled = true;
					break;
				default:
					DravenexGame.instanciate.clickjump1.enabled = false;
					DravenexGame.instanciate.clickjump2.enabled = false;
					DravenexGame.instanciate.clickjump3.enabled = false;
					break;
			}
			StartCoroutine(abyHoChviluNeafektovalyCoiny());
		}
	}

	/// <summary>
	/// If both trails are enabled or both disabled, the call still leaves exactly one trail
	/// enabled.
	/// </summary>
	private void SwitchTrails()
	{
		if (Trail1.enabled)
		{
			Trail1.enabled = false;
			Trail2.enabled = true;
		}
		else
		{
			Trail1.enabled = true;
			Trail2.enabled = false;
		}
	}

	/// <summary>
	/// Lowers green by 0.02 per frame until it is no longer above 1; the three-argument Color
	/// constructor sets alpha to 1 on each step.
	/// </summary>
	public IEnumerator VypnutSvietenie()
	{
		while (renderer.material.color.g > 1)
		{
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g - 0.02f,
				renderer.material.color.b);
			yield return null;
		}
	}

	private void FixedUpdate()
	{
		if (Dead)
			return;
		// In tilt mode the horizontal speed is the accelerometer's x reading times moveSpeed; for
		// example, 0.5 × 14 gives 7.
		if (!DravenexGame.instanciate.TouchControll)
			rigidbody2D.velocity = new Vector2(Input.acceleration.x*moveSpeed, rigidbody2D.velocity.y);

		if (DravenexGame.instanciate.TouchControll)
		{
			// Horizontal velocity is zeroed on each step, so the body stops unless a key or button
			// is held; if both directions are held, left wins because it is applied second.
			rigidbody2D.velocity = new Vector2(0*moveSpeed, rigidbody2D.velocity.y);

			if ((Input.GetKey(KeyCode.D)) || rigt.goright || rigt2.goright)
			{
				eyes.transform.localRotation = Quaternion.identity;
				// In touch mode speed is scaled by the physics step, and touch control sets moveSpeed
				// to 220: 220 × 0.02 gives 4.4 units per second.
				rigidbody2D.velocity = new Vector2(moveSpeed*Time.deltaTime, rigidbody2D.velocity.y);
			}
			if ((Input.GetKey(KeyCode.A)) || this.left.goleft || left2.goleft)
			{
				eyes.transform.localRotation = new Quaternion(0.0f, 180, 0.0f, 0.0f);
				rigidbody2D.velocity = new Vector2(-moveSpeed*Time.deltaTime, rigidbody2D.velocity.y);
			}
		}
		float height = rigidbody2D.transform.position.y; 

		// predosla holds the previous step's height, and an equal height counts as falling. While
		// falling, the edge collider is on and each trail's time drops by 0.07 per step, so a
		// trail time of 1 from a launch falls below zero after 15 steps (1 - 15 × 0.07 = -0.05).
		if (predosla >= height)
		{
			rigidbody2D.drag = downDrag; 
			predosla = height;
			gameObject.GetComponent<EdgeCollider2D>().enabled = true;
			if (Trail1.time > 0)
				Trail1.time -= 0.07f;
			if (Trail2.time > 0)
				Trail2.time -= 0.07f;
			if (Bubble.enabled)
				Bubble.enabled = false;
			apple.InApple = false;
		}

		if (predosla < height)
		{
			rigidbody2D.drag = UpDrag;
			predosla = height;
			gameObject.GetComponent<EdgeCollider2D>().enabled = false;
		}
		// Gravity is chosen by absolute height, not by direction: downGravity at or below y = 0,
		// UpGravity above it.
		if (height <= 0)
			rigidbody2D.gravityScale = downGravity;
		else
			rigidbody2D.gravityScale = UpGravity;
	}

	public void MakeDead() //koncime hru
	{
		// StartCoroutine runs LifeDown up to its first yield, which sets Nesmrtelnost. The final
		// block then sees it set, so a hit that takes the last life does not also end the run.
		if (PocetLifes == 1 && !Nesmrtelnost)
		{
			StartCoroutine(LifeDown());
			PocetLifes = 0;
			iTween.ShakePosition(DravenexGame.instanciate.life1.gameObject,
				iTween.Hash("amount", new Vector3(0.02f, 0.02f), "time", 1, "oncompletetarget", gameObject, "oncomplete",
					"life1vanish"));
		}
		else if (PocetLifes == 2 && !Nesmrtelnost)
		{
			StartCoroutine(LifeDown());
			PocetLifes = 1;
			iTween.ShakePosition(DravenexGame.instanciate.life2.gameObject,
				iTween.Hash("amount", new Vector3(0.02f, 0.02f), "time", 1, "oncompletetarget", gameObject, "oncomplete",
					"life2vanish"));
		}
		if (PocetLifes == 0 && !Nesmrtelnost)
		{
			// Guards against handling a death twice when several hits arrive.
			if (Dead)
				return;
			// RecentScoreY is always overwritten; MaxScoreY changes only when it is exceeded.
			RecentScoreY = transform.position.y;
			if (transform.position.y > MaxScoreY)
				MaxScoreY = transform.position.y;
			CameraDeady = maincamera.transform.position.y;
			Dead = true;
			GetComponent<Collider2D>().enabled = false;
			jumpAnim.PlayDeadSound();
			stopDeadAnim = false;
			StartCoroutine(DeadAnim());
			// Invoke calls the method by name, so the game-over screen appears one second later
			// while DeadAnim keeps running.
			Invoke("LoseScreenDelay", 1f);
			DravenexGame.instanciate.PauseButton.SetActive(false);
			DravenexGame.instanciate.life1.enabled = false;
			DravenexGame.instanciate.life2.enabled = false;
			// This also zeroes the tap-jump charges and disables CanUsePowerups, which makes a
			// running JumpBoost switch to its stopping branch.
			ResetBoostBooleans();
		}
	}

	private void LoseScreenDelay()
	{
		DravenexGame.instanciate.GameOver();
	}

	/// <summary>
	/// Nesmrtelnost is reasserted every frame for just over one real-time second, so clearing it at
	/// the apex in Update does not end it early; Time.timeScale does not affect the timing.
	/// </summary>
	private IEnumerator LifeDown()
	{
		float firsttime = Time.realtimeSinceStartup;
		while (true)
		{
			float time = Time.realtimeSinceStartup;
			Nesmrtelnost = true;
			if (firsttime + 1f < time)
				break;
			yield return null;
		}
	}

	private IEnumerator DeadAnim()
	{
		// Ends once the z angle reaches 179 or when Reset or ResetDoMainMenu sets stopDeadAnim; it
		// also shifts the body 0.01 to the right on each frame.
		while (transform.eulerAngles.z < 179 && !stopDeadAnim)
		{
			transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y,
				transform.rotation.z + 0.1f, transform.rotation.w);
			transform.position = new Vector3(transform.position.x + 0.01f, transform.position.y, transform.position.z);
			yield return null;
		}
	}

	private void SpawnLastGO()
	{
		LastMarker = new GameObject("LastGO");
		// Markers sit at the right screen edge at the stored height.
		LastMarker.transform.position = new Vector2(WorldWidth, RecentScoreY);
		var markerRenderer = LastMarker.AddComponent<SpriteRenderer>();
		markerRenderer.sprite = LastGO;
		markerRenderer.sortingLayerName = "player";
		markerRenderer.sortingOrder = 1;
	}

	private void SpawnRecord()
	{
		RecordMarker = new GameObject("Record");
		RecordMarker.transform.position = new Vector2(WorldWidth, MaxScoreY);
		var markerRenderer = RecordMarker.AddComponent<SpriteRenderer>();
		markerRenderer.sprite = Record;
		markerRenderer.sortingLayerName = "player";
		markerRenderer.sortingOrder = 1;
	}

	/// <summary>
	/// 0 selects the recent-height sound and 1 the record sound, as LateUpdate passes them; any
	/// other number plays no clip. The temporary object is destroyed after 4 seconds.
	/// </summary>
	public void PlayAudio(int number)
	{
		var recSound = new GameObject("Record Sound");
		recSound.transform.position = transform.position;
		recSound.AddComponent<AudioSource>();
		var source = recSound.GetComponent<AudioSource>();
		source.Stop();
		if (number == 1)
			source.clip = jumpAnim.RecordSounds[1];
		if (number == 0)
			source.clip = jumpAnim.RecordSounds[0];
		if (source.volume != jumpAnim.Rvolume)
			source.volume = jumpAnim.Rvolume;
		source.Play();
		Destroy(recSound, 4);
	}

	public void Reset()
	{
		// Ends DeadAnim, LifeDown, JumpBoost and the InClickJump timer from the previous run.
		StopAllCoroutines();
		// A jump boost or tap jump stopped midway would leave its flag set.
		canClickJump = true;
		InClickJump = false;
		transform.position = new Vector3(0, 0, -1);
		transform.localScale = new Vector3(0.5f, 0.5f, 1);
		transform.localEulerAngles = Vector3.zero;
		// Dead is cleared before Startt relaunches, and Startt reads Life1 and Life2 now, so
		// boosts must be applied before Reset for lives to count.
		Dead = false;
		Startt = true;
		stopDeadAnim = true;
		LevelSpawn.Score = 0;
		scoreshower.i.UpdateScore();
		Coins = 0;
		this.left.goleft = false;
		left2.goleft = false;
		rigt.goright = false;
		rigt2.goright = false;
		eyes.GetComponent<eyes>().rendererr.sprite = eyes.GetComponent<eyes>().Normal;
		// When the two stored heights are within 10 units, only the record marker is shown again
		// and re-armed. For example, 95 and 100 show only the record, while 40 and 100 show both
		// markers.
		if ((Mathf.Abs(RecentScoreY - MaxScoreY)) < 10)
		{
			RecordMarker.GetComponent<SpriteRenderer>().enabled = true;
			RecordMarker.transform.position = new Vector2(WorldWidth, MaxScoreY);
			zahraneMAX = false;
		}
		else
		{
			RecordMarker.GetComponent<SpriteRenderer>().enabled = true;
			LastMarker.GetComponent<SpriteRenderer>().enabled = true;
			LastMarker.transform.position = new Vector2(WorldWidth, RecentScoreY);
			RecordMarker.transform.position = new Vector2(WorldWidth, MaxScoreY);
			zahraneMAX = false;
			zahraneRECENT = false;
		}
	}

	/// <summary>
	/// Like Reset, but the body is left unlaunched and at rest, and the score and markers are not
	/// touched.
	/// </summary>
	public void ResetDoMainMenu()
	{
		StopAllCoroutines();
		canClickJump = true;
		InClickJump = false;
		this.left.goleft = false;
		left2.goleft = false;
		this.rigt.goright = false;
		rigt2.goright = false;
		Dead = false;
		stopDeadAnim = true;
		Coins = 0;
		Startt = false;
		rigidbody2D.velocity = Vector2.zero;
		transform.position = new Vector3(0, 0, -1);
		transform.localScale = new Vector3(0.5f, 0.5f, 1);
		transform.localEulerAngles = Vector3.zero;
		eyes.GetComponent<eyes>().rendererr.sprite = eyes.GetComponent<eyes>().Normal;
	}

	public void CheckAndApplyBoost()
	{
		#region BOOST_1

		// Each region maps one counter to at most one flag of its group; 0, negative or larger
		// values clear the whole group.
		switch (DravenexGame.instanciate.pocet_boost_1)
		{
			case 1:
				Life1 = true;
				Life2 = false;
				break;
			case 2:
				Life2 = true;
				Life1 = false;
				break;
			default:
				Life2 = Life1 = false;
				break;
		}

		#endregion
		#region BOOST_2

		switch (DravenexGame.instanciate.pocet_boost_2)
		{
			case 1:
				// bee.Divider is 6250 only for level 1 and 3333 for every other value.
				bee.Divider = 6250;
				Slow1 = true;
				Slow2 = Slow3 = Slow4 = false;
				break;
			case 2:
				bee.Divider = 3333;
				Slow2 = true;
				Slow1 = Slow3 = Slow4 = false;
				break;
			case 3:
				bee.Divider = 3333;
				Slow3 = true;
				Slow2 = Slow1 = Slow4 = false;
				break;
			case 4:
				bee.Divider = 3333;
				Slow4 = true;
				Slow3 = Slow2 = Slow1 = false;
				break;
			default:
				bee.Divider = 3333;
				Slow1 = Slow2 = Slow3 = Slow4 = false;
				break;
		}

		#endregion
		#region BOOST_3

		switch (DravenexGame.instanciate.pocet_boost_3)
		{
			case 1:
				AppleBoostLowest = true;
				AppleBoostHigh = AppleBoostHighest = AppleBoostLow = AppleBoostMedium = false;
				break;
			case 2:
				AppleBoostLow = true;
				AppleBoostHigh = AppleBoostHighest = AppleBoostLowest = AppleBoostMedium = false;
				break;
			case 3:
				AppleBoostMedium = true;
				AppleBoostHigh = AppleBoostHighest = AppleBoostLow = AppleBoostLowest = false;
				break;
			case 4:
				AppleBoostHigh = true;
				AppleBoostLowest = AppleBoostHighest = AppleBoostLow = AppleBoostMedium = false;
				break;
			case 5:
				AppleBoostHighest = true;
				AppleBoostHigh = AppleBoostLowest = AppleBoostLow = AppleBoostMedium = false;
				break;
			default:
				AppleBoostHigh = AppleBoostHighest = AppleBoostLow = AppleBoostLowest = AppleBoostMedium = false;
				break;
		}

		#endregion
		#region BOOST_4

		switch (DravenexGame.instanciate.pocet_boost_4)
		{
			case 1:
				ClickJump1 = true;
				// Setting the charges through the property also toggles the touch bar.
				PocetJumpClick = 1;
				ClickJump2 = ClickJump3 = ClickJump4 = false;
				break;
			case 2:
				ClickJump2 = true;
				PocetJumpClick = 2;
				ClickJump1 = ClickJump3 = ClickJump4 = false;
				break;
			case 3:
				ClickJump3 = true;
				PocetJumpClick = 3;
				ClickJump2 = ClickJump1 = ClickJump4 = false;
				break;
			case 4:
				ClickJump4 = true;
				PocetJumpClick = 4;
				ClickJump2 = ClickJump1 = ClickJump3 = false;
				break;
			default:
				ClickJump1 = ClickJump2 = ClickJump3 = ClickJump4 = false;
				PocetJumpClick = 0;
				break;
		}

		#endregion
		#region BOOST_5

		switch (DravenexGame.instanciate.pocet_boost_5)
		{
			case 1:
				JumpStartLow = true;
				JumpStartHigh = JumpStartMedium = false;
				break;
			case 2:
				JumpStartMedium = true;
				JumpStartHigh = JumpStartLow = false;
				break;
			case 3:
				JumpStartHigh = true;
				JumpStartLow = JumpStartMedium = false;
				break;
			default:
				JumpStartHigh = JumpStartMedium = JumpStartLow = false;
				break;
		}

		#endregion
		#region BOOST_6

		switch (DravenexGame.instanciate.pocet_boost_6)
		{
			// Levels 1 and 2 both swap the coin sprite for the multiplier sprite.
			case 1:
				Coins2x = true;
				CoinsDoleMultipleSprite.enabled = true;
				CoinsDoleOriginalSprite.enabled = false;
				Coins3x = false;
				break;
			case 2:
				Coins3x = true;
				Coins2x = false;
				CoinsDoleMultipleSprite.enabled = true;
				CoinsDoleOriginalSprite.enabled = false;
				break;
			default:
				Coins2x = Coins3x = false;
				CoinsDoleMultipleSprite.enabled = false;
				CoinsDoleOriginalSprite.enabled = true;
				break;
		}

		#endregion
	}

	/// <summary>
	/// Matches the default branches of CheckAndApplyBoost, except that it leaves the coin sprites
	/// as they are and turns off CanUsePowerups.
	/// </summary>
	public void ResetBoostBooleans()
	{
		Life2 = Life1 = false;
		bee.Divider = 3333;
		Slow1 = Slow2 = Slow3 = Slow4 = false;
		ClickJump1 = ClickJump2 = ClickJump3 = ClickJump4 = false;
		PocetJumpClick = 0;
		AppleBoostHigh = AppleBoostHighest = AppleBoostLow = AppleBoostLowest = AppleBoostMedium = false;
		JumpStartHigh = JumpStartMedium = JumpStartLow = false;
		Coins2x = Coins3x = false;
		DravenexGame.instanciate.CanUsePowerups = false;
	}

	private void OnDestroy()
	{
		// These heights are written to PlayerPrefs only here, when the object is destroyed.
		PlayerPrefs.SetFloat("MaxScoreY", MaxScoreY);
		PlayerPrefs.SetFloat("RecentScoreY", RecentScoreY);
	}

	public void MakeJump(float jumph = 13.0f)
	{
		// Ignored before a run is launched; the default of 13 is lower than the speed of 30 used
		// for launches and tap jumps.
		if (!Startt)
			return;
		rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumph);
	}

	public void OnTriggerEnter2D(Collider2D col)
	{
		if (Dead) return;
	}

	public void playonejump()
	{
		if (animm.animation.IsPlaying("RealJump"))
		{
			// Rewinding restarts the clip when it is already playing.
			animm.animation.Rewind("RealJump");
			animm.animation.Play("RealJump");
		}
		else
		{
			animm.animation.Play("RealJump");
		}
	}

	private IEnumerator JumpBoost(string diff = "Medium")
	{
		JumpStartHigh = false;
		JumpStartMedium = false;
		JumpStartLow = false;
		canClickJump = false;
		// The loop lasts JumpingTime × 10 frames, which depends on frame rate: Low gives 210,
		// Medium 290 and Hard 35 × 10 = 350 frames; any unknown diff keeps 29.
		int JumpingTime = 29;
		int Hmuch = 20;
		if (diff == "Medium")
			JumpingTime = 29;
		if (diff == "Hard")
			JumpingTime = 35;
		if (diff == "Low")
			JumpingTime = 21;
		for (int i = 0; i < JumpingTime*10; i++)
		{
			// CanUsePowerups is read on every frame: while it is on, the body rises at 20 with the
			// bubble shown; once it is off, the trails, Nesmrtelnost and velocity are zeroed for
			// the remaining frames.
			if (DravenexGame.instanciate.CanUsePowerups)
			{
				if (!Nesmrtelnost || !Bubble.enabled)
				{
					Nesmrtelnost = true;
					Bubble.enabled = true;
				}
				rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, Hmuch);
			}
			else
			{
				Trail1.time = Trail2.time = 0f;
				Nesmrtelnost = false;
				Bubble.enabled = false;
				rigidbody2D.velocity = Vector2.zero;
			}
			yield return null;
		}
		canClickJump = true;
	}

	/// <summary>
	/// iTween's oncomplete calls this method by name, so it must match the string passed in
	/// MakeDead.
	/// </summary>
	public void life1vanish()
	{
		DravenexGame.instanciate.life1.enabled = false;
	}

	public void life2vanish()
	{
		DravenexGame.instanciate.life2.enabled = false;
	}
}
