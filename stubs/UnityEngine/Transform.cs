// Unity エンジンの代役 (stand-in for the Unity engine): Transform / RectTransform
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
  // 位置 = 親の位置 + localPosition（親の回転・拡大は位置に掛けない）、rotation は自分の回転
  public class Transform : Component, IEnumerable {
    internal Transform parentT;
    internal readonly List<Transform> children = new List<Transform>();

    public Vector3 localPosition { get; set; }
    public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
    public Quaternion rotation { get; set; } = Quaternion.identity;

    public Vector3 position {
      get { return parentT is null ? localPosition : parentT.position + localPosition; }
      set { localPosition = parentT is null ? value : value - parentT.position; }
    }

    // Unity の parent = と同じくワールド位置を保つ
    public Transform parent {
      get { return parentT; }
      set { Vector3 p = position; SetParentLocal(value); position = p; }
    }

    internal void SetParentLocal(Transform p) {
      if (!(parentT is null)) parentT.children.Remove(this);
      parentT = p;
      if (!(p is null)) p.children.Add(this);
    }

    public int childCount { get { return children.Count; } }
    public Transform GetChild(int index) { return children[index]; }

    // 直下の子を名前で
    public Transform Find(string name) {
      // A path such as "a/b" matches no child in this stub, unlike Unity's Find, which follows
      // slash-separated names down through grandchildren.
      foreach (Transform t in children) {
        if (t.name == name) return t;
      }
      return null;
    }

    public void Rotate(Vector3 eulers) { rotation = Quaternion.Mul(rotation, Quaternion.Euler(eulers.x, eulers.y, eulers.z)); }
    public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

    // 回転に従う右向き
    public Vector3 right {
      get {
        Quaternion q = rotation;
        return new Vector3(1f - 2f * (q.y * q.y + q.z * q.z), 2f * (q.x * q.y + q.w * q.z), 2f * (q.x * q.z - q.w * q.y));
      }
    }

    public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
  }

  public class RectTransform : Transform {
  }
}
