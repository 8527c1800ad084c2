/*
 * Tints a platform from white toward yellow as Score*14 rises to YellowHeigh, then toward blue up
 * to BlueHeigh, and clears the tint when the game or levels reset. A landing by the player's
 * "Player" collider bounces the player with force 13 unless the platform is a coin platform.
 * Broken platforms also play their break animation.
 */
using UnityEngine;
using PathologicalGames;

public class platform : MonoBehaviour {


	public float howmuchjumpline;

	private SpriteRenderer myRenderer;
	public test testscript;
	public bool som_coin;

	public float YellowHeigh;
	public Color YelowColor;
	public float BlueHeigh;
	public Color BlueColor;

	private bool YellowColorReached;

	protected virtual void Awake(){
		testscript = Camera2.testscript;
		myRenderer = gameObject.GetComponentInChildren<SpriteRenderer> ();
		// Awake sets these after inspector values are loaded, so it overrides them: yellow is
		// reached at 5000, blue at 10000.
		YellowHeigh = 5000f;
		YelowColor = new Color32 (243, 255, 169, 255);
		BlueHeigh = 10000f;
		BlueColor = new Color32 (197, 169, 255, 255);
		DravenexGame.ResetGame += Reset2;
		DravenexGame.ResetLevels += Reset2;
	}

	private void Reset2(){
		if (myRenderer != null) {
			myRenderer.color = Color.white;
		}
		YellowColorReached = false;
	}
	
	protected virtual void Update () {
		if (YellowColorReached == false && myRenderer!=null) {
			// Score*14 of 2500 gives a blend of 0.5, halfway to yellow.
			float yellowBlend = LevelSpawn.Score * 14 / YellowHeigh;
			myRenderer.color = Color.Lerp (Color.white, YelowColor, yellowBlend);
			if (yellowBlend >= 1f) {
				YellowColorReached = true;
			}
		} else if (myRenderer != null && (LevelSpawn.Score * 14) > YellowHeigh + YellowHeigh/30f) {
			// From yellow at YellowHeigh to blue at BlueHeigh.
			float blueBlend = (LevelSpawn.Score * 14 - YellowHeigh) / (BlueHeigh - YellowHeigh);
			myRenderer.color = Color.Lerp (YelowColor, BlueColor, blueBlend);
		}
	}

	public void OnTriggerEnter2D(Collider2D col)
	{
		if (test.Dead)
			return;
		
		// The jump collider is handled by bees and coins; only the body collider lands on
		// platforms.
		if(col.gameObject.tag == "Player_Jump")
		{
			return;
		}
		
		if(col.gameObject.tag == "Player")
		{
			if(som_coin == true)
				return;

			// Coin platforms never bounce; other platforms restart the jump animation from a reset
			// sprite pose. It runs on the sprite by name, so a landing stops the one still playing.
			testscript.MakeJump(13f);
			testscript.jumpAnim.StopCoroutine("playjumpp");
			testscript.SpriteGO.transform.localPosition = new Vector3(0,0,0);
			testscript.SpriteGO.transform.localScale = new Vector3(1,1,1);
			testscript.jumpAnim.StartCoroutine("playjumpp");
			// Platforms tagged "Platform_rozbita" also play the animation clip of the same name.
			if(gameObject.tag == "Platform_rozbita")
			{
				animation.Play ("Platform_rozbita");
			}
		}
	}
	
	/// <summary>
	/// Besides hiding the platform, it restores opaque white and recentres every child for reuse.
	/// </summary>
	void Dissapear(){
		gameObject.SetActive (false);
		myRenderer.color = new Color (1, 1, 1, 1f);
		foreach (Transform child in gameObject.transform) {
			child.gameObject.transform.localPosition = new Vector3(0, 0, 0);
		}
	}

	protected virtual void OnDrawGizmosSelected(){
		Gizmos.color = Color.green;
		Gizmos.DrawLine (transform.position, new Vector3(transform.position.x, transform.position.y + howmuchjumpline, transform.position.z));
	}
}
