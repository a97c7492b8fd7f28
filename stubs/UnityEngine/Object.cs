// Unity エンジンの代役 (stand-in for the Unity engine): Object (破棄・null 比較・Instantiate)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
  public class Object {
    internal bool destroyed;
    string objName = "";

    public virtual string name { get { return objName; } set { objName = value; } }

    // 破棄済みは null と等しい
    public static bool operator ==(Object a, Object b) {
      bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
      if (an || bn) return an && bn;
      return ReferenceEquals(a, b);
    }
    public static bool operator !=(Object a, Object b) { return !(a == b); }
    public static implicit operator bool(Object exists) { return exists != null; }
    public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && destroyed; }
    public override int GetHashCode() { return base.GetHashCode(); }

    // フレームの最後に破棄
    public static void Destroy(Object obj) {
      if (obj == null || Engine.destroyQueue.Contains(obj)) return;
      Engine.destroyQueue.Add(obj);
    }

    // すぐ破棄（親から外す）。null は何もしない
    public static void DestroyImmediate(Object obj) {
      if (obj == null) return;
      Engine.DestroyNow(obj, true);
    }

    public static T Instantiate<T>(T original) where T : Object {
      return Clone(original, null);
    }

    // 親の下に置く（プレハブのローカル位置を新しい親からの位置として保つ）
    public static T Instantiate<T>(T original, Transform parent) where T : Object {
      return Clone(original, parent);
    }

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object {
      T copy = Clone(original, parent);
      Transform t = copy is GameObject g ? g.transform : ((Component)(Object)copy).transform;
      t.position = position;
      t.rotation = rotation;
      return copy;
    }

    static T Clone<T>(T original, Transform parent) where T : Object {
      GameObject src = original is Component oc ? oc.gameObject : (GameObject)(Object)original;
      var map = new Dictionary<Object, Object>();
      GameObject root = CopyTree(src, map);
      root.name = src.name + "(Clone)";
      if (parent != null) root.transform.SetParentLocal(parent);
      foreach (KeyValuePair<Object, Object> kv in map) {
        if (kv.Key is Component c) CopyFields(c, (Component)kv.Value, map);
      }
      if (parent == null) root.transform.position = src.transform.position;
      return (T)map[original];
    }

    // 階層をたどってオブジェクトとコンポーネントを作る（生成順 = 実行順）
    static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map) {
      var go = new GameObject(src.name);
      go.tag = src.tag;
      go.layer = src.layer;
      go.active = src.activeSelf;
      map[src] = go;
      foreach (Component c in src.components) {
        if (c.destroyed) continue;
        if (c is Transform) {
          if (c.GetType() != typeof(Transform)) go.ReplaceTransform((Transform)Activator.CreateInstance(c.GetType(), true));
          map[c] = go.transform;
          continue;
        }
        map[c] = go.AddComponent(c.GetType());
      }
      foreach (Transform ch in src.transform.children) {
        if (ch.destroyed) continue;
        GameObject cg = CopyTree(ch.gameObject, map);
        cg.transform.SetParentLocal(go.transform);
      }
      return go;
    }

    static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

    // コピーするフィールド: エンジン部品は全部（識別用を除く）、スクリプトは public のみ（Unity のシリアライズ）
    static List<FieldInfo> FieldsOf(Type type) {
      if (fieldCache.TryGetValue(type, out List<FieldInfo> list)) return list;
      list = new List<FieldInfo>();
      bool engine = type.Assembly == typeof(Object).Assembly;
      for (Type t = type; t != typeof(Component); t = t.BaseType) {
        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
          if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
          bool eng = t.Assembly == typeof(Object).Assembly;
          if (t == typeof(MonoBehaviour) || (eng && t != typeof(Behaviour) && !engine)) continue;
          // Script fields are copied only when public, so private fields marked SerializeField,
          // which Unity's Instantiate copies, keep whatever the new component's constructor gave
          // them.
          if (!eng && !f.IsPublic) continue;
          list.Add(f);
        }
      }
      fieldCache[type] = list;
      return list;
    }

    static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map) {
      if (src is Transform st) {
        var dt = (Transform)dst;
        dt.localPosition = st.localPosition;
        dt.localScale = st.localScale;
        dt.rotation = st.rotation;
        return;
      }
      foreach (FieldInfo f in FieldsOf(src.GetType())) {
        object v = f.GetValue(src);
        if ((v is IEnumerable && !(v is string) && !(v is IList)) || v is Delegate) continue; // 実行時の集合は新しいもののまま
        f.SetValue(dst, MapValue(v, map));
      }
    }

    // 複製した階層の中を指す参照は複製先へ、リスト・配列は中身を同じように置き換えた新しいものに
    static object MapValue(object v, Dictionary<Object, Object> map) {
      if (v is Material mat) return new Material { color = mat.color };
      if (v is Object o) return map.TryGetValue(o, out Object m) ? m : v;
      if (v is Array arr) {
        Array na = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
        for (int i = 0; i < arr.Length; i++) na.SetValue(MapValue(arr.GetValue(i), map), i);
        return na;
      }
      if (v is IList list) {
        var nl = (IList)Activator.CreateInstance(v.GetType());
        foreach (object e in list) nl.Add(MapValue(e, map));
        return nl;
      }
      // Any other reference, such as an instance of a plain Serializable class, is shared by the
      // original and the clone, whereas Unity's Instantiate gives the clone its own copy.
      return v;
    }
  }
}
