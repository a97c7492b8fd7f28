/*
 * Registers a guide event for this object according to where it stands. Start fetches ObjData and
 * ObjEvent, raises the message offset, and then compares the object's world X with four fixed
 * positions to choose event number 0 to 3. Registration uses a guide offset 2.5 units above the
 * object.
 */
using UnityEngine;

public class Ydm03Ctrl : MonoBehaviour
{
    public static readonly float POSX_1 = 3f;
    public static readonly float POSX_2 = 7f;
    public static readonly float POSX_3 = 11f;
    public static readonly float POSX_4 = 27f;

    private static readonly float GUIDE_OFFSET_Y = 2.5f;
    private static readonly float OFFSET_Y_MSG = 2.5f;

    private ObjData objData;
    private ObjEvent objEvent;

    /// <summary>
    /// Start is called before the first frame update
    /// </summary>
    private void Start()
    {
        //コンポーネント取得
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        //メッセージ位置補正
        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
    }

    /// <summary>
    /// イベント設定を指定する
    /// </summary>
    private void InitEvent()
    {
        // Matching uses exact float equality, so an object whose X differs from all four
        // positions, such as 3.001, registers no event.
        if (transform.position.x == POSX_1)
        {
            SetEvent(0);
        }
        else if (transform.position.x == POSX_2)
        {
            SetEvent(1);
        }
        else if (transform.position.x == POSX_3)
        {
            SetEvent(2);
        }
        else if (transform.position.x == POSX_4)
        {
            SetEvent(3);
        }
    }

    /// <summary>
    /// イベント登録
    /// </summary>
    /// <param name="num">ナンバリング</param>
    private void SetEvent(int num)
    {
        //イベント順次登録
        objEvent.Init(NameEObj.NoName, new Vector2(0f, GUIDE_OFFSET_Y), num, true);
    }
}
