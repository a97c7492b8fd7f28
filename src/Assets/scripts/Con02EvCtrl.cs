/*
 * Sets a message offset of 1.6 and initializes ObjEvent as NameEObj.Kon02 on every stage, with no
 * guide offset, scenario or progress table.
 */
using UnityEngine;

public class Con02EvCtrl : MonoBehaviour {
    private static readonly float OFFSET_Y_MSG = 1.6f;

    private ObjData objData;
    private ObjEvent objEvent;

    void Start () {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        objEvent.Init(NameEObj.Kon02);
    }
}
