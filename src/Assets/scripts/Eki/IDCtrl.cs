/*
 * Controls an NPC whose animation state on load follows its scenario progress. Start caches the
 * sibling components, sets the message height, and calls objEvent.Init with scenario 1 only on
 * Stage3. SetScProginfo then builds an eight-entry progress table and remaps the saved value. From
 * that value it may turn on auto start and choose idState. Back in Start, idState selects the
 * animator parameters, so SetScProginfo has to run before that branch.
 */
using System.Collections.Generic;
using UnityEngine;

public class IDCtrl : MonoBehaviour
{
    // テレビが落ち始めたか判定用固定値
    public static readonly int VAL_SAVE_TVBREAK = 1;

    // 自動会話が終わったと判定用固定値
    public static readonly int VAL_SAVE_WAITNEXTTV = 3;

    private static readonly float GUIDE_OFFSET_Y = 1.8f;
    private static readonly float OFFSET_Y_MSG = 1.8f;

    private Animator animator;
    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;

    // イド状態
    private enum IDState
    {
        Tv,
        Normal,
        Work
    }

    // 状態別関数呼び出し用
    private IDState idState = IDState.Normal;

    // Start is called before the first frame update
    private void Start()
    {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);
        InitEvent();
        
        SetScProginfo();

        // 落ちてる演出のみ呼び出し
        if (idState == IDState.Tv)
        {
            // Tv and Work set an animation number and fire the trigger; Normal sets 0 without
            // firing it.
            animator.SetInteger(AnmTrg.EvtInt, 1);
            animator.SetTrigger(AnmTrg.EvtTrigger);
        }
        // とっとと再生状態
        else if (idState == IDState.Work)
        {
            animator.SetInteger(AnmTrg.EvtInt, 2);
            animator.SetTrigger(AnmTrg.EvtTrigger);
        }
        // 通常状態
        else
        {
            animator.SetInteger(AnmTrg.EvtInt, 0);
        }
    }

    private void Update()
    {
        // プレイヤーの方を向く
        objPLSeek.OrientedPlayer();
    }

    // イベントの初期化
    private void InitEvent()
    {
        if (GameInfo.StageNum == GameInfo.SNum.Stage3)
        {
            SetEvent(1);
        }
    }

    // シナリオの進捗情報
    private void SetScProginfo()
    {
        List<ObjEvent.ScProgInfo> info = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo progInfo =
            new ObjEvent.ScProgInfo(0, 1, 1);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(1, 1, 1);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(2, 3, 3);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(3, 3, 3);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(4, 5, 5);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(5, 6, 6);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(6, 6, 6);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(7, 7, 7);
        info.Add(progInfo);

        // セーブ値
        int val = EventListAll.GetSaveValSc(1);

        // 自動会話対策用変数
        EventListAll.StateStory stateStory = EventListAll.GetStateStory();

        // 自動会話でイベント終了状態（ティンクル・会話済み）
        if (val == VAL_SAVE_WAITNEXTTV
            && (int)stateStory >= 3)
        {
            // Example: a saved 3 with a story state of 3 or more becomes 4, which enables auto
            // start and selects Work below.
            val = 4;
        }
        // 悪魔王の謎の滞在（シャンク見たか）フラグで登場状態
        else if (EventListSt05.GetSaveValSc(
                     EventListSt05.EnScenarioA07.Mdn) > 0
                 && val == 6)
        {
            // This applies only to an exact 6 that the first branch did not take; 7 still falls in
            // the Work range.
            val = 7;
        }

        // 自動開始
        if (val == 4)
        {
            // This runs after the remap, so a saved 3 promoted to 4 also starts automatically.
            objEvent.SetAutoStart(true);
        }

        // Level04終了後はテレビ落ちてる状態で開始
        if (val == 0)
        {
            idState = IDState.Tv;
        }
        else if (val == VAL_SAVE_TVBREAK)
        {
            // A saved 1 becomes 2 and is written back through SetSaveValScLocal; idState stays
            // Normal.
            val = 2;
            EventListAll.SetSaveValScLocal(1, val);
        }
        // Level05以降は状態変更して開始
        else if (val >= 4 && val <= 7)
        {
            // Values 2 and 3 match no branch and keep the Normal state.
            idState = IDState.Work;
        }

        // The table is passed with the remapped value.
        objEvent.SetScProgInfo(info, val);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Ido, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }
}
