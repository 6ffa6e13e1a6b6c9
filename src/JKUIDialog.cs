/// <summary>JKUIDialog Class</summary>
public class JKUIDialog : JKMonoBehaviour {
  /// <summary>
  /// Back to the hidden start state.
  /// </summary>
  public void Reset() {
    gameObject.SetActive(false);
  }

  public void PlayShow() {
    gameObject.SetActive(true);
  }

  public void Hide() {
    gameObject.SetActive(false);
  }
}
