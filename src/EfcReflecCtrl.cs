/*
 * Turns this object into a reflector. Init sizes its capsule collider and registers an EfcData
 * with blow attribute, low impact, a knockback of 8 along x and no damage. That EfcData uses the
 * reflector itself as master and does not follow it. Any effect that touches the reflector gets
 * EfcCollCtrl.SetInvert to reverse its course. The effect also changes side when it belongs to the
 * side opposite flagPL.
 */
using UnityEngine;

public class EfcReflecCtrl : MonoBehaviour {
    private const float HITMOVE_DEF_X = 8.0f;

    private CapsuleCollider2D coll2D;
    private bool flagPL;
	// Use this for initialization
	public void Init (Vector2 size, Vector2 offset, bool _flagPL) {
        coll2D = GetComponent<CapsuleCollider2D>();
        coll2D.size = new Vector2(size.x, size.y);
        coll2D.offset = new Vector2(offset.x, offset.y);
        flagPL = _flagPL;
        Vector2 hitMove = new Vector2(HITMOVE_DEF_X, 0.0f);
        EfcData.EfcInfo efcInfo = new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, hitMove, 0.0f, EfcData.StopPwrs.light, false);
        // The two-argument InitData is used, so no lifetime is set.
        GetComponent<EfcData>().InitData(efcInfo, this.gameObject);
	}

    private void OnCollisionEnter2D(Collision2D other)
    {
        bool div = false;
        bool affilInvert = false;
        // div marks contact with an effect from either side. affilInvert is set only for effects
        // of the side opposite the reflector's owner, for example an eEfc touching a reflector
        // with flagPL true.
        if (other.gameObject.tag == NameTag.eEfc)
        {
            div = true;
            if (flagPL)
            {
                affilInvert = true;
            }
        }
        else if (other.gameObject.tag == NameTag.pEfc)
        {
            div = true;
            if (!flagPL)
            {
                affilInvert = true;
            }
        }

        if (div)
        {
            EfcCollCtrl scEfcCollCtrl = other.gameObject.GetComponent<EfcCollCtrl>();
            // Effects without an EfcCollCtrl are left unchanged.
            if (scEfcCollCtrl != null)
            {
                scEfcCollCtrl.SetInvert(affilInvert);
            }
        }
    }
}
