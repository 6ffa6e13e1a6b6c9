/*
 * Keeps the most recently awakened manager in a static, giving other code its serialized
 * JKAudioClips; building another manager replaces the stored one.
 */
using UnityEngine;

/// <summary>JKGameManager Class</summary>
public class JKGameManager : JKMonoBehaviour {
  static JKGameManager _main;

  [SerializeField]
  JKAudioClips _audioClips;

  // ============================================================================ //

  /// <summary>The manager of the running scene.</summary>
  public static JKGameManager main {
    get { return _main; }
  }

  public JKAudioClips audioClips {
    get { return _audioClips; }
  }

  void Awake() {
    _main = this;
  }
}
