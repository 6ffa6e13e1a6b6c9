/// <summary>JKUILabel Class</summary>
public class JKUILabel : UILabel {
  /// <summary>
  /// Writes UILabel's public text field, which the tests and the example read back.
  /// </summary>
  public void SetText(string value) {
    text = value;
  }
}
