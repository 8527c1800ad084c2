using UnityEngine;
using System.Collections;
#if UNITY_IOS
using UnionAssets.FLE;
#endif

public class Achievements : MonoBehaviour {
    public bool somlogged;

    void Start() {
        StartCoroutine("CheckujAchievements");
    }
    public void ShowAchievements() {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
            SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
        } else {
            SA_Singleton<GooglePlayConnection>.instance.addEventListener("player_connected", OnPlayerConnected);
            SA_Singleton<GooglePlayConnection>.instance.connect();
        }
    }


    public void OnPlayerConnected() {

        SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
        SA_Singleton<GooglePlayConnection>.instance.removeEventListener("player_connected", OnPlayerConnected);
    }
    IEnumerator CheckujAchievements() {
        while (true) {
            if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED || somlogged) {
                if (somlogged) {
                    Debug.Log(PlayerPrefs.GetInt(toolr.axe + "unlocked"));
                    Debug.Log(PlayerPrefs.GetInt(toolr.bow + "unlocked"));
                    Debug.Log(PlayerPrefs.GetInt(toolr.flintSteel + "unlocked"));
                    Debug.Log(PlayerPrefs.GetInt(toolr.hoe + "unlocked"));
                    Debug.Log(PlayerPrefs.GetInt(toolr.shovel + "unlocked"));
                    Debug.Log(PlayerPrefs.GetInt(toolr.sword + "unlocked"));
                    Debug.Log("AAARmed   " + PlayerPrefs.GetInt("AArmed"));
                    Debug.Log("Som Connected");
                }
                if (PlayerPrefs.GetInt(toolr.axe + "unlocked") == 1 && PlayerPrefs.GetInt(toolr.bow + "unlocked") == 1 && PlayerPrefs.GetInt(toolr.flintSteel + "unlocked") == 1 && PlayerPrefs.GetInt(toolr.hoe + "unlocked") == 1 && PlayerPrefs.GetInt(toolr.shovel + "unlocked") == 1 && PlayerPrefs.GetInt(toolr.sword + "unlocked") == 1 && PlayerPrefs.GetInt("AArmed") == 0) {
                    SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_armed");
                    PlayerPrefs.SetInt("AArmed", 1);
                }

                switch (Singleton<GameManager>.I.ActiveTool) {
                    case toolr.pickaxe:
                        if (PlayerPrefs.GetInt(blockr.stone_coal.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_cobblestone.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_diamond.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_emereald.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_gold.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_ice.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_iron.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_lapis.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_obsidian.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_redstone.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.stone_emereald.ToString()) >= 10 && PlayerPrefs.GetInt("APick") == 0) {
                            SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_pickaxe_master");
                            PlayerPrefs.SetInt("APick", 1);
                            Debug.Log("APICK Achievement Granted");
                        }
                        break;
                    case toolr.hoe:
                        if (PlayerPrefs.GetInt(blockr.hoe_grass.ToString()) >= 10 && PlayerPrefs.GetInt("AHoe") == 0) {
                            SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_hoe_master");
                            PlayerPrefs.SetInt("AHoe", 1);
                        }
                        break;
                    case toolr.sword:
                        if (PlayerPrefs.GetInt(headr.blaze.ToString()) >= 10 && PlayerPrefs.GetInt(headr.chicken.ToString()) >= 10 && PlayerPrefs.GetInt(headr.cow.ToString()) >= 10 && PlayerPrefs.GetInt(headr.creper.ToString()) >= 10 && PlayerPrefs.GetInt(headr.endeman.ToString()) >= 10 && PlayerPrefs.GetInt(headr.pig.ToString()) >= 10 && PlayerPrefs.GetInt(headr.sheep.ToString()) >= 10 && PlayerPrefs.GetInt(headr.skeleton.ToString()) >= 10 && PlayerPrefs.GetInt(headr.spider.ToString()) >= 10 && PlayerPrefs.GetInt(headr.steve.ToString()) >= 10 && PlayerPrefs.GetInt(headr.zombie.ToString()) >= 10 && PlayerPrefs.GetInt(headr.pigman.ToString()) >= 10 && PlayerPrefs.GetInt(headr.wolf.ToString()) >= 10 && PlayerPrefs.GetInt("ASword") == 0) {
                            SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_sword_master");
                            PlayerPrefs.SetInt("ASword", 1);
                            Debug.Log("ASword Achievement Granted");
                        }
                        break;
                    case toolr.shovel:
                        if (PlayerPrefs.GetInt(blockr.grass_clay.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.grass_dirt.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.grass_gravel.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.grass_sand.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.grass_snow.ToString()) >= 10 && PlayerPrefs.GetInt("AShovel") == 0) {
                            SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_shovel_master");
                            PlayerPrefs.SetInt("AShovel", 1);
                            Debug.Log("AShovel Achievement Granted");
                        }
                        break;
                    case toolr.bow:
                        if (PlayerPrefs.GetInt("ABow") == 0 && PlayerPrefs.GetInt("vystrelil") >= 30) {
                            SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_bow_master");
                            PlayerPrefs.SetInt("ABow", 1);
                            Debug.Log("ABow Achievement Granted");
                        }
                        break;
                    case toolr.axe:
                        if (PlayerPrefs.GetInt(blockr.wood_acacia.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.wood_britch.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.wood_jungle.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.wood_oak.ToString()) >= 10 && PlayerPrefs.GetInt(blockr.wood_spruce.ToString()) >= 10 && PlayerPrefs.GetInt("AAxe") == 0) {
                            SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_axe_master");
                            PlayerPrefs.SetInt("AAxe", 1);
                            Debug.Log("AAxe Achievement Granted");
                        }
                        break;
                }
            }

            yield return new WaitForSeconds(3);
        }

    }
}
