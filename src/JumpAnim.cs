using UnityEngine;
using System.Collections;

/// <summary>
/// Sounds and squash of the player's sprite object. Sits beside Skins, which sets the happy and
/// normal eye sprites; the clip arrays are read by coin, apple, bee and test.
/// </summary>
public class JumpAnim : MonoBehaviour {

	public AudioClip[] RecordSounds;
	public AudioClip[] KillSounds;
	public AudioClip[] CoinSounds;
	public AudioClip[] AppleSounds;
	public AudioClip JumpSound;
	public AudioClip DeadSound;
	public float Jvolume = 1, Avolume = 1, Cvolume = 1, Dvolume = 1, Kvolume = 1, Rvolume = 1;
	public Sprite spriteforchange;
	public Sprite initial;

	/// <summary>
	/// Started by platform after it resets the sprite's scale and position: squashes, stretches,
	/// then restores the scale.
	/// </summary>
	public IEnumerator playjumpp(){
		PlaySound (JumpSound, Jvolume);
		transform.localScale = new Vector3 (1.2f, 0.8f, 1);
		yield return new WaitForSeconds (0.05f);
		transform.localScale = new Vector3 (0.9f, 1.1f, 1);
		yield return new WaitForSeconds (0.05f);
		transform.localScale = new Vector3 (1, 1, 1);
	}

	public void PlayDeadSound(){
		PlaySound (DeadSound, Dvolume);
	}

	public void EyeChange(){
		StopCoroutine ("HappyEyes");
		StartCoroutine ("HappyEyes");
	}

	IEnumerator HappyEyes(){
		SpriteRenderer eyesRenderer = gameObject.GetComponentInChildren<eyes> ().rendererr;
		eyesRenderer.sprite = spriteforchange;
		yield return new WaitForSeconds (0.5f);
		if (!test.Dead) {
			eyesRenderer.sprite = initial;
		}
	}

	void PlaySound(AudioClip clip, float volume){
		GameObject soundGame = new GameObject ("Sound");
		soundGame.transform.position = transform.position;
		AudioSource audioSource = soundGame.AddComponent<AudioSource>();
		audioSource.clip = clip;
		audioSource.volume = volume;
		audioSource.Play();
		Destroy (soundGame, 4f);
	}
}
