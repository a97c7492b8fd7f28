/*
 * Sets up an event character that keeps facing the player. At Start it registers scenario 2 only
 * in one area of Stage2. It then builds a seven-entry progress table from scenario 2's save,
 * asking for an automatic start when nothing has been saved yet and adjusting the value from the
 * Zmk scenario.
 */
using System.Collections.Generic;
using UnityEngine;

public class EkinEvCtrl : MonoBehaviour
{
    private static readonly float GUIDE_OFFSET_Y = 2.1f;
    private static readonly float OFFSET_Y_MSG = 2.1f;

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
        // Both conditions must hold: Stage2, and the current area equal to the index MoveSelProc
        // gives for Stage2. Anywhere else no event is initialised, but the table is still set.
        if (GameInfo.StageNum == GameInfo.SNum.Stage2
            && AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage2).AreaIndex)
        {
            SetEvent(2);
        }
    }

    // シナリオの進捗情報
    private void SetScProginfo()
    {
        // Entries are keyed 0 to 6; entry 6 carries the same 5,5 as entry 5.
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
            new ObjEvent.ScProgInfo(3, 4, 4);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(4, 4, 4);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(5, 5, 5);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(6, 5, 5);
        info.Add(progInfo);

        // セーブ値
        int val = EventListAll.GetSaveValSc(2);

        // 自動開始（初回のみ）
        if (val == 0)
        {
            objEvent.SetAutoStart(true);
        }
        else if (val == 5
            && EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Zmk)
            == ZmkCtrl.EVTVAL_WAIT)
        {
            val = 6;
        }

        objEvent.SetScProgInfo(info, val);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Ekin, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }
}
