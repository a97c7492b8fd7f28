/*
 * Registers the Usa01 scenario event only in the Usa3 area of Stage1. Its six-entry progress list
 * takes a start index from the save, adjusted by the Yukidora result and the Stage4 and Stage5
 * clear flags. These flags also show the goDraWing object and, after Stage5, hide evRange and
 * re-initialise the event.
 */
using System.Collections.Generic;
using UnityEngine;

public class Usa01EvCtrl : MonoBehaviour
{
    // 調整用
    private static readonly float GUIDE_OFFSET_Y = 1.5f;
    private static readonly float OFFSET_Y_MSG = 1.5f;

    // using
    public GameObject goDraWing;
    /// <summary>
    /// goDraWing and evRange are set from outside this class and are switched on or off only in
    /// SetScProginfo.
    /// </summary>
    public GameObject evRange;

    // 外部参照オブジェクト
    private ObjData objData;
    private ObjEvent objEvent;

    // ------------------------------------------------------
    // Start is called before the first frame update
    void Start()
    {
        // 外部参照オブジェクトを取得する
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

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
    }


    // ------------------------------------------------------
    private void InitEvent()
    {
        if (GameInfo.StageNum == GameInfo.SNum.Stage1 && AreaCtrlProc.AreaNumLocal == (int)AreaEvCtrl.AreaID.Usa3)
        {
            SetEvent((int)EventListSt01.EnScenarioA03.Usa01);
        }
        
    }


    private void SetScProginfo()
    {
        List<ObjEvent.ScProgInfo> sclist = new List<ObjEvent.ScProgInfo>
        {
            new ObjEvent.ScProgInfo(0, 1, 1),
            new ObjEvent.ScProgInfo(1, 1, 1),
            new ObjEvent.ScProgInfo(2, 2, 2),
            new ObjEvent.ScProgInfo(3, 4, 4),
            new ObjEvent.ScProgInfo(4, 4, 4),
            new ObjEvent.ScProgInfo(5, 5, 5)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt01.EnScenarioA03.Usa01);

        // Traces: a Yukidora win with Stage4 cleared and save 1 gives 3. A win without Stage4 and
        // save 0 gives 2. No win with Stage5 cleared and save 2 gives 5. The Stage5 jump to 5
        // happens only when there is no Yukidora win.
        if (EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA05.Yukidora) == Dra01Ctrl.EVTVAL_WIN)
        {
            // ユキドラから赤い羽を授かっている場合はステージ４がクリア出来ているならば
            if (EventListAll.FlagStg4Clr)
            {
                goDraWing.SetActive(true);

                if (EventListAll.FlagStg5Clr)
                {
                    // Calls Init again with only the name, dropping the offset and scenario that
                    // SetEvent may have passed. The progress list is still set below.
                    objEvent.Init(NameEObj.Usa01);
                    evRange.SetActive(false);
                }
                if (scno <= 2)
                {
                    scno = 3;
                }
            }
            else if (scno <= 1)
            {
                scno = 2;
            }
        }
        else if (EventListAll.FlagStg5Clr && scno < 5)
        {
            scno = 5;
        }

        // This runs in every branch, even when InitEvent registered no event.
        objEvent.SetScProgInfo(sclist, scno);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Usa01, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
    }
}
