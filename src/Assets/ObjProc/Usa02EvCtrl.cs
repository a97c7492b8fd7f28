/*
 * Registers the Usa02 event on Stage2 and builds a five-entry progress list from its save. The
 * start is raised by story progress or the Amn save, and auto start is enabled for the initial
 * value. The object turns toward the player every frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class Usa02EvCtrl : MonoBehaviour
{
    // 調整用
    private static readonly float GUIDE_OFFSET_Y = 1.4f;
    private static readonly float OFFSET_Y_MSG = 1.4f;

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



    private void InitEvent()
    {
        // ステージ2
        if (GameInfo.StageNum == GameInfo.SNum.Stage2)
        {
            SetEvent((int)EventListSt02.EnScenarioA07.Usa02Ev);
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
            new ObjEvent.ScProgInfo(2, 2, 2),
            new ObjEvent.ScProgInfo(3, 4, 4),
            new ObjEvent.ScProgInfo(4, 4, 4)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt02.EnScenarioA07.Usa02Ev);
        // These are else-if checks, so only one adjustment applies. Save 0 with clear02 reached
        // and Amn above 0 gives 2, not 3. Save 2 fails the first test, then reaches 3 through the
        // second.
        if ((int)EventListAll.GetStateStory() >= (int)EventListAll.StateStory.clear02 && scno < 2)
        {
            scno = 2;
        }
        else if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0 && scno < 3)
        {
            scno = 3;
        }

        // 初期シナリオの場合はタッチすると起動するように設定
        if (scno == (int)EventListAll.EnSave.Init)
        {
            objEvent.SetAutoStart(true);
        }

        objEvent.SetScProgInfo(sclist, scno);
    }

    // ------------------------------------------------------
    private void SetEvent(int scenario)
    {
        // The guide offset is GUIDE_OFFSET_Y on the y axis.
        objEvent.Init(NameEObj.Usa02, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
    }
}
