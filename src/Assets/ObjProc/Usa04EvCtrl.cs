/*
 * Sets up the Usa04 event in one of three ways. If FlagAppend is set, it registers the Usa04_2
 * event with trigger work off and no progress list. On Stage1 in area Usa11, it uses a five-entry
 * list. On Stage5 in area Ryu2, it uses a second five-entry list. The object turns toward the
 * player every frame, and player trigger enter and exit set NearFlag and fire AprTrigger.
 */
using System.Collections.Generic;
using UnityEngine;

public class Usa04EvCtrl : MonoBehaviour
{
    // 調整用
    private static readonly float GUIDE_OFFSET_Y = 1.4f;
    private static readonly float OFFSET_Y_MSG = 1.4f;

    // 外部参照オブジェクト
    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;
    private ObjPLSeek objPLSeek;

    // USA3から呼び出されたかどうか
    public bool FlagAppend;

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

        if (FlagAppend)
        {
            objEvent.Init(NameEObj.Usa04_2);
            // Trigger work is turned off after Init has been called.
            objEvent.SetTrgWork(false);
        }
        else
        {
            // イベントの初期化
            InitEvent();
        }
    }

    // ------------------------------------------------------
    // Update is called once per frame
    void Update()
    {
        objPLSeek.OrientedPlayer();
    }



    private void InitEvent()
    {
        // ステージ1
        if (GameInfo.StageNum == GameInfo.SNum.Stage1)
        {
            // The early return ends InitEvent after the Stage1 setup.
            if (AreaCtrlProc.AreaNumLocal == (int)AreaEvCtrl.AreaID.Usa11)
            {
                SetEvent((int)EventListSt01.EnScenarioA11.Usa04);
                SetScProginfo();
                return;
            }
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage5)
        {
            // On Stage5, only area Ryu2 gets an event. Other areas and stages register nothing.
            if (AreaCtrlProc.AreaNumLocal == (int)AreaEvCtrl.AreaID.Ryu2)
            {
                SetEvent((int)EventListSt05.EnScenarioA02.Usa04);
                SetScProginfoOmk();
            }
        }
    }
    // Stage1用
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
            new ObjEvent.ScProgInfo(2, 3, 3),
            new ObjEvent.ScProgInfo(3, 3, 3),
            new ObjEvent.ScProgInfo(4, 4, 4)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt01.EnScenarioA11.Usa04);

        // シナリオへ行く前にユキドラを倒している場合はシナリオ番号をずらす
        if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0 && scno < 4)
        {
            // An Amn save above 0 raises any start below 4 to the last entry. Example: save 2
            // becomes 4.
            scno = 4;
        }

        objEvent.SetScProgInfo(sclist, scno);
    }


    private void SetScProginfoOmk()
    {
        // 進行情報のリストを定義(sclist[0])
        List<ObjEvent.ScProgInfo> sclist = new List<ObjEvent.ScProgInfo>
        {
            new ObjEvent.ScProgInfo(0, 1, 1),
            new ObjEvent.ScProgInfo(1, 1, 1),
            new ObjEvent.ScProgInfo(2, 3, 3),
            new ObjEvent.ScProgInfo(3, 4, 4),
            new ObjEvent.ScProgInfo(4, 4, 4)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt05.EnScenarioA02.Usa04);

        // 先に進んでいる場合はシナリオ番号をずらす
        if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Mdn) > 0 && scno <= 1)
        {
            // Once Mdn is above 0, a save of 0 or 1 becomes 2. A save of 3 stays 3.
            scno = 2;
        }

        objEvent.SetScProgInfo(sclist, scno);
    }

    // ------------------------------------------------------
    private void SetEvent( int scenario)
    {
        objEvent.Init(NameEObj.Usa04, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
    }

    // ------------------------------------------------------
    private void OnTriggerEnter2D(Collider2D other)
    {
        // 榴華判定
        if (other.gameObject.tag == NameTag.Player)
        {
            // NearFlag is set before AprTrigger fires. Enter sets it true and exit sets it false.
            animator.SetBool(AnmTrg.NearFlag, true);
            animator.SetTrigger(AnmTrg.AprTrigger);
        }
    }

    // ------------------------------------------------------
    private void OnTriggerExit2D(Collider2D other)
    {
        // 離れた判定
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetBool(AnmTrg.NearFlag, false);
            animator.SetTrigger(AnmTrg.AprTrigger);
        }
    }
}
