/*
 * Thin wrapper exposing the sprite and colour of a Unity UI Image.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UiElement))]
public class UiImage : MonoBehaviour
{
  public Image Image;

  public Sprite Sprite
  {
    get => Image.sprite;
    set => Image.sprite = value;
  }

  public Color Color
  {
    get => Image.color;
    set => Image.color = value;
  }
}
