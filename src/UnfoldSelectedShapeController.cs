using UnityEngine;
using UnityEngine.EventSystems;

public class UnfoldSelectedShapeController : MonoBehaviour, IBeginDragHandler, IDragHandler
{
    private Contexts _contexts;

    void Start()
    {
        _contexts = Contexts.sharedInstance;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (!_contexts.game.isSelectedShape)
        {
            return;
        }

        // The dominant axis picks the direction: horizontal gives ±1 and vertical ±2.
        // Mathf.Sign(0) is 1, so a zero delta counts as positive.
        if (Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y))
        {
            _contexts.game.selectedShapeEntity.AddFold((FoldDirection)Mathf.Sign(eventData.delta.x));
        }
        else
        {
            _contexts.game.selectedShapeEntity.AddFold((FoldDirection)(Mathf.Sign(eventData.delta.y) * 2));
        }
    }

    /// <summary>
    /// Must exist: the event system starts drags only on handlers implementing IDragHandler.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
    }
}
