/*
 * Pulses the image's alpha between 0 and 180 at the given speed.
 */
using UnityEngine;

public class blick : MonoBehaviour {
	
	public float speed;
	public UnityEngine.UI.Image image;
	void Update () {
		image.color = new Color32(255,255,255, (byte)Mathf.PingPong(Time.time*speed, 180f) );
		
		
	}
}
