// Stand-in for NGUI: only the members that src/, the example and the tests call.
using UnityEngine;

public static class NGUITools
{
    // An instance of prefab under parent, at local position zero, on parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var child = Object.Instantiate(prefab);
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(0, 0, 0);
        child.layer = parent.layer;
        return child;
    }
}

public class UILabel : MonoBehaviour
{
    public string text;
}
