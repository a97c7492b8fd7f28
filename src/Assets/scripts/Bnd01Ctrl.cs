/*
 * Sets up an NPC that faces the player every frame and, in Stage 3, carries scenario 0 of a
 * conversation event. Start caches components and sets the message offset, then InitEvent
 * initializes ObjEvent only in Stage3. SetScProginfo builds the eight-entry progress table on
 * every stage and passes it to ObjEvent with an adjusted saved value.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bnd01Ctrl : MonoBehaviour {
    private static readonly float GUIDE_OFFSET_Y = 1.55f;
    private static readonly float OFFSET_Y_MSG = 1.55f;

    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;
    private ObjPLSeek objPLSeek;

    void Start () {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();
        objPLSeek = GetComponent<ObjPLSeek>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();

        // This runs even when InitEvent skipped SetEvent, so ObjEvent receives a table outside
        // Stage3 too.
        SetScProginfo();
    }
	
	void Update () {
        //オブジェクト向き(キャラ方向)
        objPLSeek.OrientedPlayer();
	}

    //イベントの条件確認・分岐
    void InitEvent()  {
        //Stage3-2以外無し
        if (GameInfo.StageNum == GameInfo.SNum.Stage3) {
            SetEvent(0);
       }
    }

    void SetScProginfo() {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo( 0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 1, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 2, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 3, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 4, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 5, 5, 5);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 6, 7, 7, 5, 5);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 7, 7, 7);
        infos.Add(info);

        int saveval = EventListAll.GetSaveValSc(0);

        // Each branch needs an exact saved value and moves it one step. 2 becomes 3 after a Stage3
        // clear, 4 becomes 5 once Stage5 A02 Amn is positive, and 5 becomes 6 when Stage5 A07 Nb
        // equals NbCtrl.EVTVAL_WAIT. As an else-if chain it allows at most one step per Start; a
        // saved 2 with every condition met ends at 3.
        if (saveval == 2 && EventListAll.FlagStg3Clr == true) {
            saveval = 3;
        }
        else if (saveval == 4 && EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0) {
            saveval = 5;
        }
        else if (saveval == 5 && EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA07.Nb) == NbCtrl.EVTVAL_WAIT) {
            saveval = 6;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetEvent(int scenario) {
        objEvent.Init(NameEObj.Bnd01, new Vector2(0.8f, GUIDE_OFFSET_Y), scenario);
    }
}
