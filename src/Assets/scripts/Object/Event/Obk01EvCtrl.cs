/*
 * Drives the Obk01 event character, which runs scenario 0 in Stage 2. It reads progress from save
 * slot 0 and moves it forward based on stage 4 and stage 5 scenario values. When the resulting
 * value is 7 or more, it also spawns the uiOsorosi prefab before passing the table and value to
 * ObjEvent. It faces the player each frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class Obk01EvCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.6f;
    static readonly float OFFSET_Y_MSG = 1.6f;

    ObjData objData;
    ObjPLSeek objPLSeek;
    ObjEvent objEvent;

    public GameObject uiOsorosi;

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
        scProgInfo = new ObjEvent.ScProgInfo(1, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(3, 4, 4);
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

        int evtVal = EventListAll.GetSaveValSc(0);

        int valBase0S5C1 = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA09.Mjo);

        // A fresh save only turns on auto start; otherwise the first matching branch applies. For
        // example, saved 1 or 2 with the Mjo value at or above EVTVAL_WIN jumps straight to 5.
        // Saved 6 with Amn at or above EVTVAL_EV_STG5E becomes 7.
        if ( evtVal == 0 )
        {
            objEvent.SetAutoStart(true);
        }
        else if ( (valBase0S5C1 >= MjoCtrl.EVTVAL_WIN) && ( evtVal <= 2 ) )
        {
            evtVal = 5;
        }
        else if ( ( EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01) >= Pen03EvCtrl.EVTVAL_WIN_MGR ) && ( evtVal == 4 ) )
        {
            evtVal = 5;
        }
        else if ( ( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) >= AmnCtrl.EVTVAL_EV_STG5E ) && ( evtVal == 6 ) )
        {
            evtVal = 7;
        }

        // Uses the adjusted value, so the saved 6 case above spawns it too. One copy is created
        // per Start, parented to this object's parent, placed at this object's x, height 1.7 and
        // the prefab's own z.
        if ( evtVal >= 7 )
        {
            GameObject go = Object.Instantiate(uiOsorosi, transform.parent);
            go.transform.position = new Vector3(transform.position.x,
                                                1.7f,
                                                go.transform.position.z);
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);

    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Obk01Ev, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

}
