/*
 * Slides a platform back and forth around its starting local position while its renderer is
 * visible. Awake records that start, Start chooses an end margin and subscribes Reset to both
 * reset events, and Update runs the base platform logic before the ping-pong step.
 */
using UnityEngine;

public class movingplatform : platform {

    [Range(1f, 3f)]
    public float MoveSpeed = 1f;
    [Range(1f, 2f)]
    public float movingdistance = 1.5f;
    float startingX;
    Vector3 startingposition;
    bool canMove;
    float sirka;
    // Use this for initialization
    protected override void Awake()
    {
        base.Awake();
        startingposition = transform.localPosition;
        startingX = transform.localPosition.x;
    }

    void Start()
    {
        // Margin kept from each end of the travel range: 0.35 when som_coin is set, else 0.75.
        sirka = som_coin ? 0.35f : 0.75f;
        DravenexGame.ResetGame += Reset;
        DravenexGame.ResetLevels += Reset;
    }

    void Reset()
    {
        // Picks an x within 0.5 of the starting x and keeps the current y.
        transform.localPosition = new Vector2(Random.Range(startingX + 0.5f, startingX - 0.5f),transform.localPosition.y) ;
    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
        platformMoving();
    }
    void platformMoving()
    {
        if (!canMove)
            return;

        // Example: movingdistance 1.5 and sirka 0.75 give a ping-pong range of 1.5, so the offset
        // below runs from -0.75 to 0.75.
        float value = Mathf.PingPong(Time.time * MoveSpeed, (movingdistance * 2)-(sirka*2));
        transform.localPosition = startingposition + new Vector3(value - movingdistance + sirka, 0, 0);
    }
    protected override void OnDrawGizmosSelected()
    {
        base.OnDrawGizmosSelected();

		
		Gizmos.color = Color.green;
		Gizmos.DrawLine (transform.position, new Vector3 (transform.position.x, transform.position.y + 3.4f, transform.position.z));

        Gizmos.color = Color.red;
        float value;
        value = Mathf.PingPong(Time.time * MoveSpeed, movingdistance * 2f- 1.5f);
        Gizmos.DrawWireSphere(startingposition + new Vector3(value - movingdistance+0.75f, 0, 0),0.1f);
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawLine(new Vector2(transform.position.x-movingdistance, transform.position.y), new Vector2(transform.position.x + movingdistance, transform.position.y));
    }
    /// <summary>
    /// Motion pauses off screen and resumes from the time-based position once seen again.
    /// </summary>
    void OnBecameInvisible()
    {
        canMove = false;
    }

    void OnBecameVisible()
    {
        canMove = true;
    }
}
