/*
 * Holds an effect's combat data and runs the end of its life. InitData copies an EfcInfo and
 * records the master. The EfcInfo carries the attribute, impact, damage, knockback, stop power and
 * follow flag. The three-argument overload also sets the lifetime held in FSNumInfo, where 0 means
 * endless. While the effect is active, Update shifts it by the master's movement each frame and
 * counts FSNumInfo down. EndEffect is called by the controllers, or here when the master is gone;
 * it hides and disables the object, and Update destroys the object 0.5 seconds later.
 */
using UnityEngine;

/// <summary>
/// エフェクト管理クラス
/// </summary>
public class EfcData :MonoBehaviour
{
    /// <summary>
    /// 終了時判定
    /// </summary>
    public bool FlagEnd { get; private set; }
    /// <summary>
    /// 属性種類
    /// </summary>
    public enum attribute
    {
        blow ,// 打
        slash,// 斬
        cold ,// 冷
        heat ,// 熱
        elec ,// 電
    }
    /// <summary>
    /// 停止効果列挙
    /// </summary>
    public enum StopPwrs
    {
        none,
        light,
        heavy,
    }
    /// <summary>
    /// 属性種類公開用
    /// </summary>
    public attribute Attribute { get; private set; }
    /// <summary>
    /// 振動効果
    /// </summary>
    public ObjShake.Impacts Impact { get; private set; }
    /// <summary>
    /// ダメージ量
    /// </summary>
    public float DamageHp{ get; private set; }
    /// <summary>
    /// ヒット時の吹き飛び量
    /// </summary>
    public Vector2 HitMove { get; private set; }
    /// <summary>
    /// マスターGameObject設定
    /// </summary>
    public GameObject GoMaster { get; private set; }
    /// <summary>
    /// マスター追従フラグ
    /// </summary>
    public bool FlagFollowMaster { get; private set; }
    /// <summary>
    /// 停止効果
    /// </summary>
    public StopPwrs StopPwr { get; private set; }
    /// <summary>
    /// エフェクト特殊数値
    /// </summary>
    public SNumInfo FSNumInfo { get; private set; }
    /// <summary>
    /// 無限フラグ
    /// </summary>
    public bool FlagInfi { get; private set; }
    /// <summary>
    /// 反射フラグ状態取得用フラグ
    /// </summary>
    public bool FlagReflec { get; private set; }

    /// <summary>
    /// 削除クロック
    /// </summary>
    private float timerDel = 0.5f;
    /// <summary>
    /// 追従させるマスター過去位置
    /// </summary>
    private Vector2 MasterPosOld;

    /// <summary>
    /// エフェクト情報コンストラクター(持続無しエフェクト用)
    /// </summary>
    /// <param name="_Attribute">属性</param>
    /// <param name="_Impact">振動</param>
    /// <param name="_HitMove">攻撃対象へのHIT時移動量</param>
    /// <param name="_DamageHp">ダメージ</param>
    public class EfcInfo
    {
        public attribute Attribute { get; private set; }
        public ObjShake.Impacts Impact { get; private set; }
        public float DamageHp{ get; private set; }
        public Vector2 HitMove { get; private set; }
        public StopPwrs StopPwr { get; private set; }
        public bool FollowMaster { get; private set; }

        /// <summary>
        /// By default the constructor sets no knockback, zero damage and light stop power, and the
        /// effect follows its master.
        /// </summary>
        public EfcInfo(attribute _Attribute, ObjShake.Impacts _Impact, Vector2 _HitMove = default, float _DamageHp = 0f, StopPwrs _StopPwr = StopPwrs.light, bool followMaster = true)
        {
            Attribute = _Attribute;
            Impact = _Impact;
            HitMove = _HitMove;
            DamageHp = _DamageHp;
            StopPwr = _StopPwr;
            FollowMaster = followMaster;
        }
    }
    /// <summary>
    /// エフェクトの特殊数値組み合わせ用クラス
    /// </summary>
    public class SNumInfo
    {
        /// <summary>
        /// SNum is a free number set through SetSNum, and TimeEnd is the remaining lifetime.
        /// FlagDel turns true once TimeEnd has run out or SetFlagDel is called.
        /// </summary>
        public uint  SNum    { get; private set; }
        public float TimeEnd { get; private set; }
        public bool  FlagDel { get; private set; }
        public SNumInfo( uint _SNum, float _TimeEnd)
        {
            SNum    = _SNum   ;
            TimeEnd = _TimeEnd;
        }
        /// <summary>
        /// 数値設定メソッド
        /// </summary>
        /// <param name="num">設定する数値</param>
        public void SetSNum( uint num)
        {
            SNum = num;
        }

        /// <summary>
        /// Called from each active EfcData.Update. The call that finds TimeEnd at or below zero
        /// only sets FlagDel, and later calls change nothing.
        /// </summary>
        public void DecTimeDel()
        {
            if (!FlagDel)
            {
                if (TimeEnd <= 0.0f)
                {
                    FlagDel = true;
                }
                else
                {
                    TimeEnd -= Time.deltaTime;
                }
            }
        }

        /// <summary>
        /// Forces the expired state at once; EndEffect uses it.
        /// </summary>
        public void SetFlagDel()
        {
            TimeEnd = 0.0f;
            FlagDel = true;
        }
    }

    /// <summary>
    /// エフェクト基本情報設定メソッド
    /// </summary>
    /// <param name="efcInfo">エフェクト基本情報</param>
    /// <param name="master">実行オブジェクト</param>
    public void InitData(EfcInfo efcInfo, GameObject master)
    {
        // In this overload, FSNumInfo starts with TimeEnd 0 and FlagInfi is not set. On a fresh
        // object FlagInfi is false, so the first Update already marks FSNumInfo.FlagDel.
        GoMaster         = master               ;
        Attribute        = efcInfo.Attribute    ;
        Impact           = efcInfo.Impact       ;
        HitMove          = efcInfo.HitMove      ;
        DamageHp         = efcInfo.DamageHp     ;
        StopPwr          = efcInfo.StopPwr      ;
        FlagFollowMaster = efcInfo.FollowMaster ;
        FlagEnd          = false                ;

        // The master's position is recorded now, so the first Update moves the effect only by how
        // far the master moved after Init.
        if (FlagFollowMaster)
        {
            MasterPosOld = new Vector2(GoMaster.transform.position.x
                                     , GoMaster.transform.position.y);
        }
        FSNumInfo = new SNumInfo(0, 0);
    }

    /// <summary>
    /// エフェクト基本情報設定メソッド(持続付き)
    /// </summary>
    /// <param name="efcInfo">エフェクト基本情報</param>
    /// <param name="master">実行オブジェクト</param>
    /// <param name="timeEnd">持続時間</param>
    public void InitData(EfcInfo efcInfo, GameObject master, float timeEnd)
    {
        GoMaster         = master               ;
        Attribute        = efcInfo.Attribute    ;
        Impact           = efcInfo.Impact       ;
        HitMove          = efcInfo.HitMove      ;
        DamageHp         = efcInfo.DamageHp     ;
        StopPwr          = efcInfo.StopPwr      ;
        FlagFollowMaster = efcInfo.FollowMaster ;
        FlagEnd          = false                ;

        if (FlagFollowMaster)
        {
            MasterPosOld = new Vector2(GoMaster.transform.position.x
                                     , GoMaster.transform.position.y);
        }

        // A lifetime of 0 means endless. TimeEnd becomes float.MaxValue, and FlagInfi stops Update
        // from counting it down.
        if (timeEnd == 0.0f)
        {
            timeEnd = float.MaxValue;
            FlagInfi = true;
        }
        else
        {
            FlagInfi = false;
        }
        FSNumInfo = new SNumInfo(0, timeEnd);
    }

    private void Update()
    {
        // After EndEffect, the object stays for timerDel (0.5 s) before it is destroyed.
        if (FlagEnd)
        {
            if (timerDel <= 0.0f)
            {
                DestroyImmediate(this.gameObject);
                return;
            }
            timerDel -= Time.deltaTime;
        }
        else
        {
            if (FlagFollowMaster)
            {
                // In Unity, a destroyed master compares equal to null, so the effect ends together
                // with its master.
                if (GoMaster == null)
                {
                    EndEffect();
                }
                else
                {
                    // Adding the master's movement, instead of snapping to the master, keeps the
                    // effect's own offset. For example, a master moving from (1, 0) to (1.2, 0.1)
                    // shifts the effect by (0.2, 0.1).
                    float dx = GoMaster.transform.position.x - MasterPosOld.x;
                    float dy = GoMaster.transform.position.y - MasterPosOld.y;
                    transform.position = new Vector3(transform.position.x + dx
                                                      ,transform.position.y + dy
                                                      ,transform.position.z);
                    MasterPosOld = new Vector2(GoMaster.transform.position.x
                                             , GoMaster.transform.position.y);
                }
            }
            if (!FlagInfi)
            {
                FSNumInfo.DecTimeDel();
            }
        }
    }
    /// <summary>
    /// エフェクト終了メソッド
    /// </summary>
    public void EndEffect()
    {
        // FlagEnd is set first so the controllers stop. Then alpha is set to zero, Rigidbody2D
        // simulation is turned off so the effect neither moves nor collides, and the object moves
        // to the Picture layer.
        FlagEnd = true;
        FSNumInfo.SetFlagDel();
        if (GetComponent<Renderer>() != null)
        {
            GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        }
        Rigidbody2D rigid2D = GetComponent<Rigidbody2D>();
        if (rigid2D != null)
        {
            rigid2D.simulated = false;
        }

        gameObject.layer = NameLyr.Picture;
    }

    /// <summary>
    /// 設定特殊数値設定メソッド
    /// </summary>
    /// <param name="num">数値</param>
    public void SetSNum(uint num)
    {
        FSNumInfo.SetSNum(num);
    }

    /// <summary>
    /// This only sets the flag; nothing in this class clears it.
    /// </summary>
    public void SetFlagReflec()
    {
        FlagReflec = true;
    }
}
