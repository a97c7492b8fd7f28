// Unity エンジンの代役 (stand-in for the Unity engine): プレイヤーループ（ホストが 1 フレームずつ進める）
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine {
  public static class Engine {
    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static readonly List<Component> comps = new List<Component>();   // 追加・生成順 = 実行順
    internal static readonly List<Object> destroyQueue = new List<Object>();
    static readonly List<Routine> routines = new List<Routine>();
    static readonly List<InvokeReq> invokes = new List<InvokeReq>();
    static readonly Dictionary<(Type, string), Msg> msgCache = new Dictionary<(Type, string), Msg>();
    internal static double time;
    internal static bool inFrame;

    public static int Frame { get; private set; }

    class Routine {
      internal MonoBehaviour owner;
      internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
      internal int waitFrame;
      internal double waitTime;
      internal AsyncOperation waitOp;
      internal bool dead;
    }

    class InvokeReq {
      internal MonoBehaviour owner;
      internal string method;
      internal double due;
    }

    // 1 フレーム: Awake → Start → 物理 → Update → コルーチン → Invoke → 破棄 → シーン読み込み
    public static void Step() {
      inFrame = true;
      try {
        Frame++;
        Input.NextFrame();
        int n = comps.Count;
        for (int i = 0; i < n; i++) {
          if (comps[i] is MonoBehaviour mb) mb.canUpdate = Live(mb) && mb.enabled;
        }
        for (int i = 0; i < comps.Count; i++) {
          // Awake is deferred to this pass of a frame step, unlike Unity, which calls it as soon
          // as a component is added to an active GameObject.
          if (comps[i] is MonoBehaviour mb && !mb.awoken && Live(mb)) { mb.awoken = true; Send(mb, "Awake"); }
        }
        for (int i = 0; i < comps.Count; i++) {
          if (comps[i] is MonoBehaviour mb && mb.awoken && !mb.started && mb.enabled && Live(mb)) { mb.started = true; Send(mb, "Start"); }
        }
        Physics2D.Simulate(Time.deltaTime);
        for (int i = 0; i < n; i++) {
          if (comps[i] is MonoBehaviour mb && mb.canUpdate && mb.started && mb.enabled && Live(mb)) Send(mb, "Update");
        }
        RunRoutines();
        RunInvokes();
        FlushDestroy();
        SceneManagement.SceneManager.LoadPending();
        objects.RemoveAll(g => g.destroyed);
        comps.RemoveAll(c => c.destroyed);
        time += Time.deltaTime;
      } finally {
        inFrame = false;
      }
    }

    // すべて破棄（メッセージは送らない）。Application の終了フラグ・dataPath・version はそのまま
    public static void Reset() {
      foreach (GameObject g in objects) g.destroyed = true;
      foreach (Component c in comps) c.destroyed = true;
      objects.Clear();
      comps.Clear();
      destroyQueue.Clear();
      routines.Clear();
      invokes.Clear();
      SceneManagement.SceneManager.ResetAll();
      Input.ResetAll();
      Physics2D.ResetMatrix();
      time = 0;
      Frame = 0;
      inFrame = false;
    }

    // シーンにある T（アクティブでないものも）を生成順に
    public static IEnumerable<T> FindAll<T>() where T : Component {
      foreach (Component c in comps.ToArray()) {
        if (c is T t && !c.destroyed && c.gameObject.InScene) yield return t;
      }
    }

    internal static IEnumerable<GameObject> SceneObjects() {
      foreach (GameObject g in objects.ToArray()) {
        if (!g.destroyed && g.InScene) yield return g;
      }
    }

    static bool Live(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy && c.gameObject.InScene; }

    // ---- メッセージ（名前で探す、private も基底クラスのものも）----
    class Msg {
      internal MethodInfo m;
      internal Type arg;   // 引数 1 つならその型
    }

    static Msg FindMessage(Type type, string name) {
      if (msgCache.TryGetValue((type, name), out Msg msg)) return msg;
      for (Type t = type; msg == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
        foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
          ParameterInfo[] ps = mi.GetParameters();
          if (mi.Name == name && ps.Length <= 1) { msg = new Msg { m = mi, arg = ps.Length == 1 ? ps[0].ParameterType : null }; break; }
        }
      }
      msgCache[(type, name)] = msg;
      return msg;
    }

    // 引数なし、または引数 1 つ（型が合うもの）のメソッドを呼ぶ。例外は表示して続ける
    internal static object CallMessage(MonoBehaviour mb, string name, object arg) {
      Msg msg = FindMessage(mb.GetType(), name);
      if (msg == null || (msg.arg != null && !msg.arg.IsInstanceOfType(arg))) return null;
      try {
        return msg.m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, msg.arg == null ? null : new object[] { arg }, null);
      } catch (Exception ex) {
        LogException(ex);
        return null;
      }
    }

    // ループからの呼び出し（IEnumerator を返す Start などはコルーチンとして動かす）
    static void Send(MonoBehaviour mb, string name) {
      if (CallMessage(mb, name, null) is IEnumerator e) StartRoutine(mb, e);
    }

    internal static void LogException(Exception ex) {
      MethodBase at = new StackTrace(ex, false).GetFrame(0)?.GetMethod();
      Console.Out.WriteLine("[Exception] " + ex.GetType().Name + ": " + ex.Message
        + (at == null ? "" : " at " + at.DeclaringType?.Name + "." + at.Name));
    }

    // ---- コルーチン ----
    internal static void StartRoutine(MonoBehaviour owner, IEnumerator e) {
      var r = new Routine { owner = owner };
      r.stack.Push(e);
      routines.Add(r);
      Advance(r);
    }

    // 次の待ちまで進める（入れ子の IEnumerator はその場で始める）
    static void Advance(Routine r) {
      while (r.stack.Count > 0) {
        IEnumerator e = r.stack.Peek();
        bool more;
        try {
          more = e.MoveNext();
        } catch (Exception ex) {
          LogException(ex);
          break;
        }
        if (!more) { r.stack.Pop(); continue; }
        object y = e.Current;
        if (y is IEnumerator sub) { r.stack.Push(sub); continue; }
        r.waitFrame = Frame + 1;
        r.waitTime = y is WaitForSeconds w ? time + w.seconds : 0;
        r.waitOp = y as AsyncOperation;
        return;
      }
      r.dead = true;
    }

    static void RunRoutines() {
      int n = routines.Count;
      for (int i = 0; i < n; i++) {
        Routine r = routines[i];
        if (r.dead) continue;
        if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { r.dead = true; continue; }
        if (Frame < r.waitFrame || time + 1e-6 < r.waitTime || (r.waitOp != null && !r.waitOp.isDone)) continue;
        Advance(r);
      }
      routines.RemoveAll(r => r.dead);
    }

    // ---- Invoke ----
    internal static void AddInvoke(MonoBehaviour owner, string method, float delay) {
      invokes.Add(new InvokeReq { owner = owner, method = method, due = time + delay });
    }

    static void RunInvokes() {
      List<InvokeReq> due = invokes.FindAll(v => v.due <= time + 1e-6);
      invokes.RemoveAll(v => v.due <= time + 1e-6);
      foreach (InvokeReq v in due) {
        if (!v.owner.destroyed) CallMessage(v.owner, v.method, null);
      }
    }

    // ---- 破棄 ----
    static void FlushDestroy() {
      while (destroyQueue.Count > 0) {
        Object[] q = destroyQueue.ToArray();
        destroyQueue.Clear();
        foreach (Object o in q) DestroyNow(o, true);
      }
    }

    // OnDestroy を呼んでから破棄済みにする（親からはすぐ外す）
    internal static void DestroyNow(Object obj, bool message) {
      if (obj is null || obj.destroyed) return;
      if (obj is Component c && !(c is Transform)) {
        if (message && c is MonoBehaviour mb && mb.awoken) CallMessage(mb, "OnDestroy", null);
        c.destroyed = true;
        c.gameObject.components.Remove(c);
        return;
      }
      GameObject go = obj is Transform tr ? tr.gameObject : (GameObject)obj;
      go.transform.SetParentLocal(null);
      var all = new List<GameObject>();
      foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) all.Add(t.gameObject);
      if (message) {
        foreach (GameObject g in all) {
          foreach (Component k in g.components.ToArray()) {
            if (k is MonoBehaviour mb && mb.awoken && !mb.destroyed) CallMessage(mb, "OnDestroy", null);
          }
        }
      }
      foreach (GameObject g in all) {
        g.destroyed = true;
        foreach (Component k in g.components) k.destroyed = true;
      }
    }
  }
}
