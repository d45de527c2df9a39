using System.Collections.Generic;
using UnityEngine;

public class LevelSelectorView : UnityView, IAnyCloseAllPopupsListener
{
    [SerializeField] private LevelItemView _levelItemPrefab;
    [SerializeField] private Transform _levelItemParent;

    private List<LevelItemView> _levelItemViews;
    
    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);

        // Items are built only on the first Link. Later links only refresh lock and star state, so
        // LevelTextures must not change length between links.
        if (_levelItemViews == null)
        {
            _levelItemViews = new List<LevelItemView>();
            for (int i = 0; i < _contexts.config.level.LevelTextures.Length; i++)
            {
                var levelItem = Instantiate(_levelItemPrefab, _levelItemParent);
                levelItem.Setup(i);
                // Levels up to HighestLevel are playable. Those strictly below it are marked with
                // a star.
                levelItem.SetActive(i <= SavegameService.Instance.HighestLevel);
                levelItem.SetStar(i < SavegameService.Instance.HighestLevel);
                _levelItemViews.Add(levelItem);
            }
        }
        else
        {
            for (int i = 0; i < _contexts.config.level.LevelTextures.Length; i++)
            {
                _levelItemViews[i].SetActive(i <= SavegameService.Instance.HighestLevel);
                _levelItemViews[i].SetStar(i < SavegameService.Instance.HighestLevel);
            }
        }
        
        _linkedEntity.AddAnyCloseAllPopupsListener(this);
    }

    public void OnAnyCloseAllPopups(GameEntity entity)
    {
        // Any close-all request destroys this view's entity.
        _linkedEntity.isDestroyed = true;
    }
}
