/*
 * Holds the achievement settings for Google Play Games: an id, a name, a coins_for_achiev value
 * and a threshold for each achievement, plus a store link and a button handler.
 * DravenexGame.GameOver reads the name and threshold values and increments the Gamer id. OnClick
 * opens the achievements view directly when connected. Otherwise it first reconnects and sends the
 * saved best height to the leaderboard.
 */
using UnityEngine;

/// <summary>
/// Achievement ids, names and thresholds, which DravenexGame.GameOver checks.
/// </summary>
public class DravenexGooglePlay : MonoBehaviour
{

    public string info = "Otvor tento script a zmen si achievemets settings";

    public static string achievement_Loser = "CgkI_IiShZICEAIQAA";
    public static int coins_for_achiev_Loser = 500;
    public const string achievement_Loser_name = "achievement_loser";
    /// <summary>
    /// This is the only inverted threshold: a height of 210 or less unlocks it, which is a
    /// LevelSpawn.Score of 15 or less, since 16 gives 224.
    /// </summary>
    public const int score_potrebne_na_achievement_Loser = 210;

    public static string achievement_Skybreaker = "CgkI_IiShZICEAIQAQ";
    public static int coins_for_achiev_Skybreaker = 500;
    public const string achievement_Skybreaker_name = "achievement_skybreaker";
    /// <summary>
    /// GameOver heights are multiples of 14, so 7000 is first reached at a LevelSpawn.Score of 500.
    /// </summary>
    public const int score_potrebne_na_achievement_Skybreaker = 7000;

    public static string achievement_Spaceflight = "CgkI_IiShZICEAIQAg";
    public static int coins_for_achiev_Spaceflight = 500;
    public const string achievement_Spaceflight_name = "achievement_spaceflight";
    /// <summary>
    /// Example: 10000 is not a multiple of 14, so the first height that reaches it is 10010, at a
    /// LevelSpawn.Score of 715.
    /// </summary>
    public const int score_potrebne_na_achievement_Spaceflight = 10000;

    public static string achievement_Spaceman = "CgkI_IiShZICEAIQAw";
    public static int coins_for_achiev_Spaceman = 500;
    public const string achievement_Spaceman_name = "achievement_spaceman";
    public const int score_potrebne_na_achievement_Spaceman = 15000;

    public static string achievement_Where_is_my_spaceship = "CgkI_IiShZICEAIQBA";
    public static int coins_for_achiev_Where_is_my_spaceship = 500;
    public const string achievement_Where_is_my_spaceship_name = "achievement_where_is_my_spaceship";
    public const int score_potrebne_na_achievement_Where_is_my_spaceship = 20000;

    public static string achievement_Unstoppable = "CgkI_IiShZICEAIQBQ";
    public static int coins_for_achiev_Unstoppable = 500;
    public const string achievement_Unstoppable_name = "achievement_unstoppable";
    public const int score_potrebne_na_achievement_Unstoppable = 25000;

    /// <summary>
    /// The kill thresholds are compared against run coins in DravenexGame.GameOver.
    /// </summary>
    public const string achievement_Hunter = "CgkI_IiShZICEAIQBg";
    public static string achievement_Hunter_name = "achievement_slime_hunter";
    public const int coins_for_achiev_Hunter = 700;
    /// <summary>
    /// GameOver compares these three kill thresholds with the run's slime count, and each one
    /// unlocks independently of the others.
    /// </summary>
    public const int kills_potrebne_na_achievement_Hunter = 700;

    public const string achievement_Killer = "CgkI_IiShZICEAIQBw";
    public static string achievement_Killer_name = "achievement_slime_killer";
    public const int coins_for_achiev_Killer = 1000;
    public const int kills_potrebne_na_achievement_Killer = 1000;

    public const string achievement_Murderer = "CgkI_IiShZICEAIQCA";
    public static string achievement_Murderer_name = "achievement_slime_murderer";
    public const int coins_for_achiev_Murderer = 1500;
    public const int kills_potrebne_na_achievement_Murderer = 1500;

    /// <summary>
    /// This id is the one DravenexGame increments by 1 on every game over while connected.
    /// </summary>
    public const string achievement_Gamer = "CgkI_IiShZICEAIQCQ";
    public static string achievement_Gamer_name = "achievement_gamer";
    public static int coins_for_achiev_Gamer = 10;
    public const int games_potrebne_na_achievement_Gamer = 1;


    /// <summary>
    /// Application.OpenURL passes the market URI to the device, which opens the game's store page.
    /// </summary>
    public void GoToFullVersionOfTheGame()
    {
        Application.OpenURL("market://details?id=sk.DalroLor.slimejump2");
    }

    /// <summary>
    /// When connected, shows the achievements view directly. Otherwise it disconnects, starts a new
    /// connect, and right away submits the saved highscore to DravenexGame.leaderboardName before
    /// showing achievements, using the lowercase submitScore and showAchievementsUI methods.
    /// </summary>
    public void OnClick()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.instance.ShowAchievementsUI();
        }
        else
        {
            GooglePlayConnection.instance.disconnect();
            GooglePlayConnection.instance.connect();
            GooglePlayManager.instance.submitScore(DravenexGame.leaderboardName, PlayerPrefs.GetInt("highscore"));
            GooglePlayManager.instance.showAchievementsUI();
        }
    }
}
