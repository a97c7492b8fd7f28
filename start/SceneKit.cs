/*
 * Creates GameObjects from a name, an optional parent, an optional tag and component types, in
 * place of editor-built scenes and prefabs. Obj, Prefab and Child differ only in how the object is
 * created and parented; all of them go through Setup, which adds each component through Add.
 */
using System;
using UnityEngine;

// シーンを組み立てるための小道具（Unity のインスペクタとプレハブの代わり）
public static class Kit
{
    // シーン内のオブジェクト
    public static GameObject Obj(string name, Transform parent, string tag, params Type[] comps)
    {
        GameObject go = new GameObject(name);
        Setup(go, parent, tag, comps);
        return go;
    }

    // シーン外に置くプレハブ（Instantiate の元）
    public static GameObject Prefab(string name, string tag, params Type[] comps)
    {
        GameObject go = GameObject.CreatePrefab(name);
        Setup(go, null, tag, comps);
        return go;
    }

    // プレハブの子（親がプレハブならシーン外のまま）
    public static GameObject Child(GameObject parent, string name, params Type[] comps)
    {
        GameObject go = new GameObject(name);
        Setup(go, parent.transform, null, comps);
        return go;
    }

    public static Component Add(GameObject go, Type t)
    {
        // Closes the parameterless generic AddComponent over t by reflection, since the type is
        // only known at run time.
        return (Component)typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(t).Invoke(go, null);
    }

    static void Setup(GameObject go, Transform parent, string tag, Type[] comps)
    {
        if (parent != null) go.transform.parent = parent;
        if (tag != null) go.tag = tag;
        foreach (Type t in comps) Add(go, t);
    }
}
