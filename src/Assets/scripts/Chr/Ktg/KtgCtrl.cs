/*
 * At Start it sets the message offset and registers the Ktg event with no other arguments, then
 * turns toward the player every frame.
 */
using UnityEngine;

public class KtgCtrl : MonoBehaviour
{
    private static readonly float OFFSET_Y_MSG = 1.4f;

    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;

    private void Start()
    {
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        SetEvent();
    }

    private void Update()
    {
        // プレイヤーの方を向く
        objPLSeek.OrientedPlayer();
    }

    // イベント設定
    private void SetEvent()
    {
        objEvent.Init(NameEObj.Ktg);
    }
}
