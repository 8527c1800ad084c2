/*
 * Opens a Google Play leaderboard on click, reconnecting first and submitting the saved high score
 * when no connection is live.
 */
using UnityEngine;

public class DravenexLeaderboard : MonoBehaviour {


	
	public void OnClick() {
		
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			GooglePlayManager.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID"); // Leaderboard ID
		}
		
		else {

			GooglePlayConnection.instance.disconnect();
			GooglePlayConnection.instance.connect();
			// PlayerPrefs.GetInt yields 0 when no highscore key has been saved.
			GooglePlayManager.instance.submitScore(DravenexGame.leaderboardName, PlayerPrefs.GetInt("highscore"));
			GooglePlayManager.instance.showLeaderBoard(DravenexGame.leaderboardName); // Leaderboard ID
		}
		
	
	}
	
}
