/// <summary>
/// Gets a fold attempt's success flag plus its mirror axis, sign and edge.
/// </summary>
public interface IFoldedListener {
    void OnFolded(GameEntity entity, bool success, int mirrorAxis, int mirrorSign, int mirrorEdge);
}
