/*
 * Drives an event character that runs scenario 2 in Stage 2. Its starting progress is read from
 * save slot 2 and moved forward according to scenario values saved for stages 2, 4 and 5. Start
 * caches components, sets the message height, calls Init only in Stage 2, and always passes the
 * table and value to ObjEvent. The trigger callbacks switch the Animator's near state when the
 * player enters or leaves, and hide the linked GoIto object while the player is inside.
 */
using System.Collections.Generic;
using UnityEngine;

public class Kum02Ctrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.4f;
    static readonly float OFFSET_Y_MSG = 1.4f;

    Animator animator;
    ObjData objData;
    ObjPLSeek objPLSeek;
    ObjEvent objEvent;

    /// <summary>
    /// Assigned in the inspector. It must be set, because both trigger callbacks call SetActive on
    /// it.
    /// </summary>
    public GameObject GoIto;

    void Start()
    {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
        SetScProginfo();
    }

    void InitEvent()
    {
        if ( GameInfo.StageNum == GameInfo.SNum.Stage2 )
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
        scProgInfo = new ObjEvent.ScProgInfo(3, 2, 2);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(4, 5, 5);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(5, 5, 5);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(6, 6, 6);
        listScProgInfo.Add(scProgInfo);
        // The last entry uses a five-argument constructor, unlike the three-argument entries
        // above.
        scProgInfo = new ObjEvent.ScProgInfo(7,
                                                6, 6, 6, 6);
        listScProgInfo.Add(scProgInfo);

        int evtVal = EventListAll.GetSaveValSc(2);

        // The stage 2 Gry scenario value gates every branch below, and only the first matching
        // branch applies. For example, saved 2 with Gry at EVTVAL_WAITUFO becomes 3. Saved 3 with
        // Gry at or past EVTVAL_WAITCOM and the stage 4 Amn value at least 1 becomes 4.
        int valBase0S5A1 = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA01.Gry);
        if ( evtVal == 2 && valBase0S5A1 == GryCtrl.EVTVAL_WAITUFO )
        {
            evtVal = 3;
        }
        else if ( ( valBase0S5A1 >= GryCtrl.EVTVAL_WAITCOM ) &&
                ( EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA08.Amn) >= 1 )
                && ( evtVal < 4 ) )
        {
            evtVal = 4;
        }
        else if ( ( valBase0S5A1 >= GryCtrl.EVTVAL_WAITCOM ) &&
                    ( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0 ) &&
                    ( evtVal <= 5 ) )
        {
            evtVal = 6;
        }
        else if ( ( valBase0S5A1 >= GryCtrl.EVTVAL_WAITCOM ) &&
                    ( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA07.Nb) == NbCtrl.EVTVAL_WAIT ) )
        {
            evtVal = 7;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Kum02, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if ( other.gameObject.tag == NameTag.Player )
        {
            animator.SetBool(AnmTrg.NearFlag, true);
            animator.SetTrigger(AnmTrg.AprTrigger);

            GoIto.SetActive(false);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if ( other.gameObject.tag == NameTag.Player )
        {
            animator.SetBool(AnmTrg.NearFlag, false);
            animator.SetTrigger(AnmTrg.AprTrigger);

            GoIto.SetActive(true);
        }
    }
}
