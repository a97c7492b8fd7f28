/*
 * Registers a nameless event for scenario 0 at start, passing true as Init's extra argument. It
 * also registers WorkEventEnd through SetDRWorkEnd, so that when WorkEventEnd is called it
 * destroys this game object.
 */
using UnityEngine;

public class MrmsCtrl : MonoBehaviour
{

    static readonly float GUIDE_OFFSET_Y = 0.3f;
    static readonly float OFFSET_Y_MSG = 0.3f;

    ObjData objData;
    ObjEvent objEvent;

    void Start()
    {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
    }

    void InitEvent()
    {
        SetEvent(0);
    }

    void SetEvent(int num)
    {
        objEvent.Init(NameEObj.NoName, new Vector2(0f, GUIDE_OFFSET_Y), num, true);
        objEvent.SetDRWorkEnd(WorkEventEnd);
    }

    void WorkEventEnd()
    {
        Destroy(gameObject);
    }
}
