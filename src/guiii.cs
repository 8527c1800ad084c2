using UnityEngine;

public class guiii : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Shown score is LevelSpawn.Score times 14; a Score of 3 shows 42.
        guiText.text = (LevelSpawn.Score * 14).ToString();
	}
}
