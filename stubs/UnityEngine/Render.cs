// Unity エンジンの代役 (stand-in for the Unity engine): 表示・音まわり（値を保つだけで描画も再生もしない）
using System.Collections.Generic;

namespace UnityEngine {
  public class Animator : Behaviour {
    Dictionary<string, bool> bools = new Dictionary<string, bool>();
    Dictionary<string, int> ints = new Dictionary<string, int>();

    /// <summary>
    /// The trigger stays true until ResetTrigger is called, whereas Unity clears a trigger by
    /// itself once a transition consumes it.
    /// </summary>
    public void SetTrigger(string name) { bools[name] = true; }
    public void ResetTrigger(string name) { bools[name] = false; }
    public void SetBool(string name, bool value) { bools[name] = value; }
    public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    public void SetInteger(string name, int value) { ints[name] = value; }
    public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
    public void Play(int stateNameHash, int layer, float normalizedTime) { }   // クリップは無い
  }

  public struct AnimatorStateInfo {
    public int fullPathHash { get; internal set; }
  }

  public class Material : Object {
    public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
  }

  public class Renderer : Component {
    Material mat;
    public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    public int sortingOrder { get; set; }
  }

  public class SpriteRenderer : Renderer {
  }

  public class AudioSource : Behaviour {
    public float volume { get; set; } = 1f;
    public float time { get; set; }
  }

  public class Camera : Behaviour {
    public float orthographicSize { get; set; } = 5f;

    // タグ MainCamera のアクティブなカメラ（最初のもの）
    public static Camera main {
      get {
        foreach (Component c in Engine.comps) {
          if (c is Camera cam && !cam.destroyed && cam.enabled && cam.tag == "MainCamera" && cam.gameObject.activeInHierarchy && cam.gameObject.InScene) return cam;
        }
        return null;
      }
    }
  }

  public static class RectTransformUtility {
    // 画面座標 = ワールド座標（そのまま）
    public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return worldPoint; }
  }
}
