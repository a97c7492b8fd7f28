/*
 * Pins a sprite to a fixed horizontal offset from the main camera, and switches its animation
 * between Std and Apr once a short start delay has passed. Init caches the Inu object, its
 * ObjPLSeek and the closing distance, reads ObjData, optionally turns and tilts the sprite, and
 * records the base Y. Update counts timerIn down, then on later frames runs WorkNormal, which
 * polls ChckChr. Every frame ends by snapping the position back to the camera.
 */
using UnityEngine;

public class IOTChrCtrl : MonoBehaviour
{
    private ObjData objData;

    private float posYBase;
    /// <summary>
    /// Gap between the object and the camera centre: with FlagLR right the object sits 5.7 units
    /// left of the camera, otherwise 5.7 units right.
    /// </summary>
    private float POS_ADD_X = -5.7f;

    private bool flagInit = false;
    private bool flagStart = false;
    /// <summary>
    /// Seconds to wait before the first Std animation is requested.
    /// </summary>
    private float timerIn = 0.267f;

    // 無慈悲の手刀の有無フラグ
    private bool flagChr = false;
    private GameObject goInu;
    private ObjPLSeek objPLSeekInu;
    private float DEST_CLOSE_PL_Inu;

    public void Init(bool setLeft, GameObject _goInu, float _DEST_CLOSE_PL_Inu)
    {
        goInu = _goInu;
        objPLSeekInu = goInu.GetComponent<ObjPLSeek>();
        DEST_CLOSE_PL_Inu = _DEST_CLOSE_PL_Inu;

        objData = GetComponent<ObjData>();

        // 右側向き
        if (setLeft)
        {
            objData.SetTurn();
            transform.rotation = Quaternion.Euler(0f, 0f, 12f);
        }

        // Y is captured once; LockCamera writes this value back every frame, so any other change
        // to Y is overwritten.
        posYBase = transform.position.y;

        // Placing the object here puts it beside the camera before the first Update runs.
        LockCamera();

        flagInit = true;
    }

    // Update is called once per frame
    private void Update()
    {
        // 再生開始前
        if (flagStart == false)
        {
            timerIn = timerIn - Time.deltaTime;
            if (timerIn <= 0f)
            {
                flagStart = true;
                objData.SetChangeAnm((int)Anms.Std);
            }
        }
        else if (flagInit)
        {
            WorkNormal();
        }

        LockCamera();
    }

    // カメラに合わせる
    private void LockCamera()
    {
        float posX = Camera.main.transform.position.x;
        // 右
        if (objData.FlagLR == ObjData.FLAG_RIGHT)
        {
            posX = posX + POS_ADD_X;
        }
        // 左
        else
        {
            posX = posX + -POS_ADD_X;
        }

        transform.position = new Vector3(posX, posYBase, transform.position.z);
    }

    // 通常状態時動作
    private void WorkNormal()
    {
        // 無慈悲の手刀状態からの解除判定
        if (flagChr)
        {
            // flagChr latches the current state, so SetChangeAnm runs only on a transition and is
            // not re-sent every frame.
            if (ChckChr() == false)
            {
                flagChr = false;
                objData.SetChangeAnm((int)Anms.Std);
            }
        }
        // 無慈悲の手刀状態への移行判定
        else
        {
            if (ChckChr())
            {
                flagChr = true;
                objData.SetChangeAnm((int)Anms.Apr);
            }
        }
    }

    // Level01で変わる状態判定
    private bool ChckChr()
    {
        bool val = false;
        // とっとと出勤状態は攻撃的な姿
        if (GameInfo.ValDanger > 0f)
        {
            val = true;
        }
        // 一定距離に近づくと無慈悲の手刀状態
        else if (objPLSeekInu.CheckInRange(DEST_CLOSE_PL_Inu)
            && goInu.layer == NameLyr.EnemyPass)
        {
            val = true;
        }

        return val;
    }

    // アニメーションの状態管理
    private enum Anms : int
    {
        Std,
        Apr
    }
}
