/*
 * At Start it sets the guide and message Y offsets to 0.5 and registers event 0 under
 * NameEObj.NoName with a trailing true; it has no per-frame work and no progress table.
 */
using UnityEngine;

public class ElvEvCtrl : MonoBehaviour
{
    private static readonly float GUIDE_OFFSET_Y = 0.5f;
    private static readonly float OFFSET_Y_MSG = 0.5f;

    private ObjData objData;
    private ObjEvent objEvent;

    // Start is called before the first frame update
    private void Start()
    {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
    }

    // イベントの初期化
    private void InitEvent()
    {
        SetEvent(0);
    }

    // イベント設定
    private void SetEvent(int num)
    {
        objEvent.Init(NameEObj.NoName, new Vector2(0f, GUIDE_OFFSET_Y), num, true);
    }
}
