/*
 * Keeps inactive GameObjects in static lists for reuse. Create hands out a pooled object or a new
 * instance, reparents it and resets its local scale and position. Destroy parks an object under
 * the scene object "Pool", deactivates it and lists it once.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolManager
{
    public static Transform mPool = null;
    public static List<GameObject> mNorrotoItem = new List<GameObject>();
    public static List<GameObject> mServiceInfo = new List<GameObject>();

    public static GameObject CreateNorrotoItem(GameObject prefab, Transform parent)
    {
        return Create(mNorrotoItem, prefab, parent);
    }

    public static void DestroyNorrotoItem(GameObject prefab)
    {
        Destroy(mNorrotoItem, prefab);
    }

    static GameObject Create(List<GameObject> objects, GameObject prefab, Transform parent)
    {
        GameObject obj = null;
        // The prefab is used only when the list is empty. Otherwise the oldest returned object is
        // reused, whatever prefab it came from.
        if (objects.Count > 0)
        {
            obj = objects[0];
            objects.RemoveAt(0);
            obj.SetActive(true);
        }
        else
        {
            obj = GameObject.Instantiate<GameObject>(prefab);
        }

        obj.transform.SetParent(parent, false);
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        // Instantiate appends "(Clone)", so "Part(Clone)" becomes "Part", which is the name the
        // name-matching overload compares.
        obj.name = obj.name.Replace("(Clone)", string.Empty);

        return obj;
    }

    static GameObject Create(List<GameObject> objects, GameObject prefab, Transform parent, string name)
    {
        GameObject obj = null;
        // Reuses only an object with a matching name. Otherwise it makes a new instance, even if
        // other objects are pooled.
        GameObject temp = objects.Find(item => item.name == name);
        if (temp != null)
        {
            obj = temp;
            objects.Remove(obj);
            obj.SetActive(true);
        }
        else
        {
            obj = GameObject.Instantiate<GameObject>(prefab);
        }

        obj.transform.SetParent(parent, false);
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        obj.name = obj.name.Replace("(Clone)", string.Empty);

        return obj;
    }

    static void Destroy(List<GameObject> objects, GameObject obj)
    {
        if (mPool == null)
        {
            // Cached after the first lookup. GameObject.Find sees only active objects.
            mPool = GameObject.Find("Pool").transform;
        }
        obj.transform.SetParent(mPool);
        obj.SetActive(false);
        // Keeps an object returned twice from being listed twice.
        if (objects.IndexOf(obj) == -1)
        {
            objects.Add(obj);
        }
    }
}
