/// <summary>
/// Helpers on Contexts for creating views.
/// </summary>
public static class ContextsExtensions
{
    /// <summary>
    /// Creates an entity whose view, the prefab at Resources path asset, is placed under the game
    /// canvas. A modal takes part in the TopModal order. The view itself is made by AddViewSystem.
    /// </summary>
    public static GameEntity CreateGameCanvasView(this Contexts contexts, string asset, bool isModal = false)
    {
        var entity = contexts.game.CreateEntity();
        entity.AddParent(contexts.game.gameCanvasEntity.view.Value);
        entity.AddAsset(asset);
        entity.isModal = isModal;
        return entity;
    }
}
