/*
 * Sets up the Mmk event character, which runs scenario 0 in Stage 5. On every stage it passes
 * ObjEvent a three-entry table and the slot 0 save value. That value is raised from 1 to 2 once
 * the stage 5 Zmk scenario equals ZmkCtrl.EVTVAL_WAIT. The player trigger sets the Animator's near
 * flag and fires the approach trigger on both entry and exit.
 */
using System.Collections.Generic;
using UnityEngine;

public class Mmk01EvCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.7f;
    static readonly float OFFSET_Y_MSG = 1.7f;

    Animator animator;
    ObjData objData;
    ObjEvent objEvent;
    ObjPLSeek objPLSeek;

    void Start()
    {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();
        objPLSeek = GetComponent<ObjPLSeek>();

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
        scProgInfo = new ObjEvent.ScProgInfo(2, 1, 1);
        listScProgInfo.Add(scProgInfo);

        int evtVal = EventListAll.GetSaveValSc(0);

        int valBase0S5D11 = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Zmk);

        // Both conditions are required. A saved 1 with Zmk at any other value stays 1, and any
        // saved value other than 1 is left unchanged.
        if ( (evtVal == 1) && ( valBase0S5D11 == ZmkCtrl.EVTVAL_WAIT ) )
        {
            evtVal = 2;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Mmk, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if ( other.gameObject.tag == NameTag.Player )
        {
            animator.SetBool(AnmTrg.NearFlag, true);
            animator.SetTrigger(AnmTrg.AprTrigger);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if ( other.gameObject.tag == NameTag.Player )
        {
            animator.SetBool(AnmTrg.NearFlag, false);
            animator.SetTrigger(AnmTrg.AprTrigger);
        }
    }

}
