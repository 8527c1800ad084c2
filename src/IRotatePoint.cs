/*
 * Abstract MonoBehaviour contract: direction-based rotation with start and finish events.
 */
using UnityEngine;

public abstract class IRotatePoint : MonoBehaviour
{
    public abstract event System.EventHandler OnStartRotate;
    public abstract event System.EventHandler OnFinishRotate;

    public abstract void Rotate(direction direction);
}
