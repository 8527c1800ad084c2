/*
 * Opens the Google Play achievements screen on click; when not connected, it first starts a
 * connection and submits the current score to the leaderboard.
 */
using UnityEngine;

public class DravenexAchievements : MonoBehaviour
{
	
	private void Awake()
	{
	}
	
	
	public void OnClick()
	{
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
		}
		else
		{
			SA_Singleton<GooglePlayConnection>.instance.connect();
			
			SA_Singleton<GooglePlayManager>.instance.SubmitScore(DravenexGame.leaderboardName, DravenexGame.instanciate.score);
			
			SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
		}
	}
}
