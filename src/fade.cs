using UnityEngine;

public class fade : MonoBehaviour {
	
	public Transform blockreckt;
    public Transform imagerect;
	// Update is called once per frame
	void Update () {
	
        // Keeps imagerect on blockreckt's world position every frame.
        imagerect.transform.position = blockreckt.transform.position;
	}
}
