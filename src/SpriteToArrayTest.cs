/*
 * Each frame moves the camera along -Z just far enough that the cube's width and height both fit a
 * field of view narrowed by ten degrees, taking the larger of the two distances.
 */
using System.Linq;
using UnityEngine;

public class SpriteToArrayTest : MonoBehaviour
{
    [SerializeField]
    private Camera _camera;
    [SerializeField]
    private Transform _cube;

    private void Update()
    {
        var cameraFov = _camera.fieldOfView;
        var halfAngle = 0.5f * (cameraFov - 10) * Mathf.Deg2Rad;
        // Example: a field of view of 60 gives a half angle of 25° (tan ≈ 0.466), so a cube of
        // height 2 needs z ≈ 1 / 0.466 ≈ 2.14.
        var zH = (_cube.localScale.y / 2) / Mathf.Tan(halfAngle);
        var zW = (_cube.localScale.x / 2) / (Mathf.Tan(halfAngle) * _camera.aspect);
        var dist = Mathf.Max(zH, zW);
        _camera.transform.position = Vector3.zero.SetZ(-dist);
    }
}
