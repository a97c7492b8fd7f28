/*
 * Configures the Ngo event character, which runs scenario 1 in Stage 5. On every stage it hands
 * ObjEvent a five-entry table with the save slot 1 value. Once the SP stage is cleared, any saved
 * value of 1 or more jumps to 4; for example, 2 becomes 4 while 0 stays 0. The player trigger
 * toggles the Animator's near flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class NgoCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 1.3f;
    /// <summary>
    /// The message offset here is lower than the guide offset.
    /// </summary>
    static readonly float OFFSET_Y_MSG = 1.1f;

    /// <summary>
    /// Public and float. Its value of 4 matches the value the SP-clear branch forces.
    /// </summary>
    public static readonly float EVTVAL_NEXT = 4f;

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
        SetScProginfo();
    }

    void Update()
    {
    }

    void InitEvent()
    {
        if ( GameInfo.StageNum == GameInfo.SNum.Stage5 )
        {
            SetEvent(1);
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
        scProgInfo = new ObjEvent.ScProgInfo(2, 3, 3);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(3, 3, 3);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
        listScProgInfo.Add(scProgInfo);

        int evtVal = EventListAll.GetSaveValSc(1);
        if ( ( evtVal >= 1 ) && EventListAll.FlagStgSPClr )
        {
            evtVal = 4;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Ngo, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if ( other.gameObject.tag == NameTag.Player )
        {
            animator.SetBool(AnmTrg.NearFlag, true);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if ( other.gameObject.tag == NameTag.Player )
        {
            animator.SetBool(AnmTrg.NearFlag, false);
        }
    }

}
