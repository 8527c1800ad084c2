/*
 * Handles a collectible coin that bounces the player, adds coins and bursts into pooled stars on
 * contact. Becoming visible applies the current coin skin and, for objects named "coin_small",
 * starts a sprite cycle after a random delay. Becoming invisible stops that cycle and rearms it.
 * Pickup deactivates the coin, so its position is saved first for the star burst.
 */
using UnityEngine;
using System.Collections;

public class coin : MonoBehaviour {
	private test testscript;
	public int hodnota;
	public static Sprite[] SpritesforAnim;
	public GameObject stars;
	public static GameObject StarsContainer;
	public float JumpMultiplier = 6;
	
	private float x, y;
	private Animation PlayerCoinAnimation;
	[HideInInspector]
	public static GameObject CoinsContainer;
	public float pridatNAscale;
	public int numerofstars = 3;
	private float starscale;

	private GameObject go;

	public bool is_spoiled;

	private float ColliderRadius;

	void Awake(){
		ColliderRadius = gameObject.GetComponent<CircleCollider2D> ().radius;
		testscript = Camera2.testscript;
		rendererr = gameObject.GetComponent<SpriteRenderer> ();
		// Both static containers point to the same "StarsFromCoins" object, and every coin's Awake
		// assigns them again.
		CoinsContainer = GameObject.Find ("StarsFromCoins");
		StarsContainer = CoinsContainer;
		rendererr.sprite = Skins.CoinSprite;
	}

	void Start(){
		PlayerCoinAnimation = testscript.SpriteGO.GetComponent<Animation>();
		animscript= testscript.SpriteGO.GetComponent<JumpAnim> ();
	}

	
	IEnumerator PlayAnimation(float Delay){
		yield return new WaitForSeconds (Delay);
		// Only objects with this exact name play the sprite cycle, and only while still active
		// after the delay.
		if (gameObject.name == "coin_small") {
			if (gameObject.activeSelf == true) {
				StartCoroutine (Animacia ());
			}
		}
	}

	IEnumerator Animacia(){
		// Steps through the shared frames every 0.1 seconds; ApplySkinOnVisible puts the skin
		// sprite back the next time the coin comes into view.
		for (int i = 0; i < SpritesforAnim.Length; i++) {
			rendererr.sprite = SpritesforAnim [i];
			yield return new WaitForSeconds (0.1f);
		}
	}

	Color32 shadowcolor = new Color32(180,180,180,255);
	Color32 blackcolor = new Color32(80,80,80,255);
	private bool invokation = true;
	protected SpriteRenderer rendererr;
	private void OnBecameVisible(){
		// The flag lets one delayed animation start per visible period; OnBecameInvisible stops it
		// and sets the flag again.
		if (invokation) {
			StartCoroutine (PlayAnimation (UnityEngine.Random.Range (0f, 3.3f)));
			invokation = false;
		}
		ApplySkinOnVisible ();
	}
	
	protected virtual void ApplySkinOnVisible(){
		if (rendererr.sprite != Skins.CoinSprite) {
			rendererr.sprite = Skins.CoinSprite;
		}
		// Swaps the light grey shadow tint (180) for a dark one (80) when the black skin is
		// active.
		if (Skins.somblack == true && rendererr.color == shadowcolor) {
			rendererr.color = blackcolor;
		}
	}

	void OnBecameInvisible(){
		StopAllCoroutines ();
		invokation = true;
	}
	
	JumpAnim animscript;
	void OnTriggerEnter2D(Collider2D coll){
		x = gameObject.transform.position.x;
		y = gameObject.transform.position.y;
		if (coll.gameObject.tag == "Player_Jump") {
			if(test.Dead == true){
				return;
			}
			PlayAudio ();
			// Normally any unspoiled coin bounces the player. While InApple is set, a coin only
			// bounces once upward speed is below 13, and that bounce clears InApple.
			if (apple.InApple == false && is_spoiled == false && testscript.InClickJump == false) {
				testscript.MakeJump (JumpMultiplier);
			} else if (testscript.gameObject.rigidbody2D.velocity.y < 13f && is_spoiled == false && testscript.InClickJump == false) {
				apple.InApple = false;
				testscript.MakeJump (JumpMultiplier);
			}
			PlayerCoinAnimation.Rewind ();
			PlayerCoinAnimation.Play ();
			animscript.EyeChange ();
			// Each pickup adds pridatNAscale to the player's scale within 0.5 to 1, so 0.9 plus
			// 0.2 gives 1.
			testscript.gameObject.transform.localScale = new Vector3 (Mathf.Clamp (testscript.gameObject.transform.localScale.x + pridatNAscale, 0.5f, 1), Mathf.Clamp (testscript.gameObject.transform.localScale.y + pridatNAscale, 0.5f, 1), testscript.gameObject.transform.localScale.z);
			// The double bonus is checked first, so with both flags set a coin worth 5 adds 10.
			if (testscript.Coins2x) {
				testscript.Coins += hodnota * 2;
			}
			else if (testscript.Coins3x) {
				testscript.Coins += hodnota * 3;
			}
			else {
				testscript.Coins += hodnota;
			}

			scoreshower.i.UpdateCoins ();
			gameObject.SetActive (false);
			for (int i = 0; i < numerofstars; i++) {
				Transform t = PathologicalGames.PoolManager.Pools ["Stars"].Spawn (stars);
				// Stars land at random within a square of side twice the collider radius, centred
				// on the saved position.
				t.position = new Vector2 (UnityEngine.Random.Range (x - ColliderRadius, x + ColliderRadius), UnityEngine.Random.Range (y - ColliderRadius, y + ColliderRadius));
			}
		}
	}
	public void PlayAudio(){
		GameObject soundGame = new GameObject ("Sound");
		soundGame.transform.position = transform.position;
		soundGame.AddComponent<AudioSource>();
		AudioSource audioSource = soundGame.GetComponent<AudioSource>();
		audioSource.Stop();
		// Picks one of the CoinSounds clips at random, each with equal chance.
		audioSource.clip = animscript.CoinSounds [UnityEngine.Random.Range (0, animscript.CoinSounds.Length)];
		if (audioSource.volume != animscript.Cvolume) {
			audioSource.volume = animscript.Cvolume;
		}
		audioSource.Play();
		
		Destroy (soundGame, 4f);
	}


	private void OnDrawGizmosSelected(){
		Gizmos.color = Color.yellow;
		// Draws a 4-unit line upward in the editor.
		Gizmos.DrawLine (transform.position, new Vector3(transform.position.x, transform.position.y + 4, transform.position.z));
	}
}
