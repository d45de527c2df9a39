/*
 * Shared UI node that holds an enabled flag, cascades changes of it down the transform tree and
 * relays theme changes from the config context. Setting IsEnabled raises OnEnabledChanged on this
 * element. It then raises OnParentEnabledChanged on every descendant reachable through
 * UiElement-bearing children, each call carrying the originating element. While the component is
 * enabled it owns a config listener entity, whose theme callback becomes OnThemeChanged for the
 * sibling widgets.
 */
using System.Collections.Generic;
using UnityEngine;

public class UiElement : MonoBehaviour, IAnyThemeConfigListener
{
  public delegate void EnabledDelegate(UiElement uiElement, bool isEnabled);

  public delegate void ThemeDelegate(IThemeConfig themeConfig);

  public event EnabledDelegate OnEnabledChanged;
  public event EnabledDelegate OnParentEnabledChanged;
  public event ThemeDelegate OnThemeChanged;

  private bool _isEnabled = true;

  public bool IsEnabled
  {
    get => _isEnabled;
    set
    {
      // Assigning the current value is a no-op, so no events fire.
      if (value != _isEnabled)
      {
        _isEnabled = value;
        OnEnabledChanged?.Invoke(this, value);
        // Direct children that carry a UiElement are notified, and ParentEnabledChanged passes it
        // on to theirs.
        var children = GetTopLevelChildren(transform);
        foreach (var child in children)
        {
          child.ParentEnabledChanged(this, value);
        }
      }
    }
  }

  private ConfigEntity _listener;

  private void OnEnable()
  {
    _listener = Contexts.sharedInstance.config.CreateEntity();
    _listener.AddAnyThemeConfigListener(this);
  }

  private void OnDisable()
  {
    _listener.Destroy();
  }

  public void OnAnyThemeConfig(ConfigEntity entity, IThemeConfig value)
  {
    OnThemeChanged?.Invoke(value);
  }

  public void ParentEnabledChanged(UiElement uiElement, bool isEnabled)
  {
    OnParentEnabledChanged?.Invoke(uiElement, isEnabled);
    foreach (var child in GetTopLevelChildren(transform))
    {
      child.ParentEnabledChanged(uiElement, isEnabled);
    }
  }

  /// <summary>
  /// One static buffer shared by every instance; it is emptied before each return, and each caller
  /// gets a new array copied from it.
  /// </summary>
  private static readonly List<UiElement> _childBuffer = new List<UiElement>();

  public static UiElement[] GetTopLevelChildren(Transform parent)
  {
    for (int i = 0; i < parent.childCount; i++)
    {
      var child = parent.GetChild(i);
      var uiElement = child.GetComponent<UiElement>();
      if (uiElement != null)
      {
        _childBuffer.Add(uiElement);
      }
    }

    var results = _childBuffer.ToArray();
    _childBuffer.Clear();
    return results;
  }

  public static bool IsEnabledInHierarchy(UiElement uiElement)
  {
    if (!uiElement.IsEnabled)
    {
      return false;
    }

    var parent = uiElement.transform.parent;
    while (parent != null)
    {
      var parentUiElement = parent.GetComponent<UiElement>();
      if (parentUiElement != null)
      {
        if (!parentUiElement.IsEnabled)
        {
          return false;
        }

        // The walk continues from this ancestor's parent; the first ancestor without a UiElement
        // ends it with the element counted as enabled.
        parent = parentUiElement.transform.parent;
      }
      else
      {
        return true;
      }
    }

    return true;
  }
}
