/*
 * Configures the Nb event character. In Stage 5 it runs scenario 2; on other stages it calls the
 * name-only Init and deactivates the EvRange object. In either case it passes ObjEvent a
 * three-entry table and the unmodified save slot 2 value.
 */
using System.Collections.Generic;
using UnityEngine;

public class NbCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.6f;
    static readonly float OFFSET_Y_MSG = 1.6f;

    /// <summary>
    /// Public progress values read by other event objects. For example, Kum02Ctrl compares the
    /// stage 5 Nb scenario to EVTVAL_WAIT.
    /// </summary>
    public static readonly int EVTVAL_WAIT = 2;
    public static readonly int EVTVAL_END_KUM = 3;
    public static readonly int EVTVAL_END_BAND = 4;
    public static readonly int EVTVAL_END_CAFE = 5;

    ObjData objData;
    ObjEvent objEvent;

    /// <summary>
    /// Assigned in the inspector. It must be set on every stage other than Stage 5, because it is
    /// deactivated there.
    /// </summary>
    public GameObject EvRange;

    void Start()
    {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
        SetScProginfo();
    }
    void Update()
    {
    }

    void InitEvent()
    {
        if ( GameInfo.StageNum == GameInfo.SNum.Stage5 )
        {
            SetEvent(2);
        }
        else
        {
            SetEvent();
            EvRange.SetActive(false);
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

        int evtVal = EventListAll.GetSaveValSc(2);

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Nb, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

    void SetEvent()
    {
        objEvent.Init(NameEObj.Nb);
    }

}
