/*
 * Moves a bee back and forth along its parent's local x axis, shows a fading warning marker while
 * the player is just below the bee's parent, and resolves collisions with the player's jump
 * collider. Update runs the warning check every frame and movement only near the camera. A hit
 * either kills the player and freezes the bee, or plays a falling animation that hides the bee. A
 * hidden bee reappears through Appear, called when its grandparent moves vertically or when the
 * game's reset events fire.
 */
using UnityEngine;
using System.Collections;
public class bee : MonoBehaviour {

	public bool CanMove = true;

	public float Speed = 1.0f;

	private float SpeedA = 1.0f;
	private float lastPingPong = -0.35f;
	private Animator Animatorr;

	public float LeftOffset;
	public float RightOffset;

	/// <summary>
	/// Static, so one value scales the speed ramp for every bee.
	/// </summary>
	public static float Divider = 1.0f;
	private test testscript;

	private GameObject Mark;
	public bool MarkCreated;
	public Sprite MarkSprite;
	private SpriteRenderer MarkSpriteRenderer;
	public float kedyshowWarning;

	public float DissapearSpead;

	public float CameraWarningPos;
	
	private Sprite StartingSprite;
	private JumpAnim animscript;
	private Collider2D[] Coliders;

	void Awake(){
		// Camera2.testscript is read in Awake, so it must already be set before any bee wakes.
		testscript = Camera2.testscript;
		Coliders = gameObject.GetComponents<Collider2D> ();
		myRenderer = gameObject.GetComponent<SpriteRenderer>();
		cameraTransform = Camera.main.transform;
	}
	
	void Start () {
		rootY = transform.parent.transform.parent.transform.position.y;
		maincamera = Camera.main;
		Animatorr = gameObject.GetComponent<Animator>();
		animscript= testscript.SpriteGO.GetComponent<JumpAnim> ();
		StartingSprite = gameObject.GetComponent<SpriteRenderer> ().sprite;
		// Removing before adding leaves Appear subscribed once per event for this instance.
		DravenexGame.ResetGame -= new DravenexGame.ResetingDel (Appear);
		DravenexGame.ResetLevels -= new DravenexGame.ResetLevelDel (Appear);
		DravenexGame.ResetGame += new DravenexGame.ResetingDel (Appear);
		DravenexGame.ResetLevels += new DravenexGame.ResetLevelDel (Appear);
	}
	/// <summary>
	/// Grandparent's y when the bee last settled; a change of more than 0.1 marks a recycled bee in
	/// Update.
	/// </summary>
	private float rootY;
	void Update(){
		DisplayWarning ();
		if (Vector3.Distance (cameraTransform.position, transform.position) < 20f) {
			Moving();
		}
		if (BeeDead) {
			// Only after DeadAnim has finished does a vertical move of the grandparent bring the
			// bee back and record the new height.
			if(System.Math.Abs(transform.parent.transform.parent.transform.position.y - rootY )> 0.1f){
				Appear();
				rootY = transform.parent.transform.parent.transform.position.y;
			}
		}
	}
	private void Moving(){
		 // Speed grows with score and stays between 1 and 4: if Score*14/Divider is 1.4, Speed is
		 // 2.4.
		 Speed = Mathf.Clamp (LevelSpawn.Score*14 / Divider +1f, 1f, 4f);
		// Mathf.PingPong gives 0 to 3.6, so the local x swings between -0.35 and -3.95.
		float PingPong = (Mathf.PingPong (Time.time*SpeedA,3.6f))*-1-0.35f;
		Vector2 bee_pos = transform.position;
		Vector2 Player_pos = testscript.transform.position;
		// A new SpeedA changes Time.time*SpeedA and so jumps the bee's position; it is only taken
		// up while the player is more than 15 units away.
		if (Vector2.Distance (Player_pos, bee_pos) > 15f) {
			SpeedA = Speed;
		}
		Vector3 tempPos = transform.localPosition;
		tempPos.x = PingPong;
		if (CanMove == true) {
			transform.localPosition = tempPos;
		}
		// The sprite is mirrored while x is rising, so the bee faces its direction of travel.
		if (PingPong > lastPingPong) {
			transform.localScale = new Vector3 (-1.2f, 1.2f, 1);
		} else {
			transform.localScale = new Vector3 (1.2f, 1.2f, 1);
		}
		lastPingPong = PingPong;
	}
	
	private void DisplayWarning(){
		if (!test.Dead) {
			// The marker appears only when the parent's x lies between -1 and 5 and the player is
			// below the parent, above parent y plus kedyshowWarning.
			if (transform.parent.gameObject.transform.position.x > -1f) {
				if (transform.parent.gameObject.transform.position.x < 5f) {
					if (testscript.transform.position.y > transform.parent.gameObject.transform.position.y + kedyshowWarning) {
						if (testscript.transform.position.y < transform.parent.gameObject.transform.position.y) {
							if (MarkCreated == false) {
								Mark = new GameObject ("Warning");
								MarkSpriteRenderer = Mark.AddComponent<SpriteRenderer> ();
								MarkSpriteRenderer.sprite = MarkSprite;
								MarkSpriteRenderer.sortingLayerName = "fg";
								MarkCreated = true;
							}
							// Clamping y between the bee's own y and camera y plus
							// CameraWarningPos gives the smaller of the two, so the marker never
							// sits more than CameraWarningPos above the camera.
							Mark.transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -test.WorldWidth, test.WorldWidth), Mathf.Clamp (transform.position.y, transform.position.y, maincamera.transform.position.y + CameraWarningPos), 0);
						}
					}
				}
			}
			if (MarkCreated == true) {
				// The marker is removed once the player falls under the warning band or the camera
				// rises 5 units past the parent.
				if (testscript.transform.position.y < transform.parent.gameObject.transform.position.y + kedyshowWarning) {
					Destroy (Mark);
					MarkCreated = false;
				}
				if (maincamera.transform.position.y > transform.parent.gameObject.transform.position.y + 5f) {
					Destroy (Mark);
					MarkCreated = false;
				}
				// On screen the marker fades out by DissapearSpead per frame; off screen it fades
				// back in while the parent is above the player.
				if (onScreen == true) {
					MarkSpriteRenderer.color = new Color (MarkSpriteRenderer.color.r, MarkSpriteRenderer.color.g, MarkSpriteRenderer.color.b, Mathf.Clamp (MarkSpriteRenderer.color.a - DissapearSpead, 0, 1));
				}
				if (onScreen == false) {
					if (transform.parent.gameObject.transform.position.y > testscript.transform.position.y) {
						MarkSpriteRenderer.color = new Color (MarkSpriteRenderer.color.r, MarkSpriteRenderer.color.g, MarkSpriteRenderer.color.b, Mathf.Clamp (MarkSpriteRenderer.color.a + DissapearSpead, 0, 1));
					}
				}
				// onScreen is set after the alpha step, so a change takes effect on the next
				// frame.
				if (transform.parent.gameObject.transform.position.y <= maincamera.transform.position.y + test.WorldHeight) {
					onScreen = true;
				}
				if (transform.parent.gameObject.transform.position.y > maincamera.transform.position.y + test.WorldHeight) {
					onScreen = false;
				}
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "Player_Jump") {
			// Without invincibility or spare lives the player dies and the bee stops with its
			// trigger animation and sound 0. Otherwise the bee plays sound 1, switches off its
			// colliders and falls away, and the player still loses a life unless invincible.
			if (testscript.Nesmrtelnost == false && testscript.PocetLifes == 0 && test.Dead == false) {
				testscript.MakeDead ();
				CanMove = false;
				Animatorr.SetTrigger ("Trigger");
				PlayAudio (0);
			} else if (testscript.Nesmrtelnost == true) {
				PlayAudio (1);
				foreach (Collider2D col in Coliders) {
					col.enabled = false;
				}
				StartCoroutine (DeadAnim ());
			} else{
				PlayAudio (1);
				testscript.MakeDead ();
				foreach (Collider2D col in Coliders) {
					col.enabled = false;
				}
				StartCoroutine (DeadAnim ());
			}
		}
	}

	/// <summary>
	/// For 100 frames it tilts the bee and moves it 0.1 sideways and 0.1 down per frame, 10 units
	/// down in all. It then hides the sprite, puts back the saved pose and sets BeeDead so that
	/// Update waits for the grandparent to move.
	/// </summary>
	private IEnumerator DeadAnim(){
		BeeDead = false;
		Vector3 pos = transform.localPosition;
		Quaternion rot = transform.rotation;
		int first = UnityEngine.Random.Range (1, -1);
		for (int i = 0; i < 100; i++) {
			transform.rotation = new Quaternion(transform.rotation.x,transform.rotation.y,transform.rotation.z + 0.1f, transform.rotation.w);
			transform.localPosition = new Vector3(transform.localPosition.x + 0.1f*first, transform.localPosition.y - 0.1f, transform.localPosition.z);
			yield return null;
		}
		myRenderer.enabled = false;
		transform.localPosition = pos;
		transform.rotation = rot;
		rootY = transform.parent.transform.parent.transform.position.y;
		BeeDead = true;
	}
	public void PlayAudio(int number){
		// Each call makes a throwaway GameObject with its own AudioSource, destroyed after 4
		// seconds.
		GameObject soundGame = new GameObject ("Sound Bee");
		soundGame.transform.position = transform.position;
		soundGame.AddComponent<AudioSource>();
		AudioSource audioSource = soundGame.GetComponent<AudioSource>();
		audioSource.Stop();
		// Only 0 and 1 choose a KillSounds clip.
		if (number == 1) {
			audioSource.clip = animscript.KillSounds [1];
		}
		if (number == 0) {
			audioSource.clip = animscript.KillSounds [0];
		}
		if (audioSource.volume != animscript.Kvolume) {
			audioSource.volume = animscript.Kvolume;
		}
		audioSource.Play();
		
		Destroy (soundGame, 4f);
	}
	private SpriteRenderer myRenderer;
	private Camera maincamera;
	private bool onScreen;
	private Transform cameraTransform;
	private bool BeeDead;
	/// <summary>
	/// Restores the first sprite and movement before deactivating, so a reused bee starts out in
	/// its normal state.
	/// </summary>
	public void Dissapearr(){
		gameObject.GetComponent<SpriteRenderer> ().sprite = StartingSprite;
		CanMove = true;
		gameObject.SetActive (false);
	}

	private void Appear(){
		BeeDead = false;
		renderer.enabled = true;
		collider2D.enabled = true;
		// Puts the bee back at its fixed start point in the parent's space.
		transform.localPosition = new Vector3 (-2.1f,0.69f,0);
	}
}
