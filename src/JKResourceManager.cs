using System;

using UnityEngine;

public class JKResourceManager
{
    /// <summary>
    /// Loads the building's prefab and calls completion(prefab, path) before returning; prefab is
    /// null where there is none.
    /// </summary>
    public static void GetBuildingPrefab(int buildingId, Action<GameObject, string> completion, bool isActiveRoadTest = false)
    {
        var path = "Building/building_" + buildingId;
        completion(Resources.Load<GameObject>(path), path);
    }
}
