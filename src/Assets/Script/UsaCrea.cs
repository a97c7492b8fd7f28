using UnityEngine;

/// <summary>
/// 説明のDアセット出現処理
/// </summary>
public class UsaCrea : MonoBehaviour
{
    //コンポーネント
    private ObjEventGC scGameCtrl;
    private ObjEvent objEvent;

    // Start is called before the first frame update
    void Start()
    {
        //コンポーネント取得
        objEvent = GetComponent<ObjEvent>();

        GameObject goGC = GameObject.FindGameObjectWithTag(NameTag.GameController);
        scGameCtrl = goGC.GetComponent<ObjEventGC>();

        //イベント登録
        objEvent.Init(NameEObj.NoName, 0, false);
    }

    /// <summary>
    /// トリガイベント衝突
    /// </summary>
    /// <param name="other">2Dコリジョン</param>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == NameTag.Player)
        {
            //イベント順次登録
            scGameCtrl.SetEvent(objEvent);
            Destroy(gameObject);
        }
    }

}
