/*
 * Gives the fermenting-plant grass event. The object removes itself unless the Usa03 save has
 * reached VALSAVE_WAIT. It registers a scenario event with a completion callback only on Stage2 in
 * that stage's move-position area. It also removes itself when its own save equals
 * VALSAVE_GETGRASS. Once the callback sees that value, it writes VALSAVE_GETMIMI into the Usa03
 * save and destroys itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class UsaGrassCtrl : MonoBehaviour
{
    // 調整用
    private static readonly float GUIDE_OFFSET_Y = 1.0f;
    /// <summary>
    /// The message offset (1.2) differs from the guide offset (1.0).
    /// </summary>
    private static readonly float OFFSET_Y_MSG = 1.2f;

    // adjust
    // int 0 初期
    public static readonly int VALSAVE_GETGRASS = 2;

    // 外部参照オブジェクト
    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;

    // ------------------------------------------------------
    void Start()
    {
        // 外部参照オブジェクトを取得する
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        // Usa3でミニゲームをクリアしていない場合は消す
        if (EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA04.Usa03) < Usa03EvCtrl.VALSAVE_WAIT)
        {
            // Usa03 save values 0 and 1 are below VALSAVE_WAIT (2), so the grass is removed. The
            // return keeps InitEvent and SetScProginfo from running.
            Destroy(gameObject);
            return;
        }

        // イベントの初期化
        InitEvent();

        // シナリオ情報取得
        SetScProginfo();
    }

    // ------------------------------------------------------
    private void InitEvent()
    {
        // Uses AreaNum, not AreaNumLocal, and compares it with the AreaIndex of the Stage2 move
        // position.
        if (GameInfo.StageNum == GameInfo.SNum.Stage2 && AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage2).AreaIndex)
        {
            SetEvent((int)EventListSt02.EnScenarioA00.UsaGrass);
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
            new ObjEvent.ScProgInfo(0, 2, 2, 1, 1),
            new ObjEvent.ScProgInfo(1, 2, 2, 1, 1)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt02.EnScenarioA00.UsaGrass);
        // The grass has already been received, so the object is removed before any progress list
        // is set.
        if (scno == VALSAVE_GETGRASS)
        {
            Destroy(gameObject);
            return;
        }
        
        objEvent.SetScProgInfo(sclist, scno);
    }

    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.UsaGrass, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
        // WorkEventEnd is registered only together with the scenario event, so the callback is
        // never set outside that area.
        objEvent.SetDRWorkEnd(new ObjEvent.DRWorkEnd(WorkEventEnd));
    }

    // 発酵植物もらった後に実施
    private void WorkEventEnd()
    {
        if (EventListAll.GetSaveValSc((int)EventListSt02.EnScenarioA00.UsaGrass) == VALSAVE_GETGRASS)
        {
            // Writes VALSAVE_GETMIMI (3) into the Stage1 save for area Usa4, object EvOs,
            // advancing the Usa03 progress.
            EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage1, (int)AreaEvCtrl.AreaID.Usa4, (int)AreaEvCtrl.ObjID.EvOs, Usa03EvCtrl.VALSAVE_GETMIMI);
            Destroy(gameObject);
        }
    }
}
