/*
 * Sets up an NPC that faces the player every frame, with its shadow's right offset shifted and its
 * side matched to the object's facing. In Stage4, InitEvent initializes ObjEvent with scenario 2.
 * SetScProginfo then runs on every stage: it reads the scenario 2 save, adjusts it from Stage5,
 * Stage4 and Stage2 progress, and passes it on with a seven-entry table.
 */
using System.Collections.Generic;
using UnityEngine;

public class Dmk01EvCtrl : MonoBehaviour {
    public GameObject sdw;

    private static readonly float GUIDE_OFFSET_Y = 1.5f;
    private static readonly float OFFSET_Y_MSG = 1.5f;

    /// <summary>
    /// AmnCtrl compares this with the Stage4 A08 Dmk01 save, and SetScProginfo compares it with
    /// this object's own scenario 2 save.
    /// </summary>
    public static readonly float EVTVAL_FLAGLAST = 4f;

    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;

    void Start () {
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        SdwCtrl scSdw = sdw.GetComponent<SdwCtrl>();
        scSdw.SetOffsetRightX(-0.1f);
        scSdw.SetLR(objData.FlagLeft);

        InitEvent();

        SetScProginfo();
    }
	
	void Update () {
        //オブジェクト向き(キャラ方向)
        objPLSeek.OrientedPlayer();
	}

    //イベントの条件確認・分岐
    void InitEvent() {
        //Stage4-2以外無し
        if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
            SetEvent(2);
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
        info = new ObjEvent.ScProgInfo( 5, 6, 6);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo( 6, 6, 6);
        infos.Add(info);

        int saveval = EventListAll.GetSaveValSc(2);


        int saveval_02 = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA08.Amn);
        int saveval_smk = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA08.Smk01);

        // The three lifts exclude each other. A Stage5 A16 Dmk01 value at or above
        // Dmk01Ctrl.EVTVAL_FLAGBOSSWIN lifts up to 2 to 3. Otherwise a Stage4 clear turns exactly
        // 2 into 3. Otherwise a saved 4 becomes 5 when Stage2 Amn reaches AmnCtrl.EVTVAL_OOAMANE
        // and Smk01 equals its last-flag value.
        if ( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA16.Dmk01) 
            >= Dmk01Ctrl.EVTVAL_FLAGBOSSWIN && saveval <= 2) {
            saveval = 3;//継続
        }
        else if (EventListAll.FlagStg4Clr == true && saveval == 2) {
            saveval = 3;
        }
        else if (saveval_02 >= AmnCtrl.EVTVAL_OOAMANE
            && saveval_smk == Smk01EvCtrl.EVTVAL_FLAGLAST
            && saveval == EVTVAL_FLAGLAST) {
            saveval = 5;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetEvent(int scenario) {
        objEvent.Init(NameEObj.Dmk01, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }
}
