/*
 * Moves a UI object back and forth along X. Init stores the local offset, SetPos turns a base
 * position plus that offset into a left and right end, and ReSetPos snaps to the starting end.
 * Update then lerps between the ends over Time1Move seconds and reverses direction each time the
 * timer passes Time1Move.
 */
using UnityEngine;

/// <summary>
/// １往復キー用ルート
/// </summary>
public class UIMoveCtrl : MonoBehaviour
{
    public enum MoveDirecs { left, Right, }
    public float Time1Move;                                     // １行程にかける秒数
    public float RangeMove;                                     // 往復する移動距離
    public MoveDirecs StartDirec;                               // 初動の方向

    private Vector2 PosInitLocal;
    private float posLEnd;
    private float posREnd;
    private float posYInit;
    private MoveDirecs moveDirec;
    private float timerMove;

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Init must run before SetPos, which adds this offset to the supplied base position.
        PosInitLocal = new Vector2(transform.localPosition.x, transform.localPosition.y);
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    private void Update()
    {
        // Position is computed before the timer advances, so timerMove is at most Time1Move here
        // and the object stays between the ends.
        if (moveDirec == MoveDirecs.Right)
        {
            //左から右に移動
            transform.position = new Vector3(posLEnd + RangeMove * (timerMove / Time1Move), posYInit);
        }
        else
        {
            //右から左に移動
            transform.position = new Vector3(posREnd - RangeMove * (timerMove / Time1Move), posYInit);
        }

        // 規定時間内で往復
        timerMove += Time.deltaTime;
        // After a reset the leftover time past Time1Move is dropped, so every leg starts exactly
        // at an end.
        if (timerMove > Time1Move)
        {
            timerMove = 0f;
            if (moveDirec == MoveDirecs.Right) { moveDirec = MoveDirecs.left; }
            else { moveDirec = MoveDirecs.Right; }
        }
    }

    /// <summary>
    /// 新たに往復する位置を指定する
    /// </summary>
    /// <param name="basePos">基本位置</param>
    public void SetPos(Vector3 basePos)
    {
        // 基本位置の補正
        float setPosX = basePos.x + PosInitLocal.x;
        float setPosY = basePos.y + PosInitLocal.y;

        // 往復する位置
        posLEnd = setPosX - RangeMove * 0.5f;
        posREnd = setPosX + RangeMove * 0.5f;

        //初動方向
        moveDirec = StartDirec;

        // 往復する位置を割り出す
        if (moveDirec == MoveDirecs.Right)
        {
            // The range extends from the base position in the starting direction. For example,
            // base X 2 with RangeMove 1 gives 2 to 3 when starting Right, or 1 to 2 when starting
            // left.
            posLEnd = setPosX;
            posREnd = setPosX + RangeMove;
        }
        else
        {
            posLEnd = setPosX - RangeMove;
            posREnd = setPosX;
        }
        // Y stays fixed at the adjusted base height for the whole movement.
        posYInit = setPosY;
    }

    /// <summary>
    /// 初動位置指定
    /// </summary>
    public void ReSetPos()
    {
        // Restarts the cycle at the starting direction's first end, using the same formula Update
        // uses with timerMove 0.
        timerMove = 0f;
        moveDirec = StartDirec;
        if (moveDirec == MoveDirecs.Right) { transform.position = new Vector3(posLEnd + RangeMove * (timerMove / Time1Move), posYInit); }
        else { transform.position = new Vector3(posREnd - RangeMove * (timerMove / Time1Move), posYInit); }
    }
}
