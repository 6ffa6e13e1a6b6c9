using UnityEngine;

/// <summary>JKAudioClips Class</summary>
public class JKAudioClips : JKMonoBehaviour {
  /// <summary>
  /// Plays the sound effect once on this object's AudioSource.
  /// </summary>
  public void PlaySe(JKAudioClipId id) {
    GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>("Sound/" + id));
  }
}
