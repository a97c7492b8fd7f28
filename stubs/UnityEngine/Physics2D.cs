// Unity エンジンの代役 (stand-in for the Unity engine): 2D physics, kept plain
// 重力・速度で移動、剛体のない非トリガー（壁・床）で止まる、床の上は摩擦、箱の重なりでメッセージ。
// 剛体どうしは押し合わない（メッセージのみ）。回転はしない。
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine {
  public static class Physics2D {
    const float GRAVITY = 9.81f;    // 重力加速度 ×gravityScale
    const float FRICTION = 20f;     // 床に載っている間の減速 (u/s²)：6 u/s が 0.3 s で止まる
    const float SKIN = 0.01f;       // 接している（触れている）とみなす隙間

    internal struct Box { public float x0, y0, x1, y1; }

    // 接触中の組（相手どうし、トリガーか）
    class Contact { public Collider2D a, b; public Rigidbody2D ra, rb; public bool trg; public Vector2 pt; }
    struct Pair : System.IEquatable<Pair> {
      public Collider2D a, b;
      public bool Equals(Pair o) {
        return (ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b)) || (ReferenceEquals(a, o.b) && ReferenceEquals(b, o.a));
      }
      public override int GetHashCode() { return RuntimeHelpers.GetHashCode(a) ^ RuntimeHelpers.GetHashCode(b); }
    }

    static readonly bool[,] ignoreMatrix = new bool[32, 32];
    static Dictionary<Pair, Contact> contacts = new Dictionary<Pair, Contact>();

    public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) {
      ignoreMatrix[layer1, layer2] = ignore;
      ignoreMatrix[layer2, layer1] = ignore;
    }

    public static bool GetIgnoreLayerCollision(int layer1, int layer2) {
      return ignoreMatrix[layer1, layer2];
    }

    // Engine.Reset から：行列と接触中の組を消す
    internal static void ResetMatrix() {
      System.Array.Clear(ignoreMatrix, 0, ignoreMatrix.Length);
      contacts.Clear();
    }

    // Engine.Step から毎フレーム（Start の後、Update の前）
    internal static void Simulate(float dt) {
      List<Collider2D> cols = new List<Collider2D>();
      List<Rigidbody2D> bodies = new List<Rigidbody2D>();
      foreach (Collider2D c in Engine.FindAll<Collider2D>()) {
        if (!c.enabled || !c.gameObject.activeInHierarchy) continue;
        Rigidbody2D rb = c.Body;
        if (rb != null && !rb.simulated) continue;
        cols.Add(c);
        bodies.Add(rb);
      }
      // 壁・床：剛体のない非トリガー（動かないので先に箱を求める）
      List<Collider2D> solids = new List<Collider2D>();
      List<Box> solidBoxes = new List<Box>();
      for (int i = 0; i < cols.Count; i++) {
        if (bodies[i] == null && !cols[i].isTrigger) { solids.Add(cols[i]); solidBoxes.Add(cols[i].Box); }
      }
      foreach (Rigidbody2D rb in Engine.FindAll<Rigidbody2D>()) {
        if (rb.simulated && rb.gameObject.activeInHierarchy) MoveBody(rb, solids, solidBoxes, dt);
      }

      // 重なりを調べてから送る（受け手が状態を変えても今回の組は変わらない）
      List<Box> boxes = new List<Box>();
      foreach (Collider2D c in cols) boxes.Add(c.Box);
      Dictionary<Pair, Contact> now = new Dictionary<Pair, Contact>();
      List<Contact> enters = new List<Contact>(), stays = new List<Contact>();
      for (int i = 0; i < cols.Count; i++) {
        for (int j = i + 1; j < cols.Count; j++) {
          Rigidbody2D ra = bodies[i], rb = bodies[j];
          if (ReferenceEquals(ra, rb)) continue;  // 両方剛体なし、または同じ剛体
          if (!Meet(cols[i].gameObject.layer, cols[j].gameObject.layer)) continue;
          bool trg = cols[i].isTrigger || cols[j].isTrigger;
          float skin = (trg || (ra != null && rb != null)) ? 0f : SKIN;
          Box A = boxes[i], B = boxes[j];
          if (!(A.x0 < B.x1 + skin && B.x0 < A.x1 + skin && A.y0 < B.y1 + skin && B.y0 < A.y1 + skin)) continue;
          Pair p = new Pair { a = cols[i], b = cols[j] };
          // 接点は重なり（または隙間）の中心
          Vector2 pt = new Vector2((System.Math.Max(A.x0, B.x0) + System.Math.Min(A.x1, B.x1)) * 0.5f,
                                   (System.Math.Max(A.y0, B.y0) + System.Math.Min(A.y1, B.y1)) * 0.5f);
          Contact ct = new Contact { a = cols[i], b = cols[j], ra = ra, rb = rb, trg = trg, pt = pt };
          now[p] = ct;
          if (contacts.Remove(p)) stays.Add(ct); else enters.Add(ct);
        }
      }
      Dictionary<Pair, Contact> ended = contacts;
      contacts = now;

      foreach (Contact ct in ended.Values) {
        if (ct.trg) SendPair(ct, "OnTriggerExit2D");
      }
      foreach (Contact ct in enters) SendPair(ct, ct.trg ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
      foreach (Contact ct in stays) SendPair(ct, ct.trg ? "OnTriggerStay2D" : "OnCollisionStay2D");
    }

    static bool Meet(int layer1, int layer2) {
      return !ignoreMatrix[layer1, layer2];
    }

    // 重力・摩擦・拘束のあと、x → y の順に動かし、壁・床（剛体のない非トリガー）で止める
    static void MoveBody(Rigidbody2D rb, List<Collider2D> solidCols, List<Box> solidBoxes, float dt) {
      bool has = false;
      Box me = new Box();
      foreach (Component k in rb.gameObject.components) {
        if (!(k is Collider2D c) || c.destroyed || !c.enabled || c.isTrigger) continue;
        Box b = c.Box;
        if (has) {
          me = new Box { x0 = System.Math.Min(me.x0, b.x0), y0 = System.Math.Min(me.y0, b.y0),
                         x1 = System.Math.Max(me.x1, b.x1), y1 = System.Math.Max(me.y1, b.y1) };
        } else {
          me = b;
        }
        has = true;
      }
      List<Box> solids = new List<Box>();
      for (int i = 0; has && i < solidCols.Count; i++) {
        if (Meet(rb.gameObject.layer, solidCols[i].gameObject.layer)) solids.Add(solidBoxes[i]);
      }

      Vector2 v = rb.velocity;
      bool ground = false;
      foreach (Box s in solids) {
        if (me.x0 < s.x1 && s.x0 < me.x1 && System.Math.Abs(me.y0 - s.y1) <= SKIN) ground = true;
      }
      v.y -= GRAVITY * rb.gravityScale * dt;
      if (ground) {
        float f = FRICTION * dt;
        v.x = System.Math.Abs(v.x) <= f ? 0f : v.x - System.Math.Sign(v.x) * f;
      }
      if ((rb.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0f;
      if ((rb.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0f;
      if ((rb.constraints & RigidbodyConstraints2D.FreezeRotation) != 0) rb.angularVelocity = 0f;

      float dx = v.x * dt;
      foreach (Box s in solids) {
        if (me.y0 >= s.y1 - SKIN || me.y1 <= s.y0 + SKIN) continue;
        if (dx > 0f && me.x1 <= s.x0 + SKIN && me.x1 + dx > s.x0) { dx = s.x0 - me.x1; v.x = 0f; }
        else if (dx < 0f && me.x0 >= s.x1 - SKIN && me.x0 + dx < s.x1) { dx = s.x1 - me.x0; v.x = 0f; }
      }
      me.x0 += dx; me.x1 += dx;
      float dy = v.y * dt;
      foreach (Box s in solids) {
        if (me.x0 >= s.x1 - SKIN || me.x1 <= s.x0 + SKIN) continue;
        if (dy > 0f && me.y1 <= s.y0 + SKIN && me.y1 + dy > s.y0) { dy = s.y0 - me.y1; v.y = 0f; }
        else if (dy < 0f && me.y0 >= s.y1 - SKIN && me.y0 + dy < s.y1) { dy = s.y1 - me.y0; v.y = 0f; }
      }
      rb.velocity = v;
      rb.transform.position = rb.transform.position + new Vector3(dx, dy, 0f);
    }

    // 両側へ：コライダーのオブジェクトと、剛体が別のオブジェクトならそちらにも
    static void SendPair(Contact ct, string msg) {
      bool trg = msg.StartsWith("OnTrigger");
      Send(ct.a, ct.ra, msg, trg ? (object)ct.b : Hit(ct.b, ct.pt));
      Send(ct.b, ct.rb, msg, trg ? (object)ct.a : Hit(ct.a, ct.pt));
    }

    static void Send(Collider2D self, Rigidbody2D body, string msg, object arg) {
      if (self == null || !self.gameObject.activeInHierarchy) return;
      self.gameObject.SendMessageAll(msg, arg);
      if (body != null && body.gameObject != self.gameObject) body.gameObject.SendMessageAll(msg, arg);
    }

    static Collision2D Hit(Collider2D other, Vector2 pt) {
      return new Collision2D { gameObject = other.gameObject, transform = other.transform,
                               contacts = new ContactPoint2D[] { new ContactPoint2D { point = pt } } };
    }
  }
}
