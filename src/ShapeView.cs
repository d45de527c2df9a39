/*
 * Draws one shape entity as a set of tile objects, one per grid cell, and turns drags and clicks
 * on it into fold requests and selection. Link subscribes to the entity's changes and replays its
 * current shape and color; later changes arrive through the listener callbacks. A new shape moves
 * and reuses existing tiles, creates the missing ones and, when the entity has been folded, flips
 * only the new tiles into place with a DOTween animation. A failed fold plays a short hinge
 * animation on temporary tile copies, and completion flashes the color toward white. All tiles
 * share one MaterialPropertyBlock, created in Awake, which must run before Link.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class ShapeView : UnityView, IShapeListener, IShapeColorListener, IBeginDragHandler, IDragHandler, IPointerClickHandler,
    ISelectedShapeListener, ISelectedShapeRemovedListener, IFoldedListener, IShapeCompleteListener
{
    [SerializeField] private ShapeTileView _tilePrefab;
    [SerializeField] private AnimationCurve _animationCurve;

    private readonly RectInt? _bounds;

    /// <summary>
    /// Maps each grid cell to its tile; the cell coordinate is also the tile's world x and y.
    /// </summary>
    private readonly Dictionary<Vector2Int, ShapeTileView> _tiles = new Dictionary<Vector2Int, ShapeTileView>();
    /// <summary>
    /// Holds the current shape color; after each change it is applied to every tile again.
    /// </summary>
    private MaterialPropertyBlock _mpb;
    private Tweener _foldTween;
    private Sequence _shakeSequence;
    private Sequence _failFoldSequence;

    private void Awake()
    {
        _mpb = new MaterialPropertyBlock();
    }

    /// <summary>
    /// After registering the listeners, the current shape and color are replayed, so the view
    /// matches the entity even if those components were set before linking.
    /// </summary>
    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);

        _linkedEntity.AddShapeListener(this);
        _linkedEntity.AddShapeColorListener(this);
        _linkedEntity.AddFoldedListener(this);
        _linkedEntity.AddSelectedShapeListener(this);
        _linkedEntity.AddSelectedShapeRemovedListener(this);
        _linkedEntity.AddShapeCompleteListener(this);

        if (_linkedEntity.hasShape)
        {
            OnShape(_linkedEntity, _linkedEntity.shape.Tiles);
        }

        if (_linkedEntity.hasShapeColor)
        {
            OnShapeColor(_linkedEntity, _linkedEntity.shapeColor.Value);
        }
    }

    public void OnShape(GameEntity entity, HashSet<Vector2Int> tiles)
    {
        // Kill(true) finishes any running animation first, so completion callbacks put fold tiles
        // back under this view and destroy old pivots before tiles are moved.
        _shakeSequence?.Kill(true);
        _foldTween?.Kill(true);
        _failFoldSequence?.Kill(true);

        // The keys are copied because removing entries while enumerating _tiles.Keys would throw.
        var destroyTiles = new List<Vector2Int>(_tiles.Keys);

        foreach (var tile in destroyTiles)
        {
            if (!tiles.Contains(tile))
            {
                Destroy(_tiles[tile].gameObject);
                _tiles.Remove(tile);
            }
        }

        // The view is centred on the mean of the cells: (0,0), (2,0) and (1,3) give (1,1). Tiles
        // are placed in world space afterwards, so moving the parent first does not shift them.
        var center = Vector2.zero;
        foreach (var tile in tiles)
        {
            center += tile;
        }

        center /= tiles.Count;
        transform.position = ((Vector3) center).SetZ(transform.position.z);

        var newTiles = new Dictionary<Vector2Int, ShapeTileView>();

        foreach (var tile in tiles)
        {
            ShapeTileView tileView;
            
            // Cells already shown keep their tile; only newly created tiles are collected in
            // newTiles, and only those are animated by the fold.
            if (!_tiles.TryGetValue(tile, out tileView))
            {
                tileView = Instantiate(_tilePrefab, transform);
                // A new tile takes the current color at once instead of waiting for the next color
                // change.
                tileView.Renderer.SetPropertyBlock(_mpb);
                _tiles.Add(tile, tileView);
                newTiles.Add(tile, tileView);
            }

            tileView.transform.position = new Vector3(tile.x, tile.y, transform.position.z);
        }

        // Folded parameters describe the mirror line, so the animation runs only after a fold, not
        // on the first shape.
        if (_linkedEntity.hasFolded)
        {
            FoldAnimation(newTiles, _linkedEntity.folded.MirrorAxis, _linkedEntity.folded.MirrorSign,
                _linkedEntity.folded.MirrorEdge);
        }
    }

    /// <summary>
    /// Builds a pivot on the fold line, hangs the new tiles from it and starts it rotated half a
    /// turn, which puts them over the old cells. It then turns back to identity over 0.5 s.
    /// Example: axis 0, sign 1, edge 3 puts the pivot at x = 3.5 and rotates it 180° about y; axis
    /// 1, sign -1 rotates it 180° about x.
    /// </summary>
    private void FoldAnimation(Dictionary<Vector2Int, ShapeTileView> newTiles, int mirrorAxis, int mirrorSign,
        int mirrorEdge)
    {
        var parent = new GameObject("Fold");
        parent.transform.SetParent(transform);
        var position = new Vector3(0, 0, 0.5f);
        position[mirrorAxis] = mirrorEdge + mirrorSign * 0.5f;
        parent.transform.position = position;

        foreach (var tile in newTiles.Values)
        {
            tile.transform.SetParent(parent.transform);
        }

        var rotation = Vector3.zero;
        rotation[1 - mirrorAxis] = (mirrorAxis == 0 ? 180f : -180f) * mirrorSign;
        parent.transform.localRotation = Quaternion.Euler(rotation);

        // The sweep sound is requested by creating an audio entity with the clip and a volume of
        // 0.3.
        AudioEntity entity = _contexts.audio.CreateEntity();
        entity.AddAudio(_contexts.config.audio.Sweep);
        entity.AddVolume(.3f);

        _foldTween = parent.transform.DOLocalRotateQuaternion(Quaternion.identity, 0.5f)
            .SetEase(_animationCurve)
            .OnComplete(() =>
            {
                var color = _contexts.config.view.ShapeColors[_linkedEntity.shapeColor.Value %
                                                              _contexts.config.view.ShapeColors.Length];

                foreach (var tile in newTiles.Values)
                {
                    // Tiles return to this view before the pivot is destroyed, since
                    // Destroy(parent) would also remove its children.
                    tile.transform.SetParent(transform);
                    tile.ParticleSystem.Emit(5);
                }

                // Camera shake and the full-volume impact sound mark the end of the fold.
                _contexts.app.mainCamera.Value.transform.DOShakePosition(0.3f, 0.05f, 10, 90, false, true);

                AudioEntity impactEntity = _contexts.audio.CreateEntity();
                impactEntity.AddAudio(_contexts.config.audio.Impact);
                impactEntity.AddVolume(1f);

                Destroy(parent);
            })
            .Play();
    }

    public void OnShapeColor(GameEntity entity, int value)
    {
        UpdateColor();
    }

    /// <summary>
    /// The color is recomputed without reading the selection, so gaining or losing selection only
    /// reapplies the same color.
    /// </summary>
    public void OnSelectedShape(GameEntity entity)
    {
        UpdateColor();
    }

    public void OnSelectedShapeRemoved(GameEntity entity)
    {
        UpdateColor();
    }

    private void UpdateColor()
    {
        // The color index wraps around the palette: value 7 with 5 colors uses index 2. This
        // requires the entity to have a shape color.
        Color color = _contexts.config.view.ShapeColors[
            _linkedEntity.shapeColor.Value % _contexts.config.view.ShapeColors.Length];

        _mpb.SetColor("_Color", color);

        foreach (var tile in _tiles.Values)
        {
            tile.Renderer.SetPropertyBlock(_mpb);
        }
    }

    /// <summary>
    /// The direction comes from the delta of the drag's first event only; the shape is selected
    /// whether or not a fold is requested.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (_contexts.game.isTutorial)
        {
            TutorialDrag(eventData);
        }
        else
        {
            NormalDrag(eventData);
        }

        SetAsSelectedTile();
    }

    /// <summary>
    /// During the tutorial only the move its step expects is accepted: steps 0 and 2 need a mostly
    /// horizontal drag to the right, steps 1 and 3 a mostly vertical drag downward. Any other drag,
    /// or a missing step, requests no fold.
    /// </summary>
    private void TutorialDrag(PointerEventData eventData)
    {
        if (_contexts.game.hasTutorialStep)
        {
            if (_contexts.game.tutorialStep.Value == 0 && Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y) &&
                (int) Mathf.Sign(eventData.delta.x) == 1)
            {
                _linkedEntity.ReplaceFold(FoldDirection.Right);
                return;
            }

            if (_contexts.game.tutorialStep.Value == 1 && Mathf.Abs(eventData.delta.x) < Mathf.Abs(eventData.delta.y) &&
                (int) (Mathf.Sign(eventData.delta.y) * 2f) == -2)
            {
                _linkedEntity.ReplaceFold(FoldDirection.Down);
                return;
            }

            if (_contexts.game.tutorialStep.Value == 2 && Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y) &&
                (int) Mathf.Sign(eventData.delta.x) == 1)
            {
                _linkedEntity.ReplaceFold(FoldDirection.Right);
                return;
            }

            if (_contexts.game.tutorialStep.Value == 3 && Mathf.Abs(eventData.delta.x) < Mathf.Abs(eventData.delta.y) &&
                (int) (Mathf.Sign(eventData.delta.y) * 2f) == -2)
            {
                _linkedEntity.ReplaceFold(FoldDirection.Down);
            }
        }
    }

    /// <summary>
    /// Horizontal drags cast the sign of x (±1) to FoldDirection and vertical ones twice the sign
    /// of y (±2). A tie counts as vertical, and Mathf.Sign(0) is 1, so a zero y delta yields 2.
    /// </summary>
    private void NormalDrag(PointerEventData eventData)
    {
        if (Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y))
        {
            _linkedEntity.ReplaceFold((FoldDirection) (int) Mathf.Sign(eventData.delta.x));
        }
        else
        {
            _linkedEntity.ReplaceFold((FoldDirection) (int) (Mathf.Sign(eventData.delta.y) * 2f));
        }
    }

    /// <summary>
    /// Stays empty on purpose: Unity's EventSystem starts a drag, and sends OnBeginDrag, only to
    /// objects that also implement IDragHandler.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        SetAsSelectedTile();
    }

    /// <summary>
    /// The flag is cleared on whichever entity holds it before being set here, so selection moves
    /// rather than adding up; if this entity held it, it is cleared and set again.
    /// </summary>
    private void SetAsSelectedTile()
    {
        if (_contexts.game.isSelectedShape)
        {
            _contexts.game.selectedShapeEntity.isSelectedShape = false;
        }

        _linkedEntity.isSelectedShape = true;
    }

    /// <summary>
    /// Only failures animate here; a successful fold arrives as a new shape and animates in
    /// OnShape.
    /// </summary>
    public void OnFolded(GameEntity entity, bool success, int mirrorAxis, int mirrorSign, int mirrorEdge)
    {
        if (!success)
        {
            FoldFailAnimation(mirrorAxis, mirrorSign, mirrorEdge);
        }
    }

    /// <summary>
    /// Makes temporary copies of every current tile, hinges them 95° on the fold edge in 0.25 s and
    /// back in 0.25 s, then destroys the pivot with the copies. The copies are not in _tiles, so
    /// later color changes skip them. Example: axis 0, sign 1 turns -95° about y.
    /// </summary>
    private void FoldFailAnimation(int mirrorAxis, int mirrorSign, int mirrorEdge)
    {
        var tiles = _linkedEntity.shape.Tiles;

        _shakeSequence?.Kill(true);
        _foldTween?.Kill(true);
        _failFoldSequence?.Kill(true);

        var center = Vector2.zero;
        foreach (var tile in tiles)
        {
            center += tile;
        }

        center /= tiles.Count;
        transform.position = ((Vector3) center).SetZ(transform.position.z);

        var newTiles = new Dictionary<Vector2Int, ShapeTileView>();

        foreach (var tile in tiles)
        {
            var tileView = Instantiate(_tilePrefab, transform);
            tileView.Renderer.SetPropertyBlock(_mpb);
            tileView.transform.position = new Vector3(tile.x, tile.y, transform.position.z);
            newTiles.Add(tile, tileView);
        }

        var parent = new GameObject("Fold");
        parent.transform.SetParent(transform);
        var position = new Vector3(0, 0, 0.5f);
        position[mirrorAxis] = mirrorEdge + mirrorSign * 0.5f;
        parent.transform.position = position;

        foreach (var tile in newTiles.Values)
        {
            tile.transform.SetParent(parent.transform);
        }

        var rotation = Vector3.zero;
        rotation[1 - mirrorAxis] = (mirrorAxis == 0 ? -1 : 1) * 95f * mirrorSign;
        parent.transform.localRotation = Quaternion.identity;

        _failFoldSequence = DOTween.Sequence().Append(parent.transform.DOLocalRotateQuaternion(Quaternion.Euler(rotation), 0.25f).SetEase(Ease.Linear))
            .Append(parent.transform.DOLocalRotateQuaternion(Quaternion.identity, 0.25f).SetEase(Ease.InQuad))
            .OnComplete(() =>
            {
                Destroy(parent);
            });

    }

    /// <summary>
    /// After 0.7 s the color moves halfway to white in 0.1 s, then goes from that same midpoint
    /// back to the full color in 0.5 s, 1.3 s in all. The sequence is not stored, so OnShape does
    /// not stop it.
    /// </summary>
    public void OnShapeComplete(GameEntity entity)
    {
        var color = _contexts.config.view.ShapeColors[_linkedEntity.shapeColor.Value %
                                                      _contexts.config.view.ShapeColors.Length];
        DOTween.Sequence().AppendInterval(0.7f)
            .Append(DOVirtual.Float(0, 0.5f, 0.1f, t =>
            {
                _mpb.SetColor("_Color", Color.Lerp(color, Color.white, t));
                foreach (var tileView in _tiles.Values)
                {
                    tileView.Renderer.SetPropertyBlock(_mpb);
                }
            }))
            .Append(DOVirtual.Float(0.5f, 1, 0.5f, t =>
            {
                _mpb.SetColor("_Color", Color.Lerp(Color.white, color, t));
                foreach (var tileView in _tiles.Values)
                {
                    tileView.Renderer.SetPropertyBlock(_mpb);
                }
            }));
    }
}
