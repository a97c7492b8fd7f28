/*
 * Once, 0.1 s after starting, hides the linked shadow if this object's y differs from PosYOnSdw;
 * it never shows the shadow again.
 */
using UnityEngine;

public class SetSdwCtrl : MonoBehaviour {
  public GameObject sdw;    // Shadow
  public float PosYOnSdw;   // 影を配置する地面のY座標

  float timerCheck = 0.1f;  // 自分の位置が地面Yとずれていたら、影の非表示処理を行う

  void Update() {
    if (timerCheck > 0f) {
      timerCheck -= Time.deltaTime;
      if (timerCheck <= 0f) {
        if (this.transform.position.y != PosYOnSdw) {
          sdw.GetComponent<SdwCtrl>().SetOnOff(false);
        }
      }
    }
  }
}
