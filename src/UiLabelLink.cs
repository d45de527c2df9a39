/*
 * Opens the URL of a TextMeshPro link under the mouse when its label is clicked, using either the
 * link's ID or its visible text as the address.
 */
using TMPro;
using UnityEngine;

public class UiLabelLink : MonoBehaviour
{
  public OnPointerClickHandler OnPointerClickHandler;
  public UiLabel UiLabel;
  public bool UseTextAsLink;

  private void Awake()
  {
    OnPointerClickHandler.OnPointerClicked += OnLinkClick;
  }

  public void OnLinkClick()
  {
    var intersectingLink = TMP_TextUtilities.FindIntersectingLink(UiLabel.Label, Input.mousePosition, null);
    if (intersectingLink != -1)
    {
      var linkInfo = UiLabel.Label.textInfo.linkInfo[intersectingLink];
      Application.OpenURL(UseTextAsLink ? linkInfo.GetLinkText() : linkInfo.GetLinkID());
    }
  }
}
