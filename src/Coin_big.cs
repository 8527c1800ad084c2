/*
 * Shows the big coin sprite in place of the base coin's skin, and marks its reach with a gizmo
 * line.
 */
using UnityEngine;

public class Coin_big : coin
{
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawLine(transform.position, new Vector3(transform.position.x, transform.position.y + 5.58f, transform.position.z));
    }

    protected override void ApplySkinOnVisible()
    {
        // The sprite is assigned only when it differs from the big coin sprite.
        if (rendererr.sprite != Skins.CoinSprite_Big)
            rendererr.sprite = Skins.CoinSprite_Big;
    }
}
