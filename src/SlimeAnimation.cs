/*
 * Plays this object's legacy animation 1.5 seconds after a request, only while MoveMenuScript.left
 * is true.
 */
using UnityEngine;
using System.Collections;

public class SlimeAnimation : MonoBehaviour {

    public void PlayAnimation() {
        if (!MoveMenuScript.left) return;
        StartCoroutine(PlayAnim());

    }

    IEnumerator PlayAnim() {
        yield return new WaitForSeconds(1.5f);
        animation.Play();
    }
}
