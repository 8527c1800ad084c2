using UnityEngine;

/// <summary>
/// Sets goright true while this object is pressed and false on release.
/// </summary>
public class right : MonoBehaviour {

	public bool goright;

    void OnPress(bool isPressed)
    {
        goright = isPressed;
    }
}
