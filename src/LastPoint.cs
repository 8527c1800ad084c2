/*
 * Draws a white editor gizmo rectangle 5.4 units wide, centred on the object's x and rising
 * Level_Hight above it. LevelSpawn reads Level_Hight to learn how far a placed preset raises the
 * next spawn point.
 */
using UnityEngine;

public class LastPoint : MonoBehaviour {
	/// <summary>
	/// Vertical size of the preset in world units; it is also the outlined height.
	/// </summary>
	public float Level_Hight;
	void OnDrawGizmos () {
        Vector3 v3BottomLeft = new Vector3(transform.position.x - 2.7f, transform.position.y, transform.position.z);
        Vector3 v3BottomRight = new Vector3(transform.position.x + 2.7f, transform.position.y, transform.position.z);
        Vector3 v3TopRight = new Vector3(transform.position.x + 2.7f, transform.position.y + Level_Hight, transform.position.z);
        Vector3 v3TopLeft = new Vector3(transform.position.x - 2.7f, transform.position.y + Level_Hight, transform.position.z);


        //Rectangle
        Gizmos.color = Color.white;
        Gizmos.DrawLine(v3BottomLeft, v3TopLeft);
        Gizmos.DrawLine(v3BottomLeft, v3BottomRight);
        Gizmos.DrawLine(v3TopRight, v3TopLeft);
        Gizmos.DrawLine(v3BottomRight, v3TopRight);
    }

}
