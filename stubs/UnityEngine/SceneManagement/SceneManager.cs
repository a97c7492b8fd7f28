// Unity エンジンの代役 (stand-in for the Unity engine): SceneManager / AsyncOperation（シーンはホストが登録した関数で作る）
using System;
using System.Collections.Generic;

namespace UnityEngine {
  public class AsyncOperation {
    public bool isDone { get; internal set; }
    public float progress { get; internal set; }
  }
}

namespace UnityEngine.SceneManagement {
  public static class SceneManager {
    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
    static string pending;
    static AsyncOperation pendingOp;
    static int pendingFrame;

    // ホスト用: シーン名と、そのシーンのオブジェクトを作る関数
    public static void Register(string name, Action build) { builders[name] = build; }
    public static string ActiveScene { get; private set; }
    public static event Action<string> Loaded;

    // フレーム中ならフレームの最後に、フレームの外（ホスト）からならすぐ読み込む
    public static void LoadScene(string sceneName) { Request(sceneName, -1); }

    // 非同期の読み込みは早くても次のフレームの最後に終わる
    public static AsyncOperation LoadSceneAsync(string sceneName) { return Request(sceneName, Engine.Frame); }

    static AsyncOperation Request(string sceneName, int frame) {
      var op = new AsyncOperation();
      pending = sceneName;
      pendingOp = op;
      pendingFrame = frame;
      if (!Engine.inFrame) LoadPending();
      return op;
    }

    // 今のシーンのオブジェクト（プレハブ以外）をすべて破棄し、登録された関数で作る
    internal static void LoadPending() {
      if (pending == null || (Engine.inFrame && Engine.Frame <= pendingFrame)) return;
      string name = pending;
      AsyncOperation op = pendingOp;
      pending = null;
      pendingOp = null;
      // An unregistered name prints a line and quits the application here, whereas Unity only logs
      // an error and keeps the current scene.
      if (!builders.TryGetValue(name, out Action build)) {
        Console.Out.WriteLine("[Scene] " + name + " not registered");
        Application.Quit();
        return;
      }
      foreach (GameObject go in Engine.SceneObjects()) {
        if (go.transform.parent is null) Engine.DestroyNow(go, true);
      }
      ActiveScene = name;
      build();
      op.progress = 1f;
      op.isDone = true;
      Loaded?.Invoke(name);
    }

    internal static void ResetAll() {
      builders.Clear();
      pending = null;
      pendingOp = null;
      ActiveScene = null;
      Loaded = null;
    }
  }
}
