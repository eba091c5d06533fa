// Stands in for the object-pool extension methods Spawn and Recycle: recycled objects wait,
// inactive, to be spawned again from the prefab they were copied from.
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPoolExtensions
{
    static readonly Dictionary<GameObject, Stack<GameObject>> pools = new Dictionary<GameObject, Stack<GameObject>>();
    static readonly Dictionary<GameObject, GameObject> prefabs = new Dictionary<GameObject, GameObject>();

    /// <summary>A recycled copy of the prefab, or a new one.</summary>
    public static GameObject Spawn(this GameObject prefab)
    {
        GameObject copy = null;
        if (pools.TryGetValue(prefab, out Stack<GameObject> pool))
            while (pool.Count > 0 && copy == null)
                copy = pool.Pop();
        if (copy == null)
        {
            copy = Object.Instantiate(prefab);
            prefabs[copy] = prefab;
        }
        copy.SetActive(true);
        return copy;
    }

    /// <summary>A spawned object goes back to its pool; anything else is destroyed.</summary>
    public static void Recycle<T>(this T obj) where T : Component
    {
        GameObject go = obj.gameObject;
        if (!prefabs.TryGetValue(go, out GameObject prefab))
        {
            Object.Destroy(go);
            return;
        }
        go.SetActive(false);
        go.transform.SetParent(null, false);
        if (!pools.TryGetValue(prefab, out Stack<GameObject> pool))
            pools[prefab] = pool = new Stack<GameObject>();
        pool.Push(go);
    }
}
