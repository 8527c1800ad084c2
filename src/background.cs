/*
 * Once the game has started, moves this object down and shifts its light's color as the score
 * rises. Above y 17.2 it slides down fast, and each score gain steps it down again and raises the
 * audio volume. Below y 4, each drop lowers red and green. Red under 0.6 turns off cloud spawning
 * once, and reset events put it back at y 19.3 with white light.
 */
using UnityEngine;

public class background : MonoBehaviour {
	
	bool zapnuteSvetlo=false;
	public float speed,speedo;
	float predoslapos=0;
	int predosleScore=0;
	test testscript;
	void Awake()
	{

		testscript=Camera2.testscript;

	}
	void Start () {
		predoslapos=transform.localPosition.y;

		audio.volume=0.0009f;
		// Removing before adding keeps a single subscription for this object.
		DravenexGame.ResetGame-=new DravenexGame.ResetingDel(ResetWindAndPos);
		DravenexGame.ResetGame+=new DravenexGame.ResetingDel(ResetWindAndPos);
		DravenexGame.ResetLevels-=ResetWindAndPos;
		DravenexGame.ResetLevels+=ResetWindAndPos;
		
	}
	void ResetWindAndPos() {
		audio.volume=0.0f;
		transform.localPosition = new Vector3 (transform.localPosition.x, 19.3f, transform.localPosition.z);
		zapnuteSvetlo=false;
		light.color = new Color(1, 1, 1);
		predosleScore=0;
		predoslapos=transform.localPosition.y;
	}
	// Update is called once per frame
	void Update () {
		if(!testscript.Startt){
			return;
		}
		int aktualneScore=LevelSpawn.Score*14;
		
		if(testscript.Startt){
			if(transform.localPosition.y>17.2f){
				// The target is 0.06 below the current y, clamped to -14..30, so each frame moves
				// down by the smaller of 0.06 and speed*3*deltaTime.
				transform.localPosition = Vector3.MoveTowards( transform.localPosition, new Vector3(0,Mathf.Clamp(transform.localPosition.y-0.06f,-14f,30f),4), speed*3*Time.deltaTime);
				
			}
		}
		if(aktualneScore>predosleScore){
			transform.localPosition = Vector3.MoveTowards( transform.localPosition, new Vector3(0f,Mathf.Clamp(transform.localPosition.y-0.06f,-14f,30f),4f), speed*Time.deltaTime);
			predosleScore=aktualneScore;
			if(audio.volume<0.1f){
				if(light.color.r>0.6f){
					audio.volume += 0.0007f;
				}
			}
		}
		
		
		if(transform.localPosition.y<4f){
			
			if(transform.localPosition.y<predoslapos){
				light.color=new Color(Mathf.Clamp(light.color.r-0.001f,0.4f,1f),
				                      Mathf.Clamp(light.color.g-0.001f,0.4f,1f),
				                      Mathf.Clamp(light.color.b+0.003f,0.5f,1f));
				
				predoslapos=transform.localPosition.y;
				
				
			}
		}else if(transform.localPosition.y>4f){
			if(transform.localPosition.y<predoslapos){
				
				light.color=new Color(light.color.r,
				                      light.color.g,
				                      Mathf.Clamp(light.color.b-0.0003f,0.65f,1f));
				
				predoslapos=transform.localPosition.y;
				
				
			}
		}
		
		// After a reset red is 1 and each drop below y 4 takes 0.001 off, so about 400 drops pass
		// before this runs; zapnuteSvetlo keeps it to once per reset.
		if(light.color.r<0.6f && !zapnuteSvetlo){
			Camera2.canspawnclouds=false;

			audio.volume-=0.001f;
			zapnuteSvetlo=true;
		}
	}
}
