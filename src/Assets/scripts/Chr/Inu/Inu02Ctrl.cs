/*
 * Configures an event character at Start. It sets the message offset and registers scenario 4 with
 * ObjEvent, but only in Stage5. It then hands ObjEvent a four-entry progress table together with
 * the saved value of scenario 4, adjusted for a Stage5 clear.
 */
using System.Collections.Generic;
using UnityEngine;

public class Inu02Ctrl : MonoBehaviour
{
    private static readonly float GUIDE_OFFSET_Y = 1.8f;
    private static readonly float OFFSET_Y_MSG = 1.8f;

    private ObjData objData;
    private ObjEvent objEvent;

    // Start is called before the first frame update
    private void Start()
    {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
        
        SetScProginfo();
    }

    // Update is called once per frame
    private void Update()
    {
    }

    // イベントの初期化
    private void InitEvent()
    {
        // In any other stage no event is initialised, but SetScProginfo still runs afterward.
        if (GameInfo.StageNum == GameInfo.SNum.Stage5)
        {
            SetEvent(4);
        }
    }

    // シナリオの進捗情報
    private void SetScProginfo()
    {
        // Entries are added in order of their first argument, 0 to 3; entries 2 and 3 map to
        // themselves.
        List<ObjEvent.ScProgInfo> info = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo progInfo =
            new ObjEvent.ScProgInfo(0, 1, 1);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(1, 2, 2);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(2, 2, 2);
        info.Add(progInfo);
        progInfo =
            new ObjEvent.ScProgInfo(3, 3, 3);
        info.Add(progInfo);

        // セーブ値
        int val = EventListAll.GetSaveValSc(4);

        // Clearing Stage5 moves a save value of 2 to 3. For example, a saved 2 with FlagStg5Clr
        // set passes 3, a saved 2 without it stays 2, and other values pass unchanged.
        if (EventListAll.FlagStg5Clr
            && val == 2)
        {
            val = 3;
        }

        objEvent.SetScProgInfo(info, val);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Inu, new Vector2(0f, GUIDE_OFFSET_Y), scenario);
    }
}
