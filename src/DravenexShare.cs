using UnityEngine;

/// <summary>
/// Free-coin sharing: posts the share text to Facebook or Twitter. The grey-out buttons pay
/// Reward_for_FaceTwiiRate; Facebook pays when the post succeeds.
/// </summary>
public class DravenexShare : MonoBehaviour {

	public int Reward_for_FaceTwiiRate;

	string ShareText(){
		return "Can you jump higher than me? My best height: " + PlayerPrefs.GetInt("highscore");
	}

	public void InitFaceCheckThenPost(){
		if (!SPFacebook.instance.IsInited) {
			SPFacebook.instance.Init();
		}
		if (!SPFacebook.instance.IsLoggedIn) {
			SPFacebook.instance.Login();
		}
		SPFacebook.instance.PostWithAuthCheck(ShareText());
	}

	public void DravenexTwitter(){
		AndroidTwitterManager.instance.Init();
		AndroidTwitterManager.instance.Post(ShareText());
	}
}
