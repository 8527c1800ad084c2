using UnityEngine;

public class ClickJump : MonoBehaviour {

	public test testscript;
	
	// Use this for initialization
	void Start () {
        // Reads the static set in Camera2.Awake, so this must run after that Awake, which Start
        // always does.
        testscript = Camera2.testscript;
	}
	
	void OnClick ()
    {
        // Clicks count only during a run: the player is alive and the pause button is showing.
        if (!test.Dead && DravenexGame.instanciate.PauseButton.activeInHierarchy)
        {
            testscript.clickJumpButton();
        }
	}
}
