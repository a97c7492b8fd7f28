// Unity エンジンの代役 (stand-in for the Unity engine): Time / Debug / Application / Screen / QualitySettings / LayerMask
using System;

namespace UnityEngine {
  public static class Time {
    /// <summary>
    /// This is always one sixtieth of a second, whatever time really passed, whereas Unity measures
    /// the last frame's duration.
    /// </summary>
    public static float deltaTime { get { return 1f / 60f; } }
    public static float time { get { return (float)Engine.time; } }
  }

  public static class Debug {
    public static void Log(object message) { Console.Out.WriteLine("[Log] " + message); }
  }

  public enum RuntimePlatform {
    OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
    LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
  }

  public static class Application {
    public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
    public static string dataPath { get; set; } = ".";
    public static string version { get; set; } = "1.0.0";
    public static string persistentDataPath { get { return dataPath; } }

    // ホスト用: Quit が呼ばれたら true
    public static bool QuitRequested { get; set; }

    public static void Quit() { QuitRequested = true; }
    public static void OpenURL(string url) { Console.Out.WriteLine("[OpenURL] " + url); }
  }

  public static class Screen {
    public static bool fullScreen { get; set; }
    /// <summary>
    /// Width and height are ignored, and only the fullscreen flag is kept.
    /// </summary>
    public static void SetResolution(int width, int height, bool fullscreen) { fullScreen = fullscreen; }
  }

  public static class QualitySettings {
    static int level = 5;
    public static string[] names { get { return new string[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" }; } }
    public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
  }

  public struct LayerMask {
    // Unity の組み込みレイヤーと、このゲームのレイヤー（8 から NameLyr の順）
    static readonly string[] names = {
      "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null,
      "Back", "Player", "PlayerPass", "Enemy", "EnemyPass", "EnemyThr", "AttckP", "AttckE",
      "AttckW", "PlayerInv", "EnemyDnf", "EnemyGrd", "EnemyEfcOnly", "Picture"
    };

    public static int NameToLayer(string layerName) { return layerName == null ? -1 : Array.IndexOf(names, layerName); }
  }
}
