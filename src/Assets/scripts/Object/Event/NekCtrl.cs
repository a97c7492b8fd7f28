/*
 * Sets the message height to 1 and calls the name-only ObjEvent.Init for Nek when it starts.
 */
using UnityEngine;

public class NekCtrl : MonoBehaviour
{
    private static readonly float OFFSET_Y_MSG = 1f;

    ObjData objData;
    ObjEvent objEvent;

    void Start()
    {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        objEvent.Init(NameEObj.Nek);
    }

}
