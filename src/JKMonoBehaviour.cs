using System;
using System.Collections;

using UnityEngine;

/// <summary>
/// The base of the game's components.
/// </summary>
public class JKMonoBehaviour : MonoBehaviour
{
    /// <summary>
    /// Runs action once, seconds later.
    /// </summary>
    public void DelayActionWithSeconds(Action action, float seconds)
    {
        StartCoroutine(DelayAction(action, seconds));
    }

    private IEnumerator DelayAction(Action action, float seconds)
    {
        yield return new WaitForSeconds(seconds);
        action();
    }
}
