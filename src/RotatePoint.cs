/*
 * Turns this object about the Y axis by one tool slot per call with an iTween rotation, and raises
 * start and finish events around the tween. iTween calls FireOnStartRotating and
 * FireOnFinishRotating by message, and they set the static IsRotating, which makes Rotate ignore
 * requests while any RotatePoint is turning.
 */
using UnityEngine;
using System;

public class RotatePoint : IRotatePoint
{
    public static bool IsRotating;

    public float RotationSpeed;

    public override event EventHandler OnStartRotate;
    public override event EventHandler OnFinishRotate;

    public override void Rotate(direction direction)
    {
        if (IsRotating) return;

        var rot = GetRotation(direction);
        iTween.RotateTo(gameObject, iTween.Hash(
                        "rotation", rot,
                        "speed", RotationSpeed,
                        "easeType", "easeOutQuad",
                        "onstart", "FireOnStartRotating",
                        "oncomplete", "FireOnFinishRotating"));
    }

    protected virtual void FireOnStartRotating()
    {
        var handler = OnStartRotate;
        if (handler != null)
        {
            handler(this, EventArgs.Empty);
        }
        IsRotating = true;
    }

    protected virtual void FireOnFinishRotating()
    {
        var handler = OnFinishRotate;
        if (handler != null)
        {
            handler(this, EventArgs.Empty);
        }
        IsRotating = false;
    }

    Vector3 GetRotation(direction direction)
    {
        var angle = transform.rotation.eulerAngles.y;
        // Each tool gets an equal share of a circle: with 8 tools the step is 45 degrees, so from
        // a y angle of 90 left targets 135 and right targets 45.
        var step = 360f / Singleton<GameManager>.I.Tools.Length;
        switch (direction)
        {
            case direction.left:
                return Vector3.up * (angle + step);
            case direction.right:
                return Vector3.up * (angle - step);
        }

        Debug.LogError("BAD DIRECTION.I can only retrun rotation left&right");

        return Vector3.zero;
    }
}
