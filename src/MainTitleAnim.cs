using UnityEngine;

public class MainTitleAnim : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// T replays the pop-in over one second.
		if (Input.GetKeyDown(KeyCode.T))
			iTween.ScaleFrom (this.gameObject, new Vector3(0,0,0), 1);

	}
	
	void OnEnable(){
		// Grows the title from zero to its set scale over half a second each time it is enabled.
		iTween.ScaleFrom (this.gameObject, iTween.Hash("scale",Vector3.zero,"time",0.5f,"easetype","easeOutCubic"));
	}
}
