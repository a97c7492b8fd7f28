/*
 * Sets the message offset to 1.7 and, only in Stage 3, initializes ObjEvent as NameEObj.Bnd02 with
 * the short Init form, giving no guide offset, scenario or progress table.
 */
using UnityEngine;

public class Bnd02Ctrl : MonoBehaviour {
    private static readonly float OFFSET_Y_MSG = 1.7f;
    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;

    void Start () {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
    }

    //イベントの条件確認・分岐
    void InitEvent()  {
        //Stage3-2以外無し
        if (GameInfo.StageNum == GameInfo.SNum.Stage3) {
            SetEvent();
        }
    }

    void SetEvent() {
        objEvent.Init(NameEObj.Bnd02);
    }
}
