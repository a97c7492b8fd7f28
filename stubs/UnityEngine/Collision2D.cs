// Unity エンジンの代役 (stand-in for the Unity engine): 2D physics, kept plain — 衝突情報と列挙
namespace UnityEngine {
  // 衝突相手の情報（OnCollisionEnter2D/Stay2D の引数）
  public class Collision2D {
    public GameObject gameObject { get; internal set; }
    public Transform transform { get; internal set; }
    public ContactPoint2D[] contacts { get; internal set; }
  }

  public struct ContactPoint2D {
    public Vector2 point { get; internal set; }
  }

  public enum ForceMode2D { Force = 0, Impulse = 1 }

  [System.Flags]
  public enum RigidbodyConstraints2D {
    None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePosition = 3, FreezeRotation = 4, FreezeAll = 7
  }
}
