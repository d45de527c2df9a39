/*
 * Rotates a 2D vector about the origin, either by an exact quarter turn (counter-clockwise or
 * clockwise) through swapping components, or by any angle in degrees using the standard rotation
 * matrix.
 */
using UnityEngine;

public static class Vector2Extensions
{
    public static Vector2 RotateCCW(this Vector2 v)
    {
        // Example: (1, 0) becomes (0, 1).
        v = new Vector2(-v.y, v.x);
        return v;
    }

    public static Vector2 RotateCW(this Vector2 v)
    {
        v = new Vector2(v.y, -v.x);
        return v;
    }

    public static Vector2 Rotate(this Vector2 v, float degrees)
    {
        var sin = Mathf.Sin(degrees * Mathf.Deg2Rad);
        var cos = Mathf.Cos(degrees * Mathf.Deg2Rad);

        var tx = v.x;
        var ty = v.y;
        // Positive degrees turn counter-clockwise. An angle of 90 turns (1, 0) into about (0, 1),
        // allowing for small float error.
        v.x = (cos * tx) - (sin * ty);
        v.y = (sin * tx) + (cos * ty);
        return v;
    }
}
