using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// ロード中表示管理クラス
/// </summary>
public class LoadingProc : MonoBehaviour
{
    public Text TextLdg;

    /// <summary>
    /// テキスト表示状態制御
    /// </summary>
    /// <param name="active">true：ON / false：OFF</param>
    public void SetTextActive(bool active)
    {
        TextLdg.gameObject.SetActive(active);
    }


    /// <summary>
    /// ロード状態表示変更
    /// </summary>
    /// <param name="progress">ロード状態値</param>
    public void SetLoadValue(float progress)
    {
        // Progress 0..1 is truncated to a percent, so 0.456 shows "45%". D2 pads single digits, so
        // 0.05 shows "05%".
        int value = (int)(progress * 100);
        string loadVal = "Now Loading... " + value.ToString("D2") + "%";
        TextLdg.text = loadVal;
    }

}
