using UnityEngine;

/// <summary>
/// Sits on the main camera object and is held by app.mainCamera: LevelView frames the board with
/// Camera, and ShapeView shakes this transform.
/// </summary>
public class MainCameraView : MonoBehaviour
{
    public Camera Camera;
}
