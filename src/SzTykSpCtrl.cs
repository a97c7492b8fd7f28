using UnityEngine;

using prj_com;

public class SzTykSpCtrl : MonoBehaviour
{
    /// <summary>
    /// プレイヤーとの距離
    /// </summary>
    ObjPLSeek plSeek;

    /// <summary>
    /// 初期化
    /// </summary>
    void Start()
    {
        plSeek = GetComponent<ObjPLSeek>();
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
        //向き
        if (plSeek.GetPLPos().x > transform.position.x)
        {//右
            // Negating only when the sign is wrong keeps the scale size and flips the facing. A
            // player at exactly the same x counts as left.
            if (0.0f > transform.localScale.x)
            {
                transform.localScale = new Vector3(transform.localScale.x * (-1), transform.localScale.y, transform.localScale.z);
            }
        }
        else
        {//左
            if (0.0f < transform.localScale.x)
            {
                transform.localScale = new Vector3(transform.localScale.x * (-1), transform.localScale.y, transform.localScale.z);
            }
        }
    }//end: Update()

    /// <summary>
    /// 衝突
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {//衝突
        // Removed on touching a reflecter or entering a player effect's trigger.
        if (col.gameObject.tag == NameTag.Reflecter)
        {
            Destroy(gameObject);
        }
    }//end: OnCollisionEnter2D()

    /// <summary>
    /// エリア進入
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {//自分以外のトリガー
        if (collision.gameObject.tag == NameTag.pEfc)
        {
            Destroy(gameObject);
        }
    }//end func: OnTriggerEnter2D
}//end of class: SzTykSpCtrl
