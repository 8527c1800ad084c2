/*
 * On a click, fires the shared shake event when click mining and mining are both enabled and
 * mineTimer has passed DelayBetweenMines.
 */
using UnityEngine;
public class ClickMining : MonoBehaviour {


    public void ClickMine()
    {
        if (!Singleton<GameManager>.I.click_mining ||  !Singleton<GameManager>.I.canMine )
        {
            return;
        }
        if (Singleton<GameManager>.I.mineTimer > Singleton<GameManager>.I.DelayBetweenMines)
        {
                Singleton<GameManager>.I.FireShakeEvent();
           }
        
    }

}
