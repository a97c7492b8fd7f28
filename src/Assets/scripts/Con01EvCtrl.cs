/*
 * Initializes the Kon01 event with scenario 0 on every stage and derives its progress value from
 * story state rather than from its own save. SetScProginfo picks the value and may shift evRangeR
 * to the right. It then writes the value to local save and hands ObjEvent the value read back
 * through GetSaveValSc, along with a seven-entry table.
 */
using System.Collections.Generic;
using UnityEngine;

public class Con01EvCtrl : MonoBehaviour {
    public GameObject evRangeR;
    private static readonly Vector2 GUIDE_OFFSET = new Vector2(0.65f, 1.6f);
    private static readonly float OFFSET_Y_MSG = 1.6f;

    private ObjData objData;
    private ObjEvent objEvent;

    void Start () {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        SetEvent(0);

        SetScProginfo();
    }

    //イベント設定
    void SetScProginfo() {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 0, 0);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(5, 5, 5);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(6, 6, 6);
        infos.Add(info);

        //Stage5ベヒモス後
        int saveval = 0;

        // After a Stage5 clear, the value is 5 while the Stage2 A00 UsaGrass save is below
        // UsaGrassCtrl.VALSAVE_GETGRASS. Failing that it is 6 when Stage1 A05 Yukidora equals
        // Dra01Ctrl.EVTVAL_WIN, and otherwise 4. Without a Stage5 clear, story states clear04 to
        // clear01 map to 4 down to 1, and any other state keeps 0.
        if (EventListAll.FlagStg5Clr == true){
            int saveval2 = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA00.UsaGrass);
            if (saveval2 < UsaGrassCtrl.VALSAVE_GETGRASS) {
                //スイタン発生
                saveval = 5;
                // Values 5 and 6 move evRangeR 1.1 to the right of wherever it is at this Start,
                // so evRangeR must be assigned.
                evRangeR.transform.position = new Vector3(evRangeR.transform.position.x + 1.1f, evRangeR.transform.position.y, evRangeR.transform.position.z);
            }
            else if (EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA05.Yukidora) == Dra01Ctrl.EVTVAL_WIN) {
                //ユキドラ後
                saveval = 6;
                evRangeR.transform.position = new Vector3(evRangeR.transform.position.x + 1.1f, evRangeR.transform.position.y, evRangeR.transform.position.z);
            }
            else {
                saveval = 4;
            }
        }
        else if (EventListAll.GetStateStory() == EventListAll.StateStory.clear04) {
            saveval = 4;
        }
        else if (EventListAll.GetStateStory() == EventListAll.StateStory.clear03) {
            saveval = 3;
        }
        else if (EventListAll.GetStateStory() == EventListAll.StateStory.clear02) {
            saveval = 2;
        }
        else if (EventListAll.GetStateStory() == EventListAll.StateStory.clear01) {
            saveval = 1;
        }

        // ObjEvent gets whatever GetSaveValSc returns after this write, not the local variable.
        EventListAll.SetSaveValScLocal(0, saveval);
        
        int saveval_sc = EventListAll.GetSaveValSc(0);

        objEvent.SetScProgInfo(infos, saveval_sc);
    }

    void SetEvent(int scenario) {
        objEvent.Init(NameEObj.Kon01, GUIDE_OFFSET, scenario);
    }
}
