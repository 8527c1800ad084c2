/*
 * Drifts a pooled cloud to the right at Speed units per second and wraps it back to the left edge
 * once it passes Kam.x. On either reset event, the cloud returns itself to the cloud pool that
 * Camera2 holds.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
{
    [Range(.2f, 0.7f)]
    public float Speed = .4f;
    public Vector2 Kam;
    public Vector2 Od;
    public Sprite[] sprites;
    private SpriteRenderer spriteRenderer;

    public void Awake()
    {
        // Both endpoints keep the y the object had when Awake ran.
        Od = new Vector2(-5f, transform.position.y);
        Kam = new Vector2(4.7f, transform.position.y);

        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void OnEnable()
    {
        DravenexGame.ResetGame +=new DravenexGame.ResetingDel(Reset);
        DravenexGame.ResetLevels += new DravenexGame.ResetLevelDel(Reset);
    }

    void OnDisable()
    {
        DravenexGame.ResetGame -= new DravenexGame.ResetingDel(Reset);
        DravenexGame.ResetLevels -= new DravenexGame.ResetLevelDel(Reset);
    }

    public void Update()
    {
        if (transform.position.x < Kam.x)// kam vpravo
        {
            transform.Translate(Speed * Time.deltaTime, 0f, 0f); // daj na + uz
        }
        else
            transform.position = Od; // triggerne na opačný left
    }

    /// <summary>
    /// This is called by the pool on each spawn, so a reused cloud gets a fresh random sprite.
    /// </summary>
    void OnSpawned()
    {
        spriteRenderer.sprite = sprites[Random.Range(0, sprites.Length)];
    }

    public void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position, Kam);
    }

    void Reset()
    {
        // The check keeps a cloud that is already despawned from being despawned twice.
        if (Camera2.cloudsSpawnPool.IsSpawned(transform))
            Camera2.cloudsSpawnPool.Despawn(transform);
    }

}
