/*
 * Serializable pairing of a rotate point with a side count; radius scales linearly.
 */
using System;
using UnityEngine;


[Serializable]
public class RotatePointData
{
    public IRotatePoint RotatePoint;

    public int PocetStran { get; set; }

    public float Radius
    {
        get
        {
            return PocetStran * 1.1871428f;
        }
    }
}
