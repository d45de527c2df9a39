/*
 * Turns a Unity pointer click on this object into a parameterless OnPointerClicked event.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class OnPointerClickHandler : MonoBehaviour, IPointerClickHandler
{
  public event Action OnPointerClicked;

  public void OnPointerClick(PointerEventData eventData)
  {
    OnPointerClicked?.Invoke();
  }
}
