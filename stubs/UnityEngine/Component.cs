// Unity エンジンの代役 (stand-in for the Unity engine): Component / Behaviour / MonoBehaviour と属性・待ち命令
using System;
using System.Collections;

namespace UnityEngine {
  public class Component : Object {
    internal GameObject go;

    public GameObject gameObject { get { return go; } }
    public Transform transform { get { return go.transform; } }
    public string tag { get { return go.tag; } set { go.tag = value; } }
    public override string name { get { return go.name; } set { go.name = value; } }

    public T GetComponent<T>() { return go.GetComponent<T>(); }
    public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
  }

  public class Behaviour : Component {
    public bool enabled { get; set; } = true;
  }

  public class MonoBehaviour : Behaviour {
    internal bool awoken, started, canUpdate;

    // 最初の yield まではその場で進める
    public void StartCoroutine(IEnumerator routine) {
      Engine.StartRoutine(this, routine);
    }

    public void StartCoroutine(string methodName) {
      if (Engine.CallMessage(this, methodName, null) is IEnumerator e) StartCoroutine(e);
    }

    public void Invoke(string methodName, float time) {
      Engine.AddInvoke(this, methodName, time);
    }
  }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public class RequireComponent : Attribute {
    /// <summary>
    /// The required type is ignored in this stub, unlike Unity, which adds the required component
    /// automatically when this one is added.
    /// </summary>
    public RequireComponent(Type requiredComponent) { }
  }

  public class WaitForSeconds {
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }
}
