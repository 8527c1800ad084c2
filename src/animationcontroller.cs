/*
 * Shows or hides this object, and fades a label toward color a before hiding it; enabling resets
 * the label to opaque.
 */
using UnityEngine;
using System.Collections;

public class animationcontroller : MonoBehaviour {
	
	public Color a;
	public UILabel UIlabel;
	public int smooth=5;

	public void ActivateGO(){
		gameObject.SetActive(true);
	}
public void DeactivateGO(){
		gameObject.SetActive(false);
	}
public void FadeOUT(){
StartCoroutine(OpacityFade());
}

IEnumerator OpacityFade() 
{
		// The loop ends only when alpha reaches 0.05, so a needs an alpha below that.
		while(UIlabel.color.a>0.05f){
			UIlabel.color=Color.Lerp(UIlabel.color,a,Time.deltaTime * smooth);
	yield return null;
}
gameObject.SetActive(false);
}

	public void OnEnable(){
		UIlabel.color=new Color32(255, 255, 176,255);
		}
		
}
