// Unity エンジンの代役 (stand-in for the Unity engine): GameObject
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
  public class GameObject : Object {
    internal readonly List<Component> components = new List<Component>();
    internal bool active = true;
    internal bool isPrefab;

    /// <summary>
    /// Any string is kept here, unlike Unity, whose tag setter throws for a tag that is not defined
    /// in the project.
    /// </summary>
    public string tag { get; set; } = "Untagged";
    public int layer { get; set; }
    public Transform transform { get; private set; }

    public GameObject(string name) {
      this.name = name;
      transform = new Transform();
      Attach(transform);
      Engine.objects.Add(this);
    }

    // ホスト用: シーンに入らないプレハブを作る（後から子にしたものもプレハブの一部）
    public static GameObject CreatePrefab(string name) {
      return new GameObject(name) { isPrefab = true };
    }

    public bool activeSelf { get { return active; } }
    public bool activeInHierarchy { get { return active && (transform.parentT is null || transform.parentT.gameObject.activeInHierarchy); } }

    // プレハブとその子は false
    internal bool InScene {
      get {
        Transform t = transform;
        while (!(t.parentT is null)) t = t.parentT;
        return !destroyed && !t.gameObject.isPrefab;
      }
    }

    /// <summary>
    /// This only sets the flag, whereas Unity's SetActive also calls OnEnable or OnDisable on the
    /// object's components before it returns.
    /// </summary>
    public void SetActive(bool value) { active = value; }

    public T GetComponent<T>() {
      foreach (Component c in components) {
        if (!c.destroyed && c is T t) return t;
      }
      return default(T);
    }

    // 自分を含む子孫（アクティブなものだけ）を深さ優先で
    public T GetComponentInChildren<T>() {
      if (!activeInHierarchy) return default(T);
      T t = GetComponent<T>();
      if (t != null) return t;
      foreach (Transform ch in transform.children) {
        t = ch.gameObject.GetComponentInChildren<T>();
        if (t != null) return t;
      }
      return default(T);
    }

    public T[] GetComponentsInChildren<T>(bool includeInactive) {
      var list = new List<T>();
      Collect(list, includeInactive);
      return list.ToArray();
    }

    void Collect<T>(List<T> list, bool includeInactive) {
      if (destroyed || (!includeInactive && !activeInHierarchy)) return;
      foreach (Component c in components) {
        if (!c.destroyed && c is T t) list.Add(t);
      }
      foreach (Transform ch in transform.children) ch.gameObject.Collect(list, includeInactive);
    }

    // シーン内のアクティブなオブジェクトから名前で探す
    public static GameObject Find(string name) {
      foreach (GameObject go in Engine.objects) {
        // The name is compared whole, so a name containing '/' is not read as a hierarchy path the
        // way Unity's Find reads it.
        if (go.name == name && go.activeInHierarchy && go.InScene) return go;
      }
      return null;
    }

    public static GameObject FindGameObjectWithTag(string tag) {
      foreach (GameObject go in Engine.objects) {
        // A tag that is not defined just gives null in this stub, unlike Unity, which throws.
        if (go.tag == tag && go.activeInHierarchy && go.InScene) return go;
      }
      return null;
    }

    public T AddComponent<T>() where T : Component {
      return (T)AddComponent(typeof(T));
    }

    internal Component AddComponent(Type type) {
      var c = (Component)Activator.CreateInstance(type, true);
      if (c is Transform t) { ReplaceTransform(t); return t; }
      Attach(c);
      return c;
    }

    void Attach(Component c) {
      c.go = this;
      components.Add(c);
      Engine.comps.Add(c);
    }

    // Transform を RectTransform などに差し替える（親子と位置は引き継ぐ）
    internal void ReplaceTransform(Transform t) {
      Transform old = transform;
      t.go = this;
      t.localPosition = old.localPosition;
      t.localScale = old.localScale;
      t.rotation = old.rotation;
      t.parentT = old.parentT;
      if (!(t.parentT is null)) t.parentT.children[t.parentT.children.IndexOf(old)] = t;
      t.children.AddRange(old.children);
      foreach (Transform ch in t.children) ch.parentT = t;
      components[components.IndexOf(old)] = t;
      Engine.comps[Engine.comps.IndexOf(old)] = t;
      old.destroyed = true;
      transform = t;
    }

    // 物理から: そのメッセージを全 MonoBehaviour に送る（無効なものにも）
    internal void SendMessageAll(string method, object arg) {
      foreach (Component c in components.ToArray()) {
        if (c is MonoBehaviour mb && !mb.destroyed) Engine.CallMessage(mb, method, arg);
      }
    }
  }
}
