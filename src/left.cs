/*
 * Sets goleft true on press and false on release through the OnPress message.
 */
using UnityEngine;

public class left : MonoBehaviour
{

    public bool goleft;

    void OnPress(bool isPressed)
    {
        goleft = isPressed;
    }

}
