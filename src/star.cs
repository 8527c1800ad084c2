/*
 * Star particles from the "Stars" pool start at a random scale of 0.3 to 1 and shrink by
 * shrinktime of their scale each frame. They despawn below 0.03, so from scale 1 at 0.07 this
 * takes about 49 frames.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class star : MonoBehaviour {
	public float destroytime = 2f;
	public float shrinktime = 0.07f;
	private SpawnPool starsPool;

	void Start(){
		starsPool = PoolManager.Pools ["Stars"];
	}

	void OnSpawned(){
		StartCoroutine (Shrink ());
	}

	IEnumerator Shrink(){
		float scale = Random.Range (0.3f, 1);
		transform.localScale = new Vector2 (scale, scale);
		while (transform.localScale.x > 0.03f) {
			transform.localScale = Vector3.Lerp (transform.localScale, Vector3.zero, shrinktime);
			yield return null;
		}
		starsPool.Despawn (transform);
	}

}
