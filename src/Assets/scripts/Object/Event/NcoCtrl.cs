/*
 * Sets up the Nco event character, which faces the player every frame and runs scenario 2 only in
 * Stage 5. On every stage it builds a four-entry table and reads save slot 2. A saved 1 is bumped
 * to 2 once stage 5 is cleared. Other values pass through unchanged; for example, 0 stays 0 even
 * after the clear.
 */
using System.Collections.Generic;
using UnityEngine;

public class NcoCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 2f;
    static readonly float OFFSET_Y_MSG = 2f;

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

    /// <summary>
    /// Requires an ObjPLSeek on the same object, fetched in Start.
    /// </summary>
    void Update()
    {
        objPLSeek.OrientedPlayer();
    }

    void InitEvent()
    {
        if ( GameInfo.StageNum == GameInfo.SNum.Stage5 )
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
        scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(2, 3, 3);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(3, 3, 3);
        listScProgInfo.Add(scProgInfo);

        int evtVal = EventListAll.GetSaveValSc(2);
        if ( EventListAll.FlagStg5Clr && ( evtVal == 1 ) )
        {
            evtVal = 2;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Nco, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

}
