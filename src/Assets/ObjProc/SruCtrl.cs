/*
 * On Start, caches the sibling ObjData, ObjPLSeek and ObjEvent components and sets the message
 * offset. It registers the Sru event only on Stage5, then always gives ObjEvent a three-entry
 * progress list whose start index comes from the save. Every frame the object turns toward the
 * player.
 */
using System.Collections.Generic;
using UnityEngine;

public class SruCtrl : MonoBehaviour
{
    // 調整用
    private static readonly float GUIDE_OFFSET_Y = 2.0f;
    private static readonly float OFFSET_Y_MSG = 2.0f;

    // 外部参照オブジェクト
    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;


    // Start is called before the first frame update
    void Start()
    {
        // 外部参照オブジェクトを取得する
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        // イベントの初期化
        InitEvent();

        // シナリオ情報取得
        SetScProginfo();
    }

    void Update()
    {
        objPLSeek.OrientedPlayer();
    }

    // イベントの設定
    private void InitEvent()
    {
        // ステージ5
        if (GameInfo.StageNum == GameInfo.SNum.Stage5)
        {
            // シナリオNo01
            SetEvent((int)EventListSt05.EnScenarioA11.Sru);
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
        int scno = EventListAll.GetSaveValSc((int)EventListSt05.EnScenarioA11.Sru);
        // ステージをクリアしておいて現在1 (0起算)の場合後ろに進める
        if (EventListAll.FlagStg5Clr && scno == 1)
        {
            // A cleared Stage5 moves a saved 1 on to the final entry. For example, save 1 with the
            // flag set starts at 2. A save of 0 or 2 is left unchanged.
            scno = 2;
        }

        objEvent.SetScProgInfo(sclist, scno);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        // The guide is placed GUIDE_OFFSET_Y above the object on the y axis only.
        objEvent.Init(NameEObj.Sru, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
    }
}
