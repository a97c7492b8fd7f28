/*
 * Base class for player and enemy controllers, holding the shared state, HP, flags, and physics
 * and animation references. The physics callbacks only collect attack contacts into lists, which
 * the derived Update processes. CheckSNum lets each numbered attack hit once, and the ground
 * checks send objects below the death line to the derived WorkDeathLine.
 */
using System.Collections.Generic;
using UnityEngine;

//プレイヤーと敵の共通基底
public abstract class BasePECtrl : MonoBehaviour
{
    /// <summary>
    /// Act, None and Null share Normal's value, so any test for one of them is also true for
    /// Normal.
    /// </summary>
    public enum States { Normal, Attck, Charge, Dodge, BkStep, DontFight, Guard, Rolling, Special,
        //待機状態の別名
        Act = Normal, None = Normal, Null = Normal }

    public States State { get; protected set; }
    public float Hp { get; protected set; }
    public float HpMax { get; protected set; }
    public bool FlagArmor { get; protected set; }
    public bool FlagStan { get; protected set; }
    public bool FlagBarrier { get; protected set; }
    public bool FlagThrough { get; protected set; }

    //ダウン時のエフェクト
    public GameObject efcDnf;

    protected Animator animator;
    protected Rigidbody2D rigid2D;
    protected CapsuleCollider2D coll2D;
    protected ObjShake scObjShake;
    //他のキャラの子として生成されたか
    protected bool flagChildGO;
    protected int numToLayerNormal;
    protected int numToLayerPass;

    //このフレームに当たった攻撃（派生クラスのUpdateで処理）
    protected List<Collision2D> HitColEfcGOList = new List<Collision2D>();
    protected List<Collider2D> HitTrgEfcGOList = new List<Collider2D>();
    //当たり済みの攻撃番号
    protected List<EfcData.SNumInfo> HitEfcList = new List<EfcData.SNumInfo>();

    void Awake()
    {
        // True only when the parent carries a BasePECtrl; a plain parent leaves it false.
        flagChildGO = transform.parent != null && transform.parent.GetComponent<BasePECtrl>() != null;
    }

    public void SetState(States s) { State = s; }
    public void SetFlagArmor(bool f) { FlagArmor = f; }
    public void SetFlagBarrier(bool f) { FlagBarrier = f; }
    public void SetFlagStanOff() { FlagStan = false; }
    public void SetFlagThrough(bool f) { FlagThrough = f; }

    //画面の揺れ
    public void SetShake(ObjShake.Impacts impact)
    {
        if (scObjShake != null)
            scObjShake.DamegeShake(impact);
    }

    //攻撃の当たり（衝突）
    void OnCollisionEnter2D(Collision2D col)
    {
        string tag = col.gameObject.tag;
        // The Reflecter tag is collected only from collisions; triggers take player and enemy
        // attacks only.
        if (tag == NameTag.pEfc || tag == NameTag.eEfc || tag == NameTag.Reflecter)
            HitColEfcGOList.Add(col);
    }

    //攻撃の当たり（トリガー）
    void OnTriggerEnter2D(Collider2D col)
    {
        string tag = col.gameObject.tag;
        if (tag == NameTag.pEfc || tag == NameTag.eEfc)
            HitTrgEfcGOList.Add(col);
    }

    //接地確認 奈落まで落ちたら落下処理
    protected void CheckInGround()
    {
        if (transform.position.y < World.POS_DLINE_Y)
            WorkDeathLine();
    }

    //無敵中に別の処理がすり抜けレイヤーにしたか
    protected bool CheckOthLayer()
    {
        return gameObject.layer == numToLayerPass;
    }

    //同じ攻撃には一度だけ当たる 当たるなら番号を記録する
    protected bool CheckSNum(EfcData efcData)
    {
        // A null EfcData never counts as a hit.
        if (efcData == null)
            return false;
        //反射は番号を持たないので毎回当たる
        if (efcData.FlagReflec)
            return true;

        // Hits are told apart by SNum alone. The first contact records the number, so later
        // contacts from the same attack return false.
        foreach (EfcData.SNumInfo info in HitEfcList)
        {
            if (info.SNum == efcData.FSNumInfo.SNum)
                return false;
        }
        HitEfcList.Add(efcData.FSNumInfo);
        return true;
    }

    //ダウン中 床があればダウンラインで止め、奈落まで落ちたら落下処理
    protected void CheckUnderDnf()
    {
        if (transform.position.y < World.POS_DLINE_Y)
        {
            WorkDeathLine();
        }
        else if (!GameInfo.FlagGroundOff && transform.position.y < World.PosNowDNFY && rigid2D.velocity.y <= 0f)
        {
            // The object is snapped to the DNF line only when ground is on and it is falling or
            // still, so a rising object passes through.
            transform.position = new Vector3(transform.position.x, World.PosNowDNFY, transform.position.z);
            rigid2D.velocity = Vector2.zero;
        }
    }

    //持続攻撃のヒットエフェクトを出す
    protected void SetPermHitEfc(GameObject go, bool flagParent)
    {
        // flagParent takes the EfcPermCtrl from the hit object's parent, for attacks whose
        // collider sits on a child.
        EfcPermCtrl efcPerm = flagParent ? go.transform.parent.GetComponent<EfcPermCtrl>() : go.GetComponent<EfcPermCtrl>();
        if (efcPerm != null && efcPerm.efcHit != null)
            efcPerm.SetEfcHit(efcPerm.transform.parent, transform.position.x, transform.position.y);
    }

    //落下ラインより下に落ちた時の処理
    protected abstract void WorkDeathLine();
}
