using UnityEngine;

/// <summary>
/// Drives a drako's Animator: direction, motion and face are its integer parameters.
/// </summary>
public class JKDrakoController : JKMonoBehaviour
{
    public JKDrakoMotion drakoMotion
    {
        set { GetComponent<Animator>().SetInteger("motion", (int)value); }
    }

    public JKDrakoFace drakoFace
    {
        set { GetComponent<Animator>().SetInteger("face", (int)value); }
    }

    public void SetDirection(JKAvatarDirection direction)
    {
        GetComponent<Animator>().SetInteger("direction", (int)direction);
    }
}
