// Unity エンジンの代役 (stand-in for the Unity engine): 2D physics, kept plain — 剛体（質量1）
namespace UnityEngine {
  public class Rigidbody2D : Component {
    public Vector2 velocity;
    public float gravityScale = 1f;
    public float angularVelocity;   // 保持のみ（見た目の回転はしない）
    public RigidbodyConstraints2D constraints;
    public bool simulated = true;   // false: 移動も接触もしない

    // Force: Δv = F·Δt（質量1）、Impulse: Δv = F
    public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) {
      velocity += mode == ForceMode2D.Impulse ? force : force * Time.deltaTime;
    }

    public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force) {
      angularVelocity += mode == ForceMode2D.Impulse ? torque : torque * Time.deltaTime;
    }
  }
}
