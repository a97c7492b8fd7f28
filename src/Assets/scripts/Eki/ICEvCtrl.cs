/*
 * Sets the message height, registers the Ic event object with no guide offset or scenario, and
 * turns toward the player every frame.
 */
using UnityEngine;

public class ICEvCtrl : MonoBehaviour
{
    private static readonly float OFFSET_Y_MSG = 0.65f;

    private ObjData objData;
    private ObjEvent objEvent;
    private ObjPLSeek objPLSeek;

    private void Start()
    {
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();
        objPLSeek = GetComponent<ObjPLSeek>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        objEvent.Init(NameEObj.Ic);
    }

    private void Update()
    {
        // プレイヤーの方を向く
        objPLSeek.OrientedPlayer();
    }
}
