// Unity エンジンの代役 (stand-in for the Unity engine): 2D physics, kept plain
// 重力・速度で移動、剛体のない非トリガー（壁・床）で止まる、床の上は摩擦、箱の重なりでメッセージ。
// 剛体どうし（非トリガー）は重なりの浅い向きへ半分ずつ押し戻す。回転はしない。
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
          float skin = trg ? 0f : SKIN;
          Box A = boxes[i], B = boxes[j];
          // Each collider is tested only through its axis-aligned Box, so circles and capsules
          // meet as rectangles, unlike Unity, which uses each collider's real shape.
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
      foreach (Contact ct in now.Values) {
        if (!ct.trg && ct.ra != null && ct.rb != null) Separate(ct, solids, solidBoxes);
      }

      foreach (Contact ct in ended.Values) {
        // Ended pairs raise only OnTriggerExit2D, and no OnCollisionExit2D is ever sent here,
        // though Unity sends it when a collision ends.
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
      float step = 0f;   // カプセルは下の丸みで低い段に乗り上げる（半径の 3/4 まで：走る力が重力に勝つ角度の目安）
      foreach (Component k in rb.gameObject.components) {
        if (!(k is Collider2D c) || c.destroyed || !c.enabled || c.isTrigger) continue;
        Box b = c.Box;
        if (c is CapsuleCollider2D cc) step = System.Math.Max(step, System.Math.Min(cc.size.x, cc.size.y) * 0.375f);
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
      // 壁・床にめり込んでいれば浅い向きへ押し出す（床を上げたエリアに置かれた時など）
      foreach (Box s in solids) {
        float ox = System.Math.Min(me.x1 - s.x0, s.x1 - me.x0), oy = System.Math.Min(me.y1 - s.y0, s.y1 - me.y0);
        if (ox <= SKIN || oy <= SKIN) continue;
        float px = ox < oy ? (me.x0 + me.x1 < s.x0 + s.x1 ? -ox : ox) : 0f, py = ox < oy ? 0f : (me.y0 + me.y1 < s.y0 + s.y1 ? -oy : oy);
        me.x0 += px; me.x1 += px; me.y0 += py; me.y1 += py;
        rb.transform.position = rb.transform.position + new Vector3(px, py, 0f);
      }

      Vector2 v = rb.velocity;
      bool ground = false;
      foreach (Box s in solids) {
        if (me.x0 < s.x1 && s.x0 < me.x1 && System.Math.Abs(me.y0 - s.y1) <= SKIN) ground = true;
      }
      v.y -= GRAVITY * rb.gravityScale * dt;
      if (ground) {
        // Friction is one fixed deceleration on any floor, with none of the per-material friction
        // coefficients Unity uses.
        float f = FRICTION * dt;
        v.x = System.Math.Abs(v.x) <= f ? 0f : v.x - System.Math.Sign(v.x) * f;
      }
      if ((rb.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0f;
      if ((rb.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0f;
      if ((rb.constraints & RigidbodyConstraints2D.FreezeRotation) != 0) rb.angularVelocity = 0f;

      float dx = v.x * dt;
      foreach (Box s in solids) {
        if (me.y0 >= s.y1 - SKIN || me.y1 <= s.y0 + SKIN || s.y1 - me.y0 <= step) continue;
        if (dx > 0f && me.x1 <= s.x0 + SKIN && me.x1 + dx > s.x0) { dx = s.x0 - me.x1; v.x = 0f; }
        else if (dx < 0f && me.x0 >= s.x1 - SKIN && me.x0 + dx < s.x1) { dx = s.x1 - me.x0; v.x = 0f; }
      }
      me.x0 += dx; me.x1 += dx;
      float lift = 0f;
      foreach (Box s in solids) {
        if (me.x0 < s.x1 - SKIN && s.x0 + SKIN < me.x1 && s.y1 - me.y0 > SKIN && s.y1 - me.y0 <= step) lift = System.Math.Max(lift, s.y1 - me.y0);
      }
      if (lift > 0f) { me.y0 += lift; me.y1 += lift; if (v.y < 0f) v.y = 0f; }
      float dy = v.y * dt;
      foreach (Box s in solids) {
        if (me.x0 >= s.x1 - SKIN || me.x1 <= s.x0 + SKIN) continue;
        if (dy > 0f && me.y1 <= s.y0 + SKIN && me.y1 + dy > s.y0) { dy = s.y0 - me.y1; v.y = 0f; }
        else if (dy < 0f && me.y0 >= s.y1 - SKIN && me.y0 + dy < s.y1) { dy = s.y1 - me.y0; v.y = 0f; }
      }
      rb.velocity = v;
      rb.transform.position = rb.transform.position + new Vector3(dx, lift + dy, 0f);
    }

    // 剛体どうしの重なり：浅い軸で半分ずつ（壁・床で止まった分は相手が）押し戻し、上に載った側の落下を止める
    static void Separate(Contact ct, List<Collider2D> solidCols, List<Box> solidBoxes) {
      Box A = ct.a.Box, B = ct.b.Box;
      float ox = System.Math.Min(A.x1, B.x1) - System.Math.Max(A.x0, B.x0);
      float oy = System.Math.Min(A.y1, B.y1) - System.Math.Max(A.y0, B.y0);
      if (ox <= 0f || oy <= 0f) return;
      bool alongX = ox <= oy;
      float d = alongX ? ox : oy;
      float dir = alongX ? (A.x0 + A.x1 < B.x0 + B.x1 ? -1f : 1f) : (A.y0 + A.y1 < B.y0 + B.y1 ? -1f : 1f);  // A の押される向き
      // Bodies have no mass here, so each is first pushed half the overlap, whereas Unity shares
      // the correction by mass.
      float da = Push(ct.ra, A, dir * d * 0.5f, alongX, solidCols, solidBoxes);
      float db = Push(ct.rb, B, -dir * (d - System.Math.Abs(da)), alongX, solidCols, solidBoxes);
      if (alongX) { A.x0 += da; A.x1 += da; } else { A.y0 += da; A.y1 += da; }
      if (System.Math.Abs(da) + System.Math.Abs(db) < d)
        Push(ct.ra, A, dir * (d - System.Math.Abs(da) - System.Math.Abs(db)), alongX, solidCols, solidBoxes);
      Rigidbody2D upper = dir > 0f ? ct.ra : ct.rb;
      if (!alongX && upper.velocity.y < 0f) upper.velocity = new Vector2(upper.velocity.x, 0f);
    }

    // 剛体を軸に沿って d 動かす（拘束された軸は動かず、壁・床の手前で止まる）。動いた量を返す
    static float Push(Rigidbody2D rb, Box me, float d, bool alongX, List<Collider2D> solidCols, List<Box> solidBoxes) {
      if ((rb.constraints & (alongX ? RigidbodyConstraints2D.FreezePositionX : RigidbodyConstraints2D.FreezePositionY)) != 0) return 0f;
      for (int i = 0; i < solidCols.Count; i++) {
        if (!Meet(rb.gameObject.layer, solidCols[i].gameObject.layer)) continue;
        Box s = solidBoxes[i];
        float a0 = alongX ? me.x0 : me.y0, a1 = alongX ? me.x1 : me.y1, s0 = alongX ? s.x0 : s.y0, s1 = alongX ? s.x1 : s.y1;
        float b0 = alongX ? me.y0 : me.x0, b1 = alongX ? me.y1 : me.x1, t0 = alongX ? s.y0 : s.x0, t1 = alongX ? s.y1 : s.x1;
        if (b0 >= t1 - SKIN || b1 <= t0 + SKIN) continue;
        if (d > 0f && a1 <= s0 + SKIN) d = System.Math.Min(d, System.Math.Max(0f, s0 - a1));
        else if (d < 0f && a0 >= s1 - SKIN) d = System.Math.Max(d, System.Math.Min(0f, s1 - a0));
      }
      rb.transform.position = rb.transform.position + (alongX ? new Vector3(d, 0f, 0f) : new Vector3(0f, d, 0f));
      return d;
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

    /// <summary>
    /// The collision carries a single point, pt, while Unity reports points on the colliders' real
    /// surfaces.
    /// </summary>
    static Collision2D Hit(Collider2D other, Vector2 pt) {
      return new Collision2D { gameObject = other.gameObject, transform = other.transform,
                               contacts = new ContactPoint2D[] { new ContactPoint2D { point = pt } } };
    }
  }
}
