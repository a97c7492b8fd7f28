/*
 * Sets up the ObkPwe event character, which runs scenario 0 only in the Stage 2 area given by
 * GetAreaMovePosS. On every stage it passes ObjEvent a six-entry table and the save slot 0 value.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObkPweEvCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.6f;
    static readonly float OFFSET_Y_MSG = 1.6f;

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

    void InitEvent()
    {
        // Both the stage and the current area must match; in any other area Init is skipped.
        if ( ( GameInfo.StageNum == GameInfo.SNum.Stage2 ) &&
            (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage2).AreaIndex) )
        {
            SetEvent(0);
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
        scProgInfo = new ObjEvent.ScProgInfo(3, 4, 4);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(5, 5, 5);
        listScProgInfo.Add(scProgInfo);

        int evtVal = EventListAll.GetSaveValSc(0);

        // Once stage 4 is cleared, any saved value below 5 becomes 5, the last table entry. For
        // example, 0 and 3 both become 5, while values of 5 or more are kept.
        if ( EventListAll.FlagStg4Clr && ( evtVal < 5 ) )
        {
            evtVal = 5;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);

    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.ObkPwe, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

}
