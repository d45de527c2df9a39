/*
 * Each helper returns a new Vector3 with one axis replaced. SpriteToArrayTest uses SetZ to place
 * its camera.
 */
using UnityEngine;

public static class Vector3Extensions
{
    public static Vector3 SetX(this Vector3 v, float x)
    {
        return new Vector3(x, v.y, v.z);
    }

    public static Vector3 SetY(this Vector3 v, float y)
    {
        return new Vector3(v.x, y, v.z);
    }

    public static Vector3 SetZ(this Vector3 v, float z)
    {
        return new Vector3(v.x, v.y, z);
    }
}
