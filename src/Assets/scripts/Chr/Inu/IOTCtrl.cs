/*
 * Sets up an event object that turns toward the player every frame. At Start it chooses IOne or
 * ITwo by which side of InuCtrl.POSX_INIT it was placed on, and sets its message Y offset.
 */
using UnityEngine;

public class IOTCtrl : MonoBehaviour
{
    public static readonly float POSX_PLUS = 1.57f;

    private static readonly float OFFSET_Y_MSG = 0.76f;

    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;

    // Start is called before the first frame update
    private void Start()
    {
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        InitEvent();
        
        // テキストオフセット
        objData.SetOffsetYMsg(OFFSET_Y_MSG);
    }

    // Update is called once per frame
    private void Update()
    {
        // プレイヤーの方を向く
        objPLSeek.OrientedPlayer();
    }

    // イベントの初期化
    private void InitEvent()
    {
        SetEvent();
    }

    // イベント設定
    private void SetEvent()
    {
        // オブジェクトが左側に配置されているかどうか
        if (transform.position.x < InuCtrl.POSX_INIT)
        {
            objEvent.Init(NameEObj.IOne);
        }
        else
        {
            objEvent.Init(NameEObj.ITwo);
        }
    }
}
