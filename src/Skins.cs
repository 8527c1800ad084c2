/*
 * Swaps the player's look between skins: ApplySkin picks one set of body, eye, trail and coin
 * assets by skin ID and pushes it into the body SpriteRenderer, the JumpAnim and eyes components,
 * both trail renderers and the coin animation frames. ApplyHeadSkin separately picks a headwear
 * sprite and its vertical offset, and shows the glasses according to a stored player preference.
 * Start caches the components ApplySkin writes to, so ApplySkin must only run after Start.
 * ApplyHeadSkin uses only inspector-assigned fields and does not depend on Start.
 */
using UnityEngine;

public class Skins : MonoBehaviour {

	Sprite EyeDeadSprite;
	Sprite EyeBlinkSprite;
	Sprite EyeHappySprite;
	public SpriteRenderer HeadSR;

	/// <summary>
	/// Parallel arrays read at index skinID - 1 for skin IDs 1 to 6, so each one needs at least six
	/// entries.
	/// </summary>
	public Sprite[] Skinss;
	public Sprite[] Eyes;
	public Sprite[] EyesDead;
	public Sprite[] EyesBlinkSprite;
	public Sprite[] EyesHappySprite;
	public Sprite[] Heads;
	public Material[] TrailMaterials;
	public Sprite DefaultSkin, DefaultEyes, DefaultDeadEyes, DefaultHead, DefaultBlinkEyes, DefaultHappySprite;
	public Material DefaultTrailMaterial;
	eyes eyescript;
	public SpriteRenderer GlassesSR;


	/// <summary>
	/// Static, so every instance shares them and the most recent ApplySkin call decides which coin
	/// sprites are in use.
	/// </summary>
	public static Sprite CoinSprite,CoinSprite_1, CoinSprite_2, CoinSprite_3,CoinSprite_Big;
	public Sprite[] Coins,Coins_1,Coins_2,Coins_3,Coins_Big;
	public Sprite DefaultCoin, DefaultCoin_1, DefaultCoin_2, DefaultCoin_3, DefaultCoinBig;

	SpriteRenderer SkinSR;
	JumpAnim jumpanim;
	Sprite SkinSprite;
	public Sprite EyeSprite;
	Material TrailMaterial;
	public TrailRenderer trailrenderer1;
	public TrailRenderer trailrenderer2;

	/// <summary>
	/// Static flag that ApplySkin sets true only for skin ID 6 and false for every other ID.
	/// </summary>
	public static bool somblack;
	// Use this for initialization
	void Start () {
		// ApplySkin dereferences these cached components, so it throws a NullReferenceException if
		// it is called before Start has run.
		jumpanim = gameObject.GetComponent<JumpAnim> ();
		SkinSR = gameObject.GetComponent<SpriteRenderer> ();
		// Takes the first eyes component found on this object or its children.
		eyescript = gameObject.GetComponentInChildren<eyes> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// IDs 1 to 6 select array index ID - 1; for example, skinID 3 reads index 2 of every array.
	/// Any other value, including 0 or a negative number, takes the Default* assets.
	/// </summary>
	public void ApplySkin(int skinID)
	{
		switch (skinID) {
		case 1:
			SkinSprite = Skinss [0];
			EyeSprite = Eyes [0];
			EyeDeadSprite = EyesDead [0];
			EyeBlinkSprite = EyesBlinkSprite [0];
			EyeHappySprite = EyesHappySprite [0];
			TrailMaterial = TrailMaterials [0];

			CoinSprite = Coins [0];
			CoinSprite_Big = Coins_Big [0];
			CoinSprite_1 = Coins_1 [0];
			CoinSprite_2 = Coins_2 [0];
			CoinSprite_3 = Coins_3 [0];
			somblack = false;
			break;
		case 2:
			SkinSprite = Skinss [1];
			EyeSprite = Eyes [1];
			EyeDeadSprite = EyesDead [1];
			EyeBlinkSprite = EyesBlinkSprite [1];
			EyeHappySprite = EyesHappySprite [1];
			TrailMaterial = TrailMaterials [1];

			CoinSprite = Coins [1];
			CoinSprite_Big = Coins_Big [1];
			CoinSprite_1 = Coins_1 [1];
			CoinSprite_2 = Coins_2 [1];
			CoinSprite_3 = Coins_3 [1];
			somblack = false;
			break;
		case 3:
			SkinSprite = Skinss [2];
			EyeSprite = Eyes [2];
			EyeDeadSprite = EyesDead [2];
			EyeBlinkSprite = EyesBlinkSprite [2];
			EyeHappySprite = EyesHappySprite [2];
			TrailMaterial = TrailMaterials [2];

			CoinSprite = Coins [2];
			CoinSprite_Big = Coins_Big [2];
			CoinSprite_1 = Coins_1 [2];
			CoinSprite_2 = Coins_2 [2];
			CoinSprite_3 = Coins_3 [2];
			somblack = false;
			break;
		case 4:
			SkinSprite = Skinss [3];
			EyeSprite = Eyes [3];
			EyeDeadSprite = EyesDead [3];
			EyeBlinkSprite = EyesBlinkSprite [3];
			EyeHappySprite = EyesHappySprite [3];
			TrailMaterial = TrailMaterials [3];

			CoinSprite = Coins [3];
			CoinSprite_Big = Coins_Big [3];
			CoinSprite_1 = Coins_1 [3];
			CoinSprite_2 = Coins_2 [3];
			CoinSprite_3 = Coins_3 [3];
			somblack = false;
			break;
		case 5:
			SkinSprite = Skinss [4];
			EyeSprite = Eyes [4];
			EyeDeadSprite = EyesDead [4];
			EyeBlinkSprite = EyesBlinkSprite [4];
			EyeHappySprite = EyesHappySprite [4];
			TrailMaterial = TrailMaterials [4];

			CoinSprite = Coins [4];
			CoinSprite_Big = Coins_Big [4];
			CoinSprite_1 = Coins_1 [4];
			CoinSprite_2 = Coins_2 [4];
			CoinSprite_3 = Coins_3 [4];
			somblack = false;
			break;
		case 6:
			SkinSprite = Skinss [5];
			EyeSprite = Eyes [5];
			EyeDeadSprite = EyesDead [5];
			EyeBlinkSprite = EyesBlinkSprite [5];
			EyeHappySprite = EyesHappySprite [5];
			TrailMaterial = TrailMaterials [5];

			CoinSprite = Coins [5];
			CoinSprite_Big = Coins_Big [5];
			CoinSprite_1 = Coins_1 [5];
			CoinSprite_2 = Coins_2 [5];
			CoinSprite_3 = Coins_3 [5];
			somblack = true;
			break;

        default:
			SkinSprite = DefaultSkin;
			EyeSprite = DefaultEyes;
			EyeDeadSprite = DefaultDeadEyes;
			EyeBlinkSprite = DefaultBlinkEyes;
			EyeHappySprite = DefaultHappySprite;
			TrailMaterial = DefaultTrailMaterial;

			CoinSprite = DefaultCoin;
			CoinSprite_Big = DefaultCoinBig;
			CoinSprite_1 = DefaultCoin_1;
			CoinSprite_2 = DefaultCoin_2;
			CoinSprite_3 = DefaultCoin_3;
			somblack = false;
			break;
		}
		// JumpAnim gets the happy and normal eye sprites, and eyes gets the normal, dead and blink
		// sprites. The eye renderer is also set directly so the new eyes show at once.
		jumpanim.spriteforchange = EyeHappySprite;
		jumpanim.initial = EyeSprite;
		SkinSR.sprite = SkinSprite;
		eyescript.rendererr.sprite = EyeSprite;
		eyescript.Normal = EyeSprite;
		eyescript.dead = EyeDeadSprite;
		eyescript.idleblink = EyeBlinkSprite;

		// Both trails get the same Material reference chosen above.
		trailrenderer1.material = TrailMaterial;
		trailrenderer2.material = TrailMaterial;

		// Builds a new four-frame array on every call, with the three numbered coin sprites first
		// and the base coin sprite last. The array is assigned to a static field on coin, so every
		// coin sees the new frames.
		coin.SpritesforAnim = new Sprite[]{CoinSprite_1,CoinSprite_2,CoinSprite_3,CoinSprite};


	}
    /// <summary>
    /// Head ID used by the RandomHeadSkin context-menu command, which lets ApplyHeadSkin be tried
    /// from the inspector.
    /// </summary>
    public int DebugHeadID;
    [ContextMenu("RandomHeadSkin")]
    public void RandomHeadSkin()
    {
        ApplyHeadSkin(DebugHeadID);
    }


	public void ApplyHeadSkin(int SkinID)
	{

		// GetInt returns 0 for a missing key, so the glasses stay hidden until the "glasses"
		// preference is stored as 1.
		GlassesSR.enabled = PlayerPrefs.GetInt ("glasses") == 1 ? true : false;
		var t = HeadSR.gameObject.transform;
		// The scale is reset on every call so the widened scale from ID 19 does not carry over to
		// the next head.
		t.localScale = new Vector3(1,1,1);
		// Head IDs do not map to Heads indices in order; for example, ID 5 uses Heads[0] at local
		// y 0.75. The two-argument Vector3 keeps x, sets y and zeroes z. ID 19 reads Heads[19], so
		// Heads needs at least 20 entries.
		switch (SkinID) {
            case 5:
				HeadSR.sprite = Heads [0];
				t.localPosition = new Vector3 (t.localPosition.x, 0.75f);
				break;
            case 3:
                HeadSR.sprite = Heads[1];
                t.localPosition = new Vector3(t.localPosition.x, 0.66f);
                break;
            case 2:
                HeadSR.sprite = Heads[2];
                t.localPosition = new Vector3(t.localPosition.x, 0.90f);
                break;
            case 4:
                HeadSR.sprite = Heads[3];
                t.localPosition = new Vector3(t.localPosition.x, 0.68f);
                break;
            case 13:
                HeadSR.sprite = Heads[4];
                t.localPosition = new Vector3(t.localPosition.x, 0.56f);
                break;
            case 1:
                HeadSR.sprite = Heads[5];
                t.localPosition = new Vector3(t.localPosition.x, 0.81f);
                break;
            case 6:
                HeadSR.sprite = Heads[7];
                t.localPosition = new Vector3(t.localPosition.x, 0.78f);
                break;                
            case 16:
                HeadSR.sprite = Heads[9];
                t.localPosition = new Vector3(t.localPosition.x, 0.89f);
                break;
            case 10:
                HeadSR.sprite = Heads[10];
                t.localPosition = new Vector3(t.localPosition.x, 0.43f);
                break;
            case 9:
                HeadSR.sprite = Heads[11];
                t.localPosition = new Vector3(t.localPosition.x, 0.43f);
                break;
            case 11:
                HeadSR.sprite = Heads[12];
                t.localPosition = new Vector3(t.localPosition.x, 0.43f);
                break;
            case 8:
                HeadSR.sprite = Heads[13];
                t.localPosition = new Vector3(t.localPosition.x, 0.43f);
                break;

                
            case 7:
                HeadSR.sprite = Heads[14];
                t.localPosition = new Vector3(t.localPosition.x, 0.43f);
                break;
            case 12:
                HeadSR.sprite = Heads[15];
                t.localPosition = new Vector3(t.localPosition.x, 0.43f);
                break;

            case 15:
                HeadSR.sprite = Heads[16];
                t.localPosition = new Vector3(t.localPosition.x, 0.79f);
                break;
            case 17:
                HeadSR.sprite = Heads[17];
                t.localPosition = new Vector3(t.localPosition.x, 0.57f);
                break;

            case 19:
                HeadSR.sprite = Heads[19];
                t.localPosition = new Vector3(t.localPosition.x, 0.8f);
                // Only this headwear is stretched, 9% wider on x; the others keep the plain scale.
                t.localScale = new Vector3(1.09f,1,1);
                break;






            // Used for IDs 14 and 18 and for any ID not listed above. It clears the sprite so no
            // headwear shows, and places the head object at y 0.79.
            default:
				HeadSR.sprite = null;
				t.localPosition = new Vector3 (t.localPosition.x, 0.79f);
				break;
		}
	}
}
