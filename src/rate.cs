/*
 * Opens a market URL for the app's store page when RateMiner is called.
 */
using UnityEngine;

public class rate : MonoBehaviour {


	public void RateMiner () {
        Application.OpenURL("market://details?id=com.example.app");
    }

}
