/*
 * Once Start has cached the main camera, each frame converts the target's world position into
 * screen coordinates and stores it in positiononthescreen.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class camera : MonoBehaviour {

	void Start () {
		maincamera = Camera.main;
	}

	void Update(){
		positiononthescreen = maincamera.WorldToScreenPoint (target.transform.position);
	}

	public Vector2 positiononthescreen;

	private Camera maincamera;
	public int score;
	public float lookTOPtreashold, lookBOTtreashold, cameraspeedTOP, cameraspeedBOT, bestYPosition;
	public GameObject target;




}
