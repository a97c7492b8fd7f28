/*
 * Configures an event character that runs scenario 0 only in Stage 2. It still always builds its
 * progress table and starting value from save slot 0 and passes them to ObjEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class Kum01EvCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.5f;
    static readonly float OFFSET_Y_MSG = 2f;

    Animator animator;
    ObjData objData;
    ObjPLSeek objPLSeek;
    ObjEvent objEvent;

    void Start()
    {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
        // Runs on every stage, including those where InitEvent did not call Init.
        SetScProginfo();
    }

    void InitEvent()
    {
        if ( GameInfo.StageNum == GameInfo.SNum.Stage2 )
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
        scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(3, 4, 4);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
        listScProgInfo.Add(scProgInfo);

        // Each branch advances the value by one step, and only the first match applies. A saved 1
        // with both stage 4 and stage 5 cleared becomes 2, not 3. Only a saved 2 with stage 5
        // cleared becomes 3.
        int evtVal = EventListAll.GetSaveValSc(0);
        if ( EventListAll.FlagStg4Clr && ( evtVal == 1 ) )
        {
            evtVal = 2;
        }
        else if ( EventListAll.FlagStg5Clr && ( evtVal == 2 ) )
        {
            evtVal = 3;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Kum01, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

}
