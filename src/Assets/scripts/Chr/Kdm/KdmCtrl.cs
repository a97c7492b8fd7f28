/*
 * Sets up an event character whose scenario and progress depend on the stage. In Stage4 it
 * registers event 0 and builds a 14-entry table, then derives the starting value from scenario 0's
 * save and several other saves and clear flags. In Stage5 it registers event 1 and builds a
 * 4-entry table; it destroys itself unless the Stage4 Kdm save is in a kept range. The trigger
 * callbacks set the animator's NearFlag while the player overlaps the object.
 */
using System.Collections.Generic;
using UnityEngine;

public class KdmCtrl : MonoBehaviour
{
    public static readonly int EVTVAL_BOOKRLS = 6;
    public static readonly int EVTVAL_BOOKRLS_B = 3;

    private static readonly float GUIDE_OFFSET_X = -0.2f;
    private static readonly float GUIDE_OFFSET_Y = 2.25f;
    private static readonly float OFFSET_Y_MSG = 2.25f;

    /// <summary>
    /// Scene references set in the inspector; SetScProginfoS4 fires goKk's animator trigger and
    /// deactivates goEvR.
    /// </summary>
    public GameObject goEvR;
    public GameObject goKk;

    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;
    private ObjPLSeek objPLSeek;

    private void Start()
    {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();
        objPLSeek = GetComponent<ObjPLSeek>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
    }

    private void Update()
    {
    }

    // イベントの初期化
    private void InitEvent()
    {
        // 4
        if (GameInfo.StageNum == GameInfo.SNum.Stage4)
        {
            SetEvent(0);

            SetScProginfoS4();
        }
        // スペシャル
        else if (GameInfo.StageNum == GameInfo.SNum.Stage5)
        {
            SetEvent(1);

            SetScProginfoS5();
        }
    }

    // シナリオの進捗情報
    private void SetScProginfoS4()
    {
        List<ObjEvent.ScProgInfo> info = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo progInfo;

        // The first entry becomes 0,2,2 instead of 0,1,1 only on the Fm25Anm version, while the
        // PenG01 save is still below EVTVAL_WIN_MGR.
        if (SysData.CheckEq((int)SysData.GameVer.Fm25Anm)
            && EventListSt04.GetSaveValSc(
                EventListSt04.EnScenarioA05.PenG01)
            < Pen03EvCtrl.EVTVAL_WIN_MGR)
        {
            progInfo =
                new ObjEvent.ScProgInfo(0, 2, 2);
        }
        else
        {
            progInfo =
                new ObjEvent.ScProgInfo(0, 1, 1);
        }

        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(1, 4, 4);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(2, 3, 3, 4, 4);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(3, 3, 3);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(4, 4, 4);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(5, 6, 6, 5, 5);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(6, 6, 6);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(7, 8, 8);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(8, 8, 8);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(9, 9, 9);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(10, 11, 11);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(11, 11, 11);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(12, 13, 13);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(13, 13, 13);
        info.Add(progInfo);

        // セーブ値
        int val = EventListAll.GetSaveValSc(0);

        // 対面したあとはビムが動く
        if (val == 9)
        {
            // Only a saved 9 reaches this branch; a 9 produced from 5 further down skips it, but
            // still reaches the transparency step below.
            goKk.GetComponent<Animator>().SetTrigger(AnmTrg.EvtTrigger);
            goEvR.SetActive(false);
        }
        // ミニゲームクリアで開始
        else if (EventListSt04.GetSaveValSc(
                     EventListSt04.EnScenarioA05.PenG01)
                 >= Pen03EvCtrl.EVTVAL_WIN_MGR
                 && val == 4
                 && SysData.CheckEq((int)SysData.GameVer.Fm25Anm))
        {
            val = 5;
        }
        // ビム開始済み
        else if (val == 5
                 && EventListAll.FlagStg4Clr)
        {
            val = 9;
        }
        // 温泉で参加要請済みならステージ5入場済み
        // 3と6はキャラ登場演出を流すため除外
        else if (EventListSt05.GetSaveValSc(
                     EventListSt05.EnScenarioA07.Mdn) > 0
                 && (val == 3 || val == 6 || val == 7
                     || val == 8))
        {
            val = 10;
        }
        // 会話すると選択肢に選択肢が追加
        else if (EventListSt04.GetSaveValSc(
                     EventListSt04.EnScenarioA08.Amn)
                 >= AmnCtrl.EVTVAL_EV_STG4C)
        {
            // Only 3 and 6 move to 7 here; any other value passes through unchanged, even when the
            // Amn condition holds.
            if (val == 3 || val == 6)
            {
                val = 7;
            }
        }

        // At 9 the material colour is set to black with alpha 0, and the Stage5-clear step is
        // skipped.
        if (val == 9)
        {
            // 対面後はメッセージウィンドウで姿を消す
            GetComponent<Renderer>().material.color =
                new Color(0f, 0f, 0f, 0f);
        }
        else
        {
            // 5クリアで「よる本を貸してくれた～」追加
            if ((val == 3 || val == 6 || val == 7 || val == 8
                 || val == 10 || val == 11)
                && EventListAll.FlagStg5Clr)
            {
                val = 12;
            }
        }

        objEvent.SetScProgInfo(info, val);
    }

    // スペシャルシナリオの進捗情報
    private void SetScProginfoS5()
    {
        List<ObjEvent.ScProgInfo> info = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo progInfo =
            new ObjEvent.ScProgInfo(0, 1, 1);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(1, 2, 2);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(2, 2, 2);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(3, 3, 3);
        info.Add(progInfo);

        // セーブ値
        int val = EventListSt04.GetSaveValSc(
            EventListSt04.EnScenarioA01.Kdm);
        // The Stage4 Kdm save decides whether the character stays in this stage. 3, 6, 7, 8 or 10
        // and above keep it; 0, 1, 2, 4, 5 and 9 destroy it.
        if (val == 3 || val == 6 || val == 7 || val == 8
            || val >= 10)
        {
            // ok
        }
        else
        {
            // Destroy takes effect after the current frame, so the rest of this method still runs
            // and sets the progress table.
            Destroy(this.gameObject);
        }

        // 5クリアで「よる本を貸してくれた～」追加
        val = EventListAll.GetSaveValSc(1);
        if (EventListAll.FlagStgSPClr
            && val == 2)
        {
            val = 3;
        }

        objEvent.SetScProgInfo(info, val);
    }

    // イベント設定
    private void SetEvent(int num)
    {
        objEvent.Init(NameEObj.Kdm, new Vector2(GUIDE_OFFSET_X, GUIDE_OFFSET_Y), num);
    }

    // 近くへ
    private void OnTriggerEnter2D(Collider2D other)
    {
        // NearFlag follows Player-tagged colliders entering and leaving this trigger; if several
        // overlap, the first exit clears it.
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetBool(AnmTrg.NearFlag, true);
        }
    }

    // 離れ
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetBool(AnmTrg.NearFlag, false);
        }
    }
}
