/*
 * Sets up an event character that registers scenario 2 only in Stage2. In every stage it hands
 * ObjEvent a nine-entry progress table with scenario 2's saved value, unchanged. It also publishes
 * three event values that other code can compare against.
 */
using System.Collections.Generic;
using UnityEngine;

public class GryCtrl : MonoBehaviour
{
    private static readonly float GUIDE_OFFSET_Y = 1.5f;
    private static readonly float OFFSET_Y_MSG = 1.5f;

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
    }

    // イベントの初期化
    private void InitEvent()
    {
        // Outside Stage2 no event is initialised, but the table is still set.
        if (GameInfo.StageNum == GameInfo.SNum.Stage2)
        {
            SetEvent(2);
        }
    }

    // シナリオの進捗情報
    private void SetScProginfo()
    {
        // Entries are keyed 0 to 8; entries 3, 6 and 8 map to themselves, while the others point
        // one step ahead.
        List<ObjEvent.ScProgInfo> info = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo progInfo =new ObjEvent.ScProgInfo(0, 1, 1);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(1, 2, 2);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(2, 3, 3);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(3, 3, 3);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(4, 5, 5);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(5, 6, 6);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(6, 6, 6);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(7, 8, 8);
        info.Add(progInfo);
        progInfo =new ObjEvent.ScProgInfo(8, 8, 8);
        info.Add(progInfo);

        // セーブ値
        int val = EventListAll.GetSaveValSc(2);

        objEvent.SetScProgInfo(info, val);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Gry, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

    // 進捗状態取得用のイベント値
    public static readonly float EVTVAL_WAITUFO = 3f;
    public static readonly float EVTVAL_WAITCOM = 6f;
    public static readonly float EVTVAL_COMP = 8f;
}
