/*
 * Keeps this trigger at the highest y the main camera has reached, and kills the player when an
 * object tagged Player_Jump enters it. On a game or level reset it parks at y -300 and stops
 * tracking for half a second, then resumes from the camera's height. Tracking and the kill check
 * stop while test.Dead is set.
 */
using UnityEngine;
using System.Collections;

public class deadzone : MonoBehaviour {
	
	public float camPosY;
	test testscript;
	Camera maincamera;
    bool canMoveDeadzone;
	void Awake () {
		
		testscript=Camera2.testscript;
		
	}
	IEnumerator DelayDeaszone()
    {
        camPosY = -300f;
		transform.position=new Vector3(0,-300,0);
        canMoveDeadzone = false;
         
        

        yield return new WaitForSeconds(0.5f);
        canMoveDeadzone = true;
    }
	void Start () {
		maincamera=Camera.main;
		camPosY=maincamera.transform.position.y;
        canMoveDeadzone = true;

		DravenexGame.ResetGame-=new DravenexGame.ResetingDel(Reset);
		DravenexGame.ResetGame+=new DravenexGame.ResetingDel(Reset);
		DravenexGame.ResetLevels-=Reset;
		DravenexGame.ResetLevels+=Reset;
	}
	
	void FixedUpdate () {
        if (test.Dead)
        {
            return;
        }
        else if (!canMoveDeadzone)
        {
            return;
        }
		// camPosY only rises, so the zone follows the camera up but never down; after a reset the
		// -300 value lets it jump straight to the camera.
		if(maincamera.transform.position.y>camPosY)
			camPosY=maincamera.transform.position.y;
		
		transform.position=new Vector3(0,camPosY,0);
		
	}
	
	
	
	void OnTriggerEnter2D(Collider2D coll)
	{
        if (test.Dead)
        {
            return;
        }

		if (coll.gameObject.tag=="Player_Jump"){
		
			testscript.PocetLifes=0;
			testscript.MakeDead();
		}
		
	}
	
	
	
	
	
	public void Reset(){
        StartCoroutine(DelayDeaszone());
        
	} 
}
