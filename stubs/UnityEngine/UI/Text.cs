// Unity エンジンの代役 (stand-in for the Unity engine): UI.Text（文字列を保つだけ。ホストが毎フレーム読む）
namespace UnityEngine.UI {
  public class Text : Behaviour {
    public string text { get; set; } = "";
  }
}
