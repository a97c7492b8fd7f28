/*
 * Drives a yes/no prompt. Start plays the open sound, parks the frame in a neutral half-width Init
 * state and moves the prompt to the camera's X/Y. Update lets Left pick Yes and Right pick No.
 * Confirm and both cancel keys finish the prompt only after a side has been picked. Callers read
 * FlagEnd and flamePos to learn the result.
 */
using UnityEngine;

public class SelectYNCtrl : MonoBehaviour
{
    /// <summary>
    /// Horizontal distance from the prompt centre to each answer; Yes sits 0.725 left and No 0.725
    /// right.
    /// </summary>
    private static readonly float POSX_FLAME_MOVE = 0.725f;

    public enum FramePoss { Init, Yes, No}
    public GameObject selectYN_flame;
    private SeCtrlForUIProc scSeCFUI;

    // 終了/非終了取得用プロパティ
    public bool FlagEnd { get; private set; }

    // framePos
    public FramePoss flamePos { get; private set; }

    private void Start()
    {
        if (scSeCFUI == null)
        { scSeCFUI = GetComponent<SeCtrlForUIProc>(); }
        scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);

        FlagEnd = false;
        // The Init frame state also blocks confirm and cancel, so the player must press Left or
        // Right before the prompt can end.
        SetFramePos(FramePoss.Init);

        //カメラ位置に移動
        Vector3 camPos = Camera.main.transform.position;
        // Keeps its own Z so that only X/Y follow the camera.
        transform.position = new Vector3(camPos.x, camPos.y, transform.position.z);
    }

    private void Update()
    {
        // The else-if chain handles at most one key per frame, with cancel (Up) checked before
        // confirm (Atk1). Update keeps running after FlagEnd is set.
        if (InfoKey.OnUp == true)
        {//「キャンセル」
            if (flamePos != FramePoss.Init)
            {
                scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
                SetFramePos(FramePoss.No); //キャンセルはNO
                FlagEnd = true;
            }
        }
        else if (InfoKey.OnAtk1 == true)
        {//決定
            // Confirm keeps the current choice, whereas both cancel keys force No.
            if (flamePos != FramePoss.Init)
            {
                scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
                FlagEnd = true;
            }
        }
        else if (InfoKey.OnAtk2 == true)
        {//「キャンセル」
            if (flamePos != FramePoss.Init)
            {
                scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
                SetFramePos(FramePoss.No); //キャンセルはNO
                FlagEnd = true;
            }
        }
        else if (InfoKey.OnLeft == true)
        {//YESに移動
            scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
            SetFramePos(FramePoss.Yes);
        }
        else if (InfoKey.OnRight == true)
        {//NOに移動
            scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
            SetFramePos(FramePoss.No);
        }

    }

    /// <summary>
    /// YN選択フレームの位置設定処理
    /// </summary>
    /// <param name="pos">指定位置</param>
    public void SetFramePos(FramePoss pos)
    {
        flamePos = pos;

        Vector3 basePos = transform.position;
        // The frame positions are computed from this object's world position at the moment of the
        // call.
        if (flamePos == FramePoss.Init)
        {
            selectYN_flame.transform.position = basePos;

            selectYN_flame.transform.localScale = new Vector3(0.5f, 1f, 1f);
        }
        else if (flamePos == FramePoss.Yes)
        {
            selectYN_flame.transform.position = new Vector3(basePos.x - POSX_FLAME_MOVE, basePos.y, basePos.z);

            selectYN_flame.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (flamePos == FramePoss.No)
        {
            selectYN_flame.transform.position = new Vector3(basePos.x + POSX_FLAME_MOVE, basePos.y, basePos.z);

            selectYN_flame.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
}
