/*
 * Shows a single digit or percent-sign object out of eleven prefab children. SetText hides the
 * object for the current value and activates the one for the new value, so at most one object is
 * switched on by this class. Values equal to the current one are ignored, and none has no object,
 * so selecting it just hides the previous one.
 */
using UnityEngine;

/// <summary>
/// 数値描写テキスト制御
/// </summary>
public class TextNumCtrl : MonoBehaviour
{
    public GameObject textNum_0;            // 数値0
    public GameObject textNum_1;            // 数値1
    public GameObject textNum_2;            // 数値2
    public GameObject textNum_3;            // 数値3
    public GameObject textNum_4;            // 数値4
    public GameObject textNum_5;            // 数値5
    public GameObject textNum_6;            // 数値6
    public GameObject textNum_7;            // 数値7
    public GameObject textNum_8;            // 数値8
    public GameObject textNum_9;            // 数値9
    public GameObject textNum_Per;          // 数値%

    public enum Nums
    { n0, n1, n2, n3, n4, n5, n6, n7, n8, n9, nPer,
        none
    }

    /// <summary>
    /// Starts at none, so the first SetText only activates the new object and never deactivates
    /// anything.
    /// </summary>
    private Nums numsNow = Nums.none;

    /// <summary>
    /// テキストをセットする
    /// </summary>
    /// <param name="nums">Nums</param>
    public void SetText(Nums nums)
    {
        // Deactivation must happen before activation and before numsNow is overwritten, or the old
        // object would stay visible.
        if (nums != numsNow)
        {
            SetTextActive(numsNow, false);
            SetTextActive(nums, true);
            numsNow = nums;
        }
    }

    /// <summary>
    /// テキスト描写状態を指定する
    /// </summary>
    /// <param name="nums">テキスト</param>
    /// <param name="flag">描写状態</param>
    private void SetTextActive(Nums nums, bool flag)
    {
        // none falls through every case and changes nothing.
        switch (nums)
        {
            case Nums.n0:
                textNum_0.SetActive(flag);
                break;
            case Nums.n1:
                textNum_1.SetActive(flag);
                break;
            case Nums.n2:
                textNum_2.SetActive(flag);
                break;
            case Nums.n3:
                textNum_3.SetActive(flag);
                break;
            case Nums.n4:
                textNum_4.SetActive(flag);
                break;
            case Nums.n5:
                textNum_5.SetActive(flag);
                break;
            case Nums.n6:
                textNum_6.SetActive(flag);
                break;
            case Nums.n7:
                textNum_7.SetActive(flag);
                break;
            case Nums.n8:
                textNum_8.SetActive(flag);
                break;
            case Nums.n9:
                textNum_9.SetActive(flag);
                break;
            case Nums.nPer:
                textNum_Per.SetActive(flag);
                break;
        }
    }
}
