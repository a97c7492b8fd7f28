/*
 * Sets up an event character that faces the player every frame. It registers scenario 0 only in
 * Stage3, and in every stage builds a six-entry progress table from scenario 0's save. That value
 * moves from 3 to 4 once the Stage5 Sizu scenario has begun.
 */
using System.Collections.Generic;
using UnityEngine;

public class HoCtrl : MonoBehaviour
{
    private static readonly float GUIDE_OFFSET_Y = 1.8f;
    private static readonly float OFFSET_Y_MSG = 1.8f;

    // イベント値定義
    public static readonly float EVTVAL_ENC_SZ = 3f;

    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;

    // Start is called before the first frame update
    private void Start()
    {
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
        
        SetScProginfo();
    }

    // Update is called once per frame
    private void Update()
    {
        // プレイヤーの方を向く
        objPLSeek.OrientedPlayer();
    }

    // イベントの初期化
    private void InitEvent()
    {
        // Outside Stage3 no event is initialised, but SetScProginfo still runs.
        if (GameInfo.StageNum == GameInfo.SNum.Stage3)
        {
            SetEvent(0);
        }
    }

    // シナリオの進捗情報
    private void SetScProginfo()
    {
        // Entries are keyed 0 to 5; entries 3 and 5 map to themselves, and 0, 1, 2 and 4 point one
        // step ahead.
        List<ObjEvent.ScProgInfo> info = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo progInfo =
            new ObjEvent.ScProgInfo(0, 1, 1);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(1, 2, 2);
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
            new ObjEvent.ScProgInfo(5, 5, 5);
        info.Add(progInfo);

        // セーブ値
        int val = EventListAll.GetSaveValSc(0);

        // 初回は温泉潜入したかシズを見たか判定
        if (EventListSt05.GetSaveValSc(
                EventListSt05.EnScenarioA17.Sizu) > 0
            && val == 3)
        {
            val = 4;
        }

        objEvent.SetScProgInfo(info, val);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Ho, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }
}
