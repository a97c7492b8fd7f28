/*
 * Makes an object act as a reflector. Init sizes its capsule collider and sets up its EfcData as a
 * low-impact blow effect flagged for reflection. Each collision with an object tagged eEfc or pEfc
 * then asks that object's EfcCollCtrl to invert.
 */
using UnityEngine;

public class ReflecterCtrl : MonoBehaviour
{
    private const float HITMOVE_DEF_X = 8.0f;

    /// <summary>コライダー</summary>
    private CapsuleCollider2D coll2D;

    /// <summary>味方エフェクトの反射の為、true</summary>
    public bool flagPL { get; set; }

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init(Vector2 size, Vector2 offset,bool _flagPL)
    {
        coll2D = GetComponent<CapsuleCollider2D>();
        coll2D.size = new Vector2(size.x, size.y);
        coll2D.offset = new Vector2(offset.x, offset.y);

        flagPL = _flagPL;

        float mvX = HITMOVE_DEF_X;
        Vector2 mv = new Vector2( mvX, 0);
        EfcData.EfcInfo info = new EfcData.EfcInfo(
            EfcData.attribute.blow, ObjShake.Impacts.low, mv, 0.0f, EfcData.StopPwrs.light);
        EfcData eData = GetComponent<EfcData>();
        eData.InitData(info, gameObject);
        eData.SetFlagReflec();
    }

    /// <summary>
    /// 衝突時
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {//衝突
        bool flagInvert = false;
        bool flagFPL = false;
        //敵-エフェクト-味方
        if (other.gameObject.tag == NameTag.eEfc)
        {
            // The flag passed to SetInvert is true only when the effect's side differs from the
            // reflector's side as set by flagPL.
            flagInvert=true;
            if (flagPL)
            {
                flagFPL = true;
            }
        }
        //味方-エフェクト-敵
        else if (other.gameObject.tag == NameTag.pEfc)
        {
            flagInvert=true;
            if (flagPL == false)
            {
                flagFPL = true;
            }
        }

        //反射対象のエフェクト
        if(flagInvert)
        {
            EfcCollCtrl efcCrl = other.gameObject.GetComponent<EfcCollCtrl>();
            // Tagged effects without an EfcCollCtrl are left alone.
            if (efcCrl != null)
            {
                efcCrl.SetInvert(flagFPL);
            }
        }
    }//end: OnCollisionEnter2D()
}//end: class
