/*
 * Keeps this object on LevelSpawn.LastPoint each frame; Awake seeds that point at x 0 and this
 * object's y, and both reset events put object and point back at (0, 7).
 */
using UnityEngine;

public class quick : MonoBehaviour {

	void Awake () {
	        LevelSpawn.LastPoint = new Vector2 (0f,transform.position.y);
	}

    void Start()
    {
        
            DravenexGame.ResetGame -= Reset;
            DravenexGame.ResetGame += Reset;

            DravenexGame.ResetLevels -= Reset;
            DravenexGame.ResetLevels += Reset;
        
    }

    // Update is called once per frame
    void Update()
    {

        transform.position = LevelSpawn.LastPoint;

    }

    public void Reset() {
        transform.position = new Vector2(0f, 7f);
        LevelSpawn.LastPoint = new Vector2(0f, 7f);
    }
}
