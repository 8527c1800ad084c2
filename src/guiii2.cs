using UnityEngine;

public class guiii2 : MonoBehaviour {
    
    test testscript;
    // Use this for initialization
    void Awake()
    {
        // Read once here; a later change to Camera2.testscript is not picked up.
        testscript = Camera2.testscript;
    }

	// Update is called once per frame
	void Update () {
	    
        guiText.text = testscript.Coins.ToString();
    }
}
