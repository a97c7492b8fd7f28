/*
 * Sets up a talkable event object whose scenario depends on where it is placed. At x 16.5 it runs
 * scenario 0 under the name Ktn01_Y, and at x 21.5 it runs scenario 1 under Ktn01_B. Start caches
 * the ObjData and ObjEvent components and sets the message height. InitEvent then picks the side,
 * calls ObjEvent.Init, and hands ObjEvent a progress table plus a starting value read from the
 * save slot with the same number. That starting value is raised to a floor when certain stages are
 * cleared.
 */
using System.Collections.Generic;
using UnityEngine;

public class Ktn01Ctrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.8f;
    static readonly float OFFSET_Y_MSG = 1.8f;

    /// <summary>
    /// These are public, and InitEvent compares the object's x position against them with exact
    /// float equality. A position that differs even slightly sets up no event and no progress
    /// table.
    /// </summary>
    public static readonly float POSX_L = 16.5f;
    public static readonly float POSX_R = 21.5f;

    ObjData objData;
    ObjEvent objEvent;

    void Start()
    {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
    }

    void InitEvent()
    {
        if ( transform.position.x == POSX_L )
        {
            SetEvent(0, NameEObj.Ktn01_Y);
            SetScProginfo_Y();
        }
        else if ( transform.position.x == POSX_R )
        {
            SetEvent(1, NameEObj.Ktn01_B);
            SetScProginfo_B();
        }
    }

    void SetScProginfo_Y()
    {
        List<ObjEvent.ScProgInfo> listScProgInfo = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo scProgInfo;
        scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(1, 0, 0);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(2, 3, 3);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(3, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(4, 5, 5);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(5, 5, 5);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(6, 6, 6);
        listScProgInfo.Add(scProgInfo);

        // Reads save slot 0, the same number as the scenario passed to SetEvent. The else-if chain
        // applies only the highest matching floor and never lowers a value. For example, 3 with
        // stage 4 cleared becomes 4, while 7 with stage 5 cleared stays 7.
        int evtVal = EventListAll.GetSaveValSc(0);
        if ( EventListAll.FlagStg5Clr && ( evtVal < 6 ) )
        {
            evtVal = 6;
        }
        else if ( EventListAll.FlagStg4Clr && ( evtVal < 4 ) )
        {
            evtVal = 4;
        }
        else if ( EventListAll.FlagStg2Clr && ( evtVal < 2 ) )
        {
            evtVal = 2;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetScProginfo_B()
    {
        List<ObjEvent.ScProgInfo> listScProgInfo = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo scProgInfo;
        scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(1, 0, 0);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(2, 3, 3);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(3, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(4, 5, 5);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(5, 5, 5);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(6, 6, 6);
        listScProgInfo.Add(scProgInfo);

        // Uses the same table and floors as the Y side, but reads save slot 1 to match scenario 1.
        int evtVal = EventListAll.GetSaveValSc(1);
        if ( EventListAll.FlagStg5Clr && ( evtVal < 6 ) )
        {
            evtVal = 6;
        }
        else if ( EventListAll.FlagStg4Clr && ( evtVal < 4 ) )
        {
            evtVal = 4;
        }
        else if ( EventListAll.FlagStg2Clr && ( evtVal < 2 ) )
        {
            evtVal = 2;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario, string name)
    {
        objEvent.Init(name, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

}
