using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;

/// <summary>
/// Builds the board: blocker tiles on every cell inside the shape's bounding box that is not part
/// of the level, four large wall blocks around it, and a background. It also frames the camera and
/// spawns hint tiles.
/// </summary>
public class LevelView : UnityView, ILevelShapeListener, IShowHintListener
{
    [SerializeField] private Renderer _tilePrefab;
    [SerializeField] private Renderer _tileBackground;
    [SerializeField] private HintTileView _hintTilePrefab;

    private readonly List<Renderer> _tiles = new List<Renderer>();
    private readonly List<HintTileView> _hintTiles = new List<HintTileView>();
    private MaterialPropertyBlock _mpb;

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);
        _linkedEntity.AddLevelShapeListener(this);
        _linkedEntity.AddShowHintListener(this);
    }

    /// <summary>
    /// Hint tiles are created without a parent, so they would outlive this object unless they are
    /// destroyed here.
    /// </summary>
    public override void OnDestroyed(GameEntity entity)
    {
        foreach (var hintTile in _hintTiles)
        {
            Destroy(hintTile.gameObject);
        }
        _hintTiles.Clear();

        base.OnDestroyed(entity);
    }

    private void Awake()
    {
        _mpb = new MaterialPropertyBlock();
    }

    public void OnLevelShape(GameEntity entity, HashSet<Vector2Int> tiles)
    {
        foreach (var tile in _tiles)
        {
            Destroy(tile.gameObject);
        }
        _tiles.Clear();

        Rect area = new Rect();
        // Bounds start inverted so the first tile sets all four edges. An empty tile set leaves
        // the rect inverted. Example: tiles (0,0) and (2,1) give width 2 and height 1, and the
        // board spans 3 by 2 cells because positions are cell centres.
        area.xMax = area.yMax = float.MinValue;
        area.xMin = area.yMin = float.MaxValue;
        foreach (var tile in tiles)
        {
            area.xMin = Math.Min(tile.x, area.xMin);
            area.yMin = Math.Min(tile.y, area.yMin);
            area.xMax = Math.Max(tile.x, area.xMax);
            area.yMax = Math.Max(tile.y, area.yMax);
        }

        const float scale = 100;
        // 50.5 puts each 100-unit wall's inner face half a cell past the outermost tile centre.
        // For example, the bottom wall is centred at yMin - 50.5 and reaches up to yMin - 0.5.
        var offset = scale / 2 + 0.5f;
        // z 0.5 places the background behind the tiles. The +1 on each size covers whole cells,
        // not just the distance between centres.
        AddBackgroundTile(new Vector3(area.center.x, area.center.y, 0.5f), new Vector2(0, 0), new Vector2(area.width + 1, area.height + 1));
        AddTile(new Vector3(area.center.x, area.yMin - offset), 
            new Vector2(scale, scale));
        AddTile(new Vector3(area.center.x, area.yMax + offset), 
            new Vector2(scale, scale));
        AddTile(new Vector3(area.xMin - offset, area.center.y), 
            new Vector2(scale, area.height + 1));
        AddTile(new Vector3(area.xMax + offset, area.center.y), 
            new Vector2(scale, area.height + 1));

        for (int y = (int)area.yMin; y <= area.yMax; y++)
        {
            for (int x = (int) area.xMin; x <= area.xMax; x++)
            {
                var position = new Vector2Int(x, y);
                if (!tiles.Contains(position))
                {
                    AddTile((Vector2) position);
                }
            }
        }

        // Update camera position
        var mainCamera = _contexts.app.mainCamera.Value.Camera;
        // The field of view is reduced by 10 degrees to leave a margin. Each distance fits
        // height+1 or width+1 cells, and the larger one is used so both fit. The horizontal
        // half-angle is approximated as the vertical half-angle times the aspect ratio.
        var verticalFOV = Mathf.Deg2Rad * (mainCamera.fieldOfView - 10);
        var zH = (area.height + 1) * 0.5f / Mathf.Tan(verticalFOV / 2);
        var zW = (area.width + 1) * 0.5f / Mathf.Tan((verticalFOV / 2) * mainCamera.aspect);
        var cameraZPosition = Mathf.Max(zH, zW);
                
        // The camera sits on negative z looking toward the board, 0.25 units below its centre.
        mainCamera.transform.position = ((Vector3) area.center + Vector3.down * 0.25f).SetZ(-cameraZPosition);
    }

    private void AddTile(Vector3 position, Vector2? scale = null)
    {
        Renderer tile = Instantiate(_tilePrefab, transform);
        tile.transform.localPosition = position;
        if (scale.HasValue)
        {
            // Every tile gets a depth of 0.2, whatever its x/y scale.
            tile.transform.localScale = ((Vector3) scale.Value).SetZ(0.2f);
        }
        else
        {
            tile.transform.localScale = tile.transform.localScale.SetZ(0.2f);
        }
        _tiles.Add(tile);
    }

    private void AddBackgroundTile(Vector3 position, Vector2 offset, Vector2? scale = null)
    {
        Renderer tile = Instantiate(_tileBackground, transform);
        tile.transform.localPosition = position;
        if (scale.HasValue)
        {
            tile.transform.localScale = ((Vector3) scale.Value).SetZ(1f);
        }
        _tiles.Add(tile);
        // Texture tiling equals the tile's scale so the texture repeats once per cell instead of
        // stretching. The shared block is overwritten before each SetPropertyBlock.
        _mpb.SetVector("_MainTex_ST", new Vector4(tile.transform.localScale.x, tile.transform.localScale.y, offset.x, offset.y));
        tile.SetPropertyBlock(_mpb);
    }

    public void OnShowHint(GameEntity entity)
    {
        // The hint event can fire when no hint is present.
        if (!_linkedEntity.hasHint)
        {
            return;
        }

        foreach (var pair in _linkedEntity.hint.Value)
        {
            foreach (var tile in pair.Value)
            {
                HintTileView hint = Instantiate(_hintTilePrefab);
                // pair.Key indexes ShapeColors directly, so it must be within the array.
                hint.SetColor(_contexts.config.view.ShapeColors[pair.Key].SetA(0.3f));
                // z 0.49 sits just in front of the background at 0.5.
                hint.transform.position = new Vector3(tile.x, tile.y, 0.49f);
                _hintTiles.Add(hint);
            }
        }
    }
}
