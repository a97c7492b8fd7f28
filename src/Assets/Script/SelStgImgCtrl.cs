/*
 * Places and fades one stage image on the stage-select screen. After Init has cached the Renderer,
 * each SetStgImg call either centres the image fully opaque, moves it to a side slot at half
 * opacity, or makes it fully transparent, and it skips any request equal to the current slot.
 */
using UnityEngine;

/// <summary>
/// ステージセレクト画面のステージ画像制御
/// </summary>
public class SelStgImgCtrl : MonoBehaviour
{
    //画面位置座標系
    private static readonly float POS_Y = 0.9f;
    /// <summary>
    /// Slot X positions are symmetric: side slots sit 3.25 units left and right of the centre, all
    /// at local Y 0.9.
    /// </summary>
    private static readonly float POS_XC = 0f;
    private static readonly float POS_XL = -3.25f;
    private static readonly float POS_XR = 3.25f;

    public enum SetPos { None, Left, Center, Right}
    /// <summary>
    /// Starts as Center, so a first SetStgImg(Center) call does nothing and leaves the local
    /// position untouched.
    /// </summary>
    private SetPos nowPos = SetPos.Center;

    private Renderer myRend;

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Init must run before SetStgImg, because SetStgImg uses myRend without a null check.
        myRend = GetComponent<Renderer>();
    }

    /// <summary>
    /// ステージセットする
    /// </summary>
    /// <param name="pos">位置</param>
    public void SetStgImg(SetPos pos)
    {
        if (pos != nowPos)
        {
            // None only changes alpha to 0 and keeps the previous position.
            if (pos == SetPos.None)
            {
                myRend.material.color = new Color(1, 1, 1, 1);
                myRend.material.color = new Color(1, 1, 1, 0);
            }
            else if (pos == SetPos.Center)
            {
                myRend.material.color = new Color(1, 1, 1, 1);
                transform.localPosition = new Vector3(POS_XC, POS_Y);
            }
            else
            {
                myRend.material.color = new Color(1, 1, 1, 1);
                myRend.material.color = new Color(1, 1, 1, 0.5f);
                if (pos == SetPos.Left) { transform.localPosition = new Vector3(POS_XL, POS_Y); }
                else if (pos == SetPos.Right) { transform.localPosition = new Vector3(POS_XR, POS_Y); }
            }

            nowPos = pos;
        }
    }
}
