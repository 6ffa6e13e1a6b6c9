using System;

/// <summary>JKUIButton Class</summary>
public class JKUIButton : JKMonoBehaviour {
  Action<JKUIButton> _action;

  // ============================================================================ //

  public void SetAction(Action<JKUIButton> action) {
    _action = action;
  }

  // Sent by NGUI when the button is clicked.
  void OnClick() {
    if (_action != null) {
      _action(this);
    }
  }
}
