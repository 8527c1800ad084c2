/*
 * Sets RotatePoint.IsRotating true while this component is enabled, false when disabled.
 */
using UnityEngine;

public class swipedetector : MonoBehaviour
{
    void OnEnable()
    {
        RotatePoint.IsRotating = true;
    }

    void OnDisable()
    {
        RotatePoint.IsRotating = false;
    }



}
