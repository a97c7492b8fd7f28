// Unity エンジンの代役 (stand-in for the Unity engine): 2D physics, kept plain — 当たり判定（軸平行の箱）
namespace UnityEngine {
  public class Collider2D : Behaviour {
    public Vector2 offset;
    public bool isTrigger;

    internal virtual Vector2 BoxSize { get { return new Vector2(1f, 1f); } }

    // 自分か親の Rigidbody2D（Unity の attachedRigidbody）
    internal Rigidbody2D Body {
      get {
        for (Transform t = transform; t != null; t = t.parent) {
          Rigidbody2D rb = t.gameObject.GetComponent<Rigidbody2D>();
          if (rb != null) return rb;
        }
        return null;
      }
    }

    // 中心 = 位置 + offset×スケール（x は向きで反転）、大きさ = size×|スケール|、0 なら 1×1
    internal Physics2D.Box Box {
      // This stub ignores rotation and treats capsules as boxes, unlike Unity, where colliders
      // rotate with their transform and CapsuleCollider2D has round ends.
      get {
        float sx = 1f, sy = 1f;
        for (Transform t = transform; t != null; t = t.parent) { sx *= t.localScale.x; sy *= t.localScale.y; }
        Vector2 size = BoxSize;
        float w = (size.x == 0f ? 1f : size.x) * System.Math.Abs(sx) * 0.5f;
        float h = (size.y == 0f ? 1f : size.y) * System.Math.Abs(sy) * 0.5f;
        Vector3 pos = transform.position;
        float cx = pos.x + offset.x * sx, cy = pos.y + offset.y * sy;
        return new Physics2D.Box { x0 = cx - w, y0 = cy - h, x1 = cx + w, y1 = cy + h };
      }
    }
  }

  public class BoxCollider2D : Collider2D {
    public Vector2 size = new Vector2(1f, 1f);
    internal override Vector2 BoxSize { get { return size; } }
  }

  public class CapsuleCollider2D : Collider2D {
    public Vector2 size = new Vector2(1f, 1f);
    internal override Vector2 BoxSize { get { return size; } }
  }
}
