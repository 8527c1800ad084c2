/*
 * Moves an object along x toward the target x vzdialenost at speed units per second, then snaps it
 * back to its starting x and repeats; the sign of vzdialenost picks which comparisons apply.
 */
using UnityEngine;

public class plane : MonoBehaviour
{

    public float speed;
    public float vzdialenost;
    public float xx;
    // Use this for initialization
    void Start()
    {
       xx = transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        // Example: start x 2 and target 8 moves right, and on reaching 8 it snaps back to 2. With
        // target 3 and start 5, it never moves and is reset to 5 each frame.
        if (vzdialenost > 0)
        {
            if (xx < vzdialenost)
            {
                transform.position = Vector2.MoveTowards(transform.position, new Vector2(vzdialenost, transform.position.y), speed * Time.deltaTime);
            }
            if (transform.position.x >= vzdialenost)
            {
                transform.position = new Vector2(xx, transform.position.y);
            }
        }
        else
        {
            if (xx > vzdialenost)
            {
                transform.position = Vector2.MoveTowards(transform.position, new Vector2(vzdialenost, transform.position.y), speed * Time.deltaTime);
            }
            if (transform.position.x <= vzdialenost)
            {
                transform.position = new Vector2(xx, transform.position.y);
            }
        }
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position, new Vector2(vzdialenost, transform.position.y));
    }
}
