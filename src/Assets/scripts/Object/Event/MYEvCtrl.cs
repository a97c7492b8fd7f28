/*
 * Sets up the Maya event character. In the Stage 1 area returned by GetAreaMovePosS it runs
 * scenario 2, and on every stage it turns to face the player each frame. Its progress value comes
 * from save slot 2 and is rewritten using stage-clear flags and the Stage 1 Maya scenario value,
 * which the two public static helpers test. After adjustment, a value of 0 or 5 turns on
 * ObjEvent's auto start.
 */
using System.Collections.Generic;
using UnityEngine;

public class MYEvCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.6f;
    static readonly float OFFSET_Y_MSG = 1.6f;

    /// <summary>
    /// These float thresholds are compared against int save values, which C# widens to float before
    /// comparing.
    /// </summary>
    public static readonly float EVTVAL_GOURYU = 5f;
    public static readonly float EVTVAL_MT_MAYA = 7f;
    public static readonly float EVTVAL_MIKAN = 10f;

    ObjData objData;
    ObjPLSeek objPLSeek;
    ObjEvent objEvent;

    void Start()
    {
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
        SetScProginfo();
    }

    void Update()
    {
        objPLSeek.OrientedPlayer();
    }

    void InitEvent()
    {
        if ( ( GameInfo.StageNum == GameInfo.SNum.Stage1 ) &&
            ( AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage1).AreaIndex ) )
        {
            SetEvent(2);
        }
    }

    void SetScProginfo()
    {
        List<ObjEvent.ScProgInfo> listScProgInfo = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo scProgInfo;
        scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(1, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(3, 3, 3);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(5, 6, 6);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(6, 6, 6);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(7, 8, 8);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(8, 8, 8);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(9, 9, 9);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(10, 10, 10);
        listScProgInfo.Add(scProgInfo);

        int evtVal = EventListAll.GetSaveValSc(2);
        // GetWithTT rereads the save on each call, and the first true branch wins. Saved 2 with
        // stage 5 cleared becomes 10 when GetWithTT is false and 9 when it is true. Saved 6 with
        // stage 4 cleared and GetWithTT false becomes 4. Saved 5 with GetOnMtMaya true and stage 5
        // not cleared becomes 7.
        if ( !GetWithTT() && ( EventListAll.FlagStg5Clr && ( evtVal < 9 ) ) )
        {
            evtVal = 10;
        }
        else if ( GetWithTT() && ( EventListAll.FlagStg5Clr && ( evtVal < 9 ) ) )
        {
            evtVal = 9;
        }
        else if ( !GetWithTT() && ( EventListAll.FlagStg4Clr && ( evtVal < 8 ) ) )
        {
            evtVal = 4;
        }
        else if ( ( GetOnMtMaya() && ( evtVal <= 3 ) ) )
        {
            evtVal = 3;
        }
        else if ( ( GetOnMtMaya() && ( evtVal <= 6 ) ) )
        {
            evtVal = 7;
        }

        // Tested on the adjusted value. Since EVTVAL_GOURYU is 5, both 0 and 5 turn on auto start.
        if ( evtVal == 0 || evtVal == EVTVAL_GOURYU )
        {
            objEvent.SetAutoStart(true);
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Maya, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

    public static bool GetOnMtMaya()
    {
        return GetWithTT() && EventListAll.FlagStg2Clr;
    }

    /// <summary>
    /// Returns true when the Stage 1 Maya scenario value is at least 5 but not exactly 10. For
    /// example, 7 gives true, while 4 and 10 give false.
    /// </summary>
    public static bool GetWithTT()
    {
        bool rtn = false;

        int valBaseS1A1 = EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Maya);
        if ( ( valBaseS1A1 >= EVTVAL_GOURYU ) &&
            ( valBaseS1A1 != EVTVAL_MIKAN ) )
        {
            rtn = true;
        }

        return rtn;
    }
}
