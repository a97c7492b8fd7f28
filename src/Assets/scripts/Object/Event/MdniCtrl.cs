/*
 * Configures the Mdni event character in Stage 5. It runs scenario 0 in either of two areas, those
 * from GetAreaMovePosC and GetAreaMovePosE, each with its own progress table. Both tables read
 * save slot 0 and turn on auto start when that value is 0. Outside those two areas neither Init
 * nor a table is set up. Each frame the character faces the player, and the player trigger toggles
 * the Animator's near flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class MdniCtrl : MonoBehaviour
{

    const float GUIDE_OFFSET_Y = 1.7f;
    const float OFFSET_Y_MSG = 1.7f;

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
    }

    void Update()
    {
        objPLSeek.OrientedPlayer();
    }

    void InitEvent()
    {
        if ( GameInfo.StageNum == GameInfo.SNum.Stage5 )
        {
            if ( AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosC(GameInfo.SNum.Stage5).AreaIndex )
            {
                SetEvent(0);
                SetScProginfoS5A7();
            }
            else if ( AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosE(GameInfo.SNum.Stage5).AreaIndex )
            {
                SetEvent(0);
                SetScProginfoS5A11();
            }
        }
    }

    void SetScProginfoS5A7()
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

        int evtVal = EventListAll.GetSaveValSc(0);
        // Because this is an else-if, a fresh save only turns on auto start. The stage 5 clear
        // bump from 2 to 3 applies only when the saved value is already 2.
        if ( evtVal == 0 )
        {
            objEvent.SetAutoStart(true);
        }
        else if ( EventListAll.FlagStg5Clr && ( evtVal == 2 ) )
        {
            evtVal = 3;
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    /// <summary>
    /// Two-entry table for the later area. The saved value is used as is, apart from turning on
    /// auto start when it is 0.
    /// </summary>
    void SetScProginfoS5A11()
    {
        List<ObjEvent.ScProgInfo> listScProgInfo = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo scProgInfo;
        scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
        listScProgInfo.Add(scProgInfo);
        scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
        listScProgInfo.Add(scProgInfo);

        int evtVal = EventListAll.GetSaveValSc(0);
        if ( evtVal == 0 )
        {
            objEvent.SetAutoStart(true);
        }

        objEvent.SetScProgInfo(listScProgInfo, evtVal);
    }

    void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Mdni, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }

    /// <summary>
    /// Only objects with the player's tag switch the near state; other colliders are ignored.
    /// </summary>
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
