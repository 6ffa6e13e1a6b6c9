/*
 * A button that shows its caption on a separate JKUILabel; _label must be assigned before SetText
 * is called, as Program.DialogScene does.
 */
using UnityEngine;

/// <summary>JKUILabelButton Class</summary>
public class JKUILabelButton : JKUIButton {
  [SerializeField]
  JKUILabel _label;

  // ============================================================================ //

  public void SetText(string text) {
    _label.SetText(text);
  }
}
