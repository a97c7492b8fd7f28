/*
 * On Stage4, registers the Tuno event and builds a three-entry progress list from the save. A
 * first-time save turns on auto start, and a later Amn save pushes the start to the last entry.
 * The object turns toward the player every frame. Player trigger enter and exit fire AprTrigger
 * and set NearFlag to true or false, driving the approach animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class Tuno01Ctrl : MonoBehaviour
{
    // 調整用
    //      イベント番号は 0 〜 N
    //      AIベースタックNoは 0 〜 N
    //      AIタックNoは 0 〜 N

    private static readonly float GUIDE_OFFSET_Y = 2.5f;
    private static readonly float OFFSET_Y_MSG = 2.5f;

    // 外部参照オブジェクト
    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;
    private ObjPLSeek objPLSeek;

    // ------------------------------------------------------
    // Start is called before the first frame update
    void Start()
    {
        // 外部参照オブジェクトを取得する
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();
        objPLSeek = GetComponent<ObjPLSeek>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        // イベントの初期化
        InitEvent();

        // シナリオ情報取得
        SetScProginfo();
    }

    // ------------------------------------------------------
    // Update is called once per frame
    void Update()
    {
        objPLSeek.OrientedPlayer();
    }


    // ------------------------------------------------------
    private void InitEvent()
    {
        // イベント
        if (GameInfo.StageNum == GameInfo.SNum.Stage4)
        {
            SetEvent((int)EventListSt04.EnScenarioA00.Tuno);
        }
    }

    // arg  sclist[0]  0: シナリオNo      0 〜 SCLIST内の数
    //      sclist[1]  1: イベントタイプ
    //      sclist[2]  2: イベント番号    0 〜
    //      sclist[3]  3: AIベースタックNo.
    //      sclist[4]  4: AIタックNo.
    //      sclist[5] 〜 : 調整値（予約領域）
    //  ※tclist シナリオ用データ、sclist実行処理用データで１対１の関係が必要
    private void SetScProginfo()
    {
        // 進行情報のリストを定義(sclist[0])
        List<ObjEvent.ScProgInfo> sclist = new List<ObjEvent.ScProgInfo>
        {
            new ObjEvent.ScProgInfo(0, 1, 1),
            new ObjEvent.ScProgInfo(1, 1, 1),
            new ObjEvent.ScProgInfo(2, 2, 2)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt04.EnScenarioA00.Tuno);
        // Auto start is enabled only for the initial save value. Because the Amn check is in the
        // else branch, an initial save stays initial even when Amn is above 0.
        if (scno == (int)EventListAll.EnSave.Init)
        {
            // 初回タッチシナリオへ行くようトリガーを有効化
            objEvent.SetAutoStart(true);
        }
        // ユキドラを倒した後
        else if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0 && scno < 2)
        {
            // Once Amn is above 0, a saved 0 or 1 is raised to 2 and saved values of 2 or more
            // stay as they are.
            scno = 2;
        }
        
        objEvent.SetScProgInfo(sclist, scno);
    }

    // イベント設定
    private void SetEvent(int num)
    {
        // The guide sits GUIDE_OFFSET_Y above the object.
        objEvent.Init(NameEObj.Tuno, new Vector2(0.0f, GUIDE_OFFSET_Y), num);
    }

    // ------------------------------------------------------
    // 当たり判定
    private void OnTriggerEnter2D (Collider2D other)
    {
        // 榴華判定
        if (other.gameObject.tag == NameTag.Player)
        {
            // Enter sets NearFlag true and exit sets it false. Both fire AprTrigger, so the
            // animator can move either way based on the flag.
            animator.SetTrigger(AnmTrg.AprTrigger);
            animator.SetBool(AnmTrg.NearFlag, true);
        }
    }

    // ------------------------------------------------------
    private void OnTriggerExit2D(Collider2D other)
    {
        // 離れた判定
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetTrigger(AnmTrg.AprTrigger);
            animator.SetBool(AnmTrg.NearFlag, false);
        }
        

    }
}
