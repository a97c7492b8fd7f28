/*
 * Runs one enemy in a 2D Unity scene. The Init overloads set its HP, second-AI threshold,
 * knockback resistance and boss scenario. Each frame it counts down the warning timer and, while
 * fighting, reads the pending collision and trigger hit lists. Hits flow from CheckHitEfc to
 * WorkDmg to DecHp. When HP reaches zero, the enemy switches to DontFight and may end the boss
 * battle, and SetDnf either leaves a downed body or destroys the object. Both paths report to the
 * area controller, so InitDataEnm must run first to cache the components and controllers used
 * here.
 */
using UnityEngine;

//敵の制御担当
[RequireComponent(typeof(ObjData))]
public class EnemyCtrl : BasePECtrl
{
    //ダウン時のエフェクト
    public GameObject DnfMark;
    //Barrierコンポーネント
    public GameObject BarrierCt;

    /// <summary>
    /// Marks "no scenario"; DecHp calls EndBossBattle only when HaveScenario differs from this
    /// value.
    /// </summary>
    private static readonly int NONE_SC = -1;//NoneScenario
    private static readonly float VELY_ON_DNF = 5f;//跳ね上がる勢い
    private static readonly float VELY_ON_DNF_PLUS = 3f;//跳ね上がる勢い
    /// <summary>
    /// SetOnDnf compares the collider height times the scale against this; for example, size.y 0.8
    /// at scale 1 gives 0.8, which is at most 0.89, so the bounce becomes 5 + 3 = 8.
    /// </summary>
    private static readonly float SIZEY_DNF_PLUS = 0.89f;//追加で跳ねる高さの閾値

    public bool NoDnfMark;//開発用 true ならDOWNマークがつかない
    public bool ExistAnmRun;//このキャラは走るアニメが存在するか
    /// <summary>
    /// InitWork clamps this to 0..1 and turns it into NextAIHp, so it must be set before Init; 0.5
    /// with HpMax 200 gives a threshold of 100.
    /// </summary>
    public float PerHpNextAI;//2ndAIへのHP割合

    //弾かれ補正(AntiHitMovePow)
    public enum AHMPows { None, Little, Half, large, Full }

    //敵タイプ定義
    public enum Types { Normal, Heavy, Boss, HBoss }
    //ダメージカットタイプ
    //(ボスキャラ演出用)
    public enum eDmgCut { None, Par10, Par20, Par50, Par90 }
    public eDmgCut DmgCut;
    //ダメージ軽減関数保持
    public delegate void DRWorkDmg();
    //敵タイプ
    //最大Hp HP最大値、初期値
    //警戒モード時間
    //敵の影
    public void Init(Types _Type, float _HpMax, float _TimeWarning,
    GameObject _goSdw)
    {
        InitWork(_Type, _HpMax, _TimeWarning, AHMPows.None, NONE_SC, _goSdw);
    }

    public void Init(Types _Type, float _HpMax, float _TimeWarning,
    AHMPows aHMPow, GameObject _goSdw)
    {
        InitWork(_Type, _HpMax, _TimeWarning, aHMPow, NONE_SC, _goSdw);
    }

    public void Init(Types _Type, float _HpMax, float _TimeWarning,
    AHMPows aHMPow, int _HaveScenario, GameObject _goSdw)
    {
        InitWork(_Type, _HpMax, _TimeWarning, aHMPow, _HaveScenario, _goSdw);
        // Only this overload, and the shadowless one that chains to it, caches ObjBoss. With the
        // other overloads objBoss stays null, so CheckBattleMode returns true and DecHp never ends
        // a boss battle.
        objBoss = GetComponent<ObjBoss>();
    }

    //影なし (ボスは他のボス同様シナリオ0で戦闘終了を通知)
    public void Init(Types _Type, float _HpMax, float _TimeWarning,
    AHMPows aHMPow)
    {
        // Boss type gets scenario 0 so its death can end the boss battle; every other type gets
        // NONE_SC.
        Init(_Type, _HpMax, _TimeWarning, aHMPow, _Type == Types.Boss ? 0 : NONE_SC, null);
    }

    //被弾時のプレイヤー押し戻し防止係数。
    private float AntiHitMove;

    /// <summary>
    /// HpMax is the given value scaled by Option.CoefModeEnmHP; for example, 100 × 1.5 gives 150,
    /// and Hp starts full.
    /// </summary>
    private void InitWork(Types _Type, float _HpMax, float _TimeWarning,
    AHMPows aHMPow, int _HaveScenario, GameObject _goSdw)
    {
        Type = _Type;
        //HP最大値
        HpMax = _HpMax * Option.CoefModeEnmHP;

        //HP初期化
        Hp = HpMax;

        //汎通システムレイヤー設定
        numToLayerNormal = NameLyr.Enemy;
        numToLayerPass = NameLyr.EnemyPass;

        // Clamps out-of-range inspector values: 1.4 becomes 1, so the second AI starts on the
        // first hit that leaves HP at or below max.
        if (PerHpNextAI > 1f)
            PerHpNextAI = 1f;
        else if (PerHpNextAI < 0f)
            PerHpNextAI = 0f;

        NextAIHp = HpMax * PerHpNextAI;

        //被弾時の警戒モード時間
        TimeWarning = _TimeWarning;

        //被弾時の押し戻し係数
        SetAntiHitMove(aHMPow);

        HaveScenario = _HaveScenario;

        goSdw = _goSdw;
    }

    //HPと最大HPの再設定
    public void SetHpAndMaxHp(float _HpMax)
    {
        // Rescales and refills HP but leaves NextAIHp at the value InitWork derived from the old
        // maximum.
        HpMax = _HpMax * Option.CoefModeEnmHP;
        Hp = HpMax;
    }

    //敵タイプ格納用
    public Types Type { get; private set; }

    //キャラタイプ
    public EnEnm.ChTypes ChType { get; private set; }

    //敵AI強力度　レベルAI
    public float LevelAI { get; private set; }

    public float LevelAIBase { get; private set; }

    //AIがLv2に上がるHP
    private float NextAIHp;

    //フィールド時ダウンフラグ(フィールドで死んだ場合、DNF状態での復活フラグ)
    public bool FlagOnDnf { get; private set; }
    //今ダウンしてるか
    public bool FlagOnDnfNow { get; private set; }

    //被弾時に走るときの警戒モードフラグ
    public bool FlagWarning { get; private set; }
    //警戒モード行動時間
    private float timerWarn;
    public float TimeWarning { get; private set; }

    //プレイヤー補足フラグ
    public bool FlagFindPL { get; private set; }

    //Scripts
    //エリア制御スクリプト
    private AreaCtrlProc scAreaCtrl;

    //Components
    private ObjData objData;
    private ObjBoss objBoss;

    //AI2が起動しているか
    public bool flag2ndAI { get; private set; }
    private GameObject goSdw;

    //シナリオ管理をMSGへ授ける
    public int HaveScenario { get; private set; }


    void Update()
    {
        //警戒時間カウント
        if (FlagWarning)
        {
            // Once the timer reaches zero, the flag is cleared on the following frame.
            if (timerWarn <= 0f)
            {
                FlagWarning = false;
            }
            else
            {
                timerWarn -= Time.deltaTime;
            }
        }

        //死亡時は即下と、処理のワクをゼロクリア。
        if (State == States.DontFight)
        {
            // The early return skips the ground check and hit processing, so a dead or downed
            // enemy takes no further damage, and leftover hit records are dropped.
            CheckUnderDnf();
            if (HitEfcList.Count > 0)
                HitEfcList.Clear();
            return;
        }

        CheckInGround();

        CheckHitEfc();
    }

    //エフェクト当たり判定
    private void CheckHitEfc()
    {
        // While a boss is not in battle mode, the hit lists are neither processed nor cleared
        // here.
        if (CheckBattleMode())
        {
            bool flagHit = false;

            if (HitColEfcGOList.Count > 0)
            {
                foreach (Collision2D col in HitColEfcGOList)
                {
                    if (col == null || col.gameObject == null)
                        continue;

                    bool flagPEfc = false;
                    EfcData efcData = null;

                    // A hit counts as a player effect when it is tagged pEfc, or when it is a
                    // reflector whose flagPL is set.
                    if (col.gameObject.tag == NameTag.pEfc)
                    {
                        flagPEfc = true;
                    }
                    else if (col.gameObject.tag == NameTag.Reflecter
                    && col.gameObject.GetComponent<ReflecterCtrl>().flagPL)
                    {
                        flagPEfc = true;
                        // Leaves efcData as the last EfcData found among the children, inactive
                        // ones included.
                        foreach (EfcData wkEfc in col.gameObject.GetComponentsInChildren<EfcData>(true))
                            efcData = wkEfc;
                    }

                    if (flagPEfc)
                    {
                        if (efcData == null)
                            efcData = col.gameObject.GetComponent<EfcData>();
                        if (efcData != null && CheckSNum(efcData))
                        {
                            // Only the first accepted collision damages the enemy this frame; its
                            // contact x decides the knockback direction.
                            WorkDmg(efcData, col.contacts[0].point.x);
                            flagHit = true;
                            break;
                        }
                    }
                }
                HitColEfcGOList.Clear();
            }

            // Triggers are checked only when no collision hit landed, so at most one hit applies
            // per frame.
            if (HitTrgEfcGOList.Count > 0)
            {
                if (!flagHit)
                {
                    foreach (Collider2D trg in HitTrgEfcGOList)
                    {
                        if (trg == null || trg.gameObject == null
                        || trg.gameObject.tag != NameTag.pEfc)
                            continue;

                        EfcData efcData = trg.gameObject.GetComponent<EfcData>();
                        bool flagParent = false;
                        if (efcData == null)
                        {
                            // A trigger without its own EfcData uses its parent's, and flagParent
                            // tells SetPermHitEfc which object was hit.
                            efcData = trg.gameObject.transform.parent.gameObject.GetComponent<EfcData>();
                            flagParent = true;
                        }

                        if (CheckSNum(efcData))
                        {
                            SetPermHitEfc(trg.gameObject, flagParent);
                            // Trigger hits use the effect owner's x position rather than a contact
                            // point.
                            WorkDmg(efcData, efcData.GoMaster.transform.position.x);
                            break;
                        }
                    }
                }
                HitTrgEfcGOList.Clear();
            }
        }

        //消去済みエフェクトの整理
        if (HitEfcList.Count > 0)
        {
            // Iterates backwards so RemoveAt does not shift entries that have not been checked
            // yet.
            for (int i = HitEfcList.Count - 1; i >= 0; i--)
            {
                if (HitEfcList[i].FlagDel)
                    HitEfcList.RemoveAt(i);
            }
        }
    }

    //敵データ初期化
    public void InitDataEnm(int oILayar, float posX, float posY,
    bool asymmetry, bool left, bool onDnf = false, EnEnm.ChTypes _ChType = EnEnm.ChTypes.NAT)
    {
        animator = GetComponent<Animator>();
        rigid2D = GetComponent<Rigidbody2D>();
        coll2D = GetComponent<CapsuleCollider2D>();
        objData = GetComponent<ObjData>();
        objData.InitData(oILayar, posX, posY, asymmetry, left);
        // Needs an object tagged AreaCtrl in the scene; CheckAllEnemyDown reports through it.
        scAreaCtrl = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).GetComponent<AreaCtrlProc>();
        scObjShake = Camera.main.GetComponent<ObjShake>();
        // Decides whether death leaves a downed body (SetOnDnf) or destroys the object.
        FlagOnDnf = onDnf;
        ChType = _ChType;
        State = States.Normal;
        FlagOnDnfNow = false;
        FlagArmor = false;
        FlagStan = false;
    }

    //AIレベルセット
    public void SetLevelAI(float level)
    {
        LevelAI = level;
        LevelAIBase = level;
    }

    private bool CheckBattleMode()
    {
        bool flagRes = true;

        if (objBoss != null)
        {
            if(!objBoss.FlagBattleMode)
                flagRes = false;
        }

        return flagRes;
    }

    private void WorkDmg(EfcData efcData, float hitX)
    {
        // The shake happens even when the barrier blocks the hit.
        SetShake(efcData.Impact);

        // With a barrier, the hit spawns BarrierCt as a child and stops: no callback, stagger, HP
        // loss or danger change.
        if (FlagBarrier)
        {
            if (BarrierCt != null)
            {
                Instantiate(
                BarrierCt,
                  transform);
            }

            return;
        }

        // The custom callback runs before stagger and damage, on every hit that is not blocked.
        if (dRWorkDmg != null)
            dRWorkDmg();

        //敵被弾メイン処理。
        if (CheckStan(efcData.StopPwr))
        {
            //被弾時は吹っ飛びを付与する。
            FlagStan = true;
            //吹っ飛びを付与する。
            if (rigid2D != null)
            {
                float hitMoveWkPow = 1f;
                //ヒットポイントより左にキャラが居たらマイナス方向に吹っ飛ばす。
                if (hitX > transform.position.x)
                {
                    hitMoveWkPow = -1f;
                }

                // Knockback adds to the current velocity. With HitMove.x 4, AntiHitMove 0.25 and
                // direction -1, it adds -3; with Full resistance it adds nothing. The vertical
                // part is never mirrored.
                float ptWkX
                = rigid2D.velocity.x + efcData.HitMove.x * (1f - AntiHitMove) * hitMoveWkPow;
                float ptWkY
                = rigid2D.velocity.y + efcData.HitMove.y * (1f - AntiHitMove);
                rigid2D.velocity = new Vector2(ptWkX, ptWkY);

            }
            animator.SetTrigger(AnmTrg.DmgTrigger);
        }


        //HP処理
        float damageAdj
        = efcData.DamageHp + efcData.DamageHp * GameInfo.CoefInspi;

        damageAdj += efcData.DamageHp * GameInfo.CoefDanger;

        if (!Option.FlagOVTreat)
            damageAdj *= 1.3f;

        //危機回避の低下具合
        float valDecLoad = damageAdj * 0.6f;

        if (GameInfo.ValDanger >= 110f)
            valDecLoad += 10f;

        GameInfo.ValDanger -= valDecLoad;

        if (GameInfo.StatePL == GameInfo.StatesPL.Invincible)
        {
            // This cut comes after the danger reduction, and DecHp then applies DmgCut on top of
            // it.
            damageAdj *= 0.1f;
        }

        DecHp(damageAdj);
    }

    //被弾時にひるむかどうか。
    private bool CheckStan(EfcData.StopPwrs stopPwr)
    {
        // A stagger needs the Attck or Normal state and no armor. Normal and Boss types stagger at
        // light or stronger, by enum order; Heavy and HBoss types stagger only at heavy.
        bool flagToStan = false;

        if (State == States.Attck || State == States.Normal)
        {
            //アーマー持ち以外
            if (!FlagArmor)
            {
                if (Type == Types.Normal || Type == Types.Boss)
                {
                    if (stopPwr >= EfcData.StopPwrs.light)
                    {
                        flagToStan = true;
                    }
                }
                else if (stopPwr == EfcData.StopPwrs.heavy)
                {
                    flagToStan = true;
                }
            }
        }

        return flagToStan;
    }

    //HP減少
    public void DecHp(float HpDamage)
    {
        // Par20 turns 16.9 into 13.52; None leaves the damage unchanged.
        if (DmgCut == eDmgCut.Par90)
            HpDamage *= 0.1f;
        else if (DmgCut == eDmgCut.Par50)
            HpDamage *= 0.5f;
        else if (DmgCut == eDmgCut.Par20)
            HpDamage *= 0.8f;
        else if (DmgCut == eDmgCut.Par10)
            HpDamage *= 0.9f;

        Hp -= HpDamage;
        // The death path returns early, so neither the warning mode nor the second-AI check runs.
        if (Hp <= 0f)
        {//死したるEnemyさん
            State = States.DontFight;

            //走るアニメがある場合、
            if (ExistAnmRun)
            {
                animator.SetBool(AnmTrg.RunFlag, false);
            }

            //ボス戦終了
            if (GameInfo.StatePL != GameInfo.StatesPL.Down
            && objBoss != null && HaveScenario != NONE_SC)
            {
                objBoss.EndBossBattle(HaveScenario);
            }

            //ダウン処理
            SetDnf();
            return;
        }
        else
        {
            // The flag is only ever set here, never cleared, so the second AI stays on.
            if (Hp <= NextAIHp)
                flag2ndAI = true;
        }
        //被弾時に警戒モードに入る。
        SetWarning(true);
    }

    //ダウン・復活管理
    private void SetDnf()
    {
        // FlagOnDnfNow makes this run once per enemy, even if damage arrives again.
        if (!FlagOnDnfNow)
        {
            FlagOnDnfNow = true;

            var wkWAtk = GetComponent<ObjWAtk>();
            if (wkWAtk != null)
            {
                wkWAtk.SetStan();
                wkWAtk.ClearEfc();
            }

            FlagStan = false;

            SetEfcDNF();

            CheckAllEnemyDown();

            if (FlagOnDnf)
            {
                SetOnDnf();
            }
            else
            {
                Destroy(this.gameObject);
            }
        }
    }

    public void SetEfcDNF()
    {
        SetEfcDNF(transform.position);
    }

    public void SetEfcDNF(Vector3 pos)
    {
        //ダウンエフェクト生成
        Instantiate(
                efcDnf,
                transform.parent)
                .GetComponent<EfcDnfProc>().Init(pos);
    }

    private void SetOnDnf()
    {
        float wkPosX = transform.position.x;
        // Lifts the body by OFFSET_DNF + 0.5 and moves it to z = 1 before it bounces up.
        float wkPosY = transform.position.y + World.OFFSET_DNF + 0.5f;
        transform.position = new Vector3(wkPosX, wkPosY, 1f);

        float velYWk = VELY_ON_DNF;

        if (GetComponent<CapsuleCollider2D>().size.y * transform.localScale.y <= SIZEY_DNF_PLUS)
        {
            //高さが低い人たちはもっとはねる。
            velYWk = VELY_ON_DNF + VELY_ON_DNF_PLUS;
        }
        rigid2D.velocity = new Vector2(rigid2D.velocity.x, velYWk);
        gameObject.layer = NameLyr.EnemyDnf;
        // Negates the sorting order, for example 5 becomes -5.
        transform.GetComponent<Renderer>().sortingOrder *= -1;
        animator.ResetTrigger(AnmTrg.DmgTrigger);


        if (goSdw != null)
            goSdw.GetComponent<SdwCtrl>().SetDnfMode();

        //ダウンマーカー開発用
        if (!NoDnfMark)
        {
            // DnfMark must be assigned unless NoDnfMark is set.
            DnfMark.SetActive(true);
            var wkInt = GetComponent<ObjData>().OILayer;
            DnfMark.GetComponent<DnfMarkCtrl>().SetOILayer(wkInt);
        }

    }



    //しんじゃう前の処理
    public void SetKO()
    {
        // Setting HP to zero first means any DmgCut still leaves HP below zero, for example 0 - 10
        // at Par90, so the death path always runs.
        Hp = 0f;
        DecHp(100f);
    }

    // 2ndAIの解禁と、HPの交換。
    public void Set2ndAI()
    {
        // Drops HP straight to the threshold and starts the second AI.
        Hp = NextAIHp;
        flag2ndAI = true;
    }

    //警戒モードにする。
    public void SetWarning(bool _FlagWarning)
    {
        FlagWarning = _FlagWarning;
        // Each call restarts the timer at TimeWarning, even when it is passed false.
        timerWarn = TimeWarning;
    }

    //敵被弾時のプレイヤー押しのけ係数。
    public void SetAntiHitMove(AHMPows aHMPow)
    {
        // Maps the resistance to a fraction of knockback cancelled: Little 0.25, Half 0.5, large
        // 0.75, Full 1; None stays 0.
        float wkAHM = 0f;

        if (aHMPow == AHMPows.Little)
        {
            wkAHM = 0.25f;
        }
        if (aHMPow == AHMPows.Half)
        {
            wkAHM = 0.5f;
        }
        if (aHMPow == AHMPows.large)
        {
            wkAHM = 0.75f;
        }
        if (aHMPow == AHMPows.Full)
        {
            wkAHM = 1f;
        }

        AntiHitMove = wkAHM;
    }

    //敵タイプ
    public void SetEnemyType(Types type)
    {
        Type = type;
    }

    //プレイヤー発見フラグ
    public void SetFlagFindPL(bool _Flagfind)
    {
        FlagFindPL = _Flagfind;
    }

    //キャラタイプ
    public void SetChType(EnEnm.ChTypes _ChType)
    {
        ChType = _ChType;
    }

    public void ClearHitEfcAll()
    {
        HitColEfcGOList.Clear();
        HitTrgEfcGOList.Clear();
    }

    protected override void WorkDeathLine()
    {
        // This death skips the down effect, the boss-battle ending and the downed-body state; it
        // only clears the attack effects and counts the enemy down.
        FlagOnDnfNow = true;
        FlagStan = false;
        ObjWAtk objWAtk = GetComponent<ObjWAtk>();

        if (objWAtk != null)
        {
            objWAtk.ClearEfc();
        }

        CheckAllEnemyDown();

        Destroy(this.gameObject);
    }

    public void CheckAllEnemyDown()
    {
        // The win count rises only when flagChildGO is false, but the area controller is always
        // asked to recheck.
        if (!flagChildGO)
            SysData.ThisData.CountWin++;
        scAreaCtrl.CheckAllEnemyDown();
    }

    /// <summary>
    /// Stays null until SetDRWorkDmg is called; each call replaces the previous callback.
    /// </summary>
    DRWorkDmg dRWorkDmg;
    
    //被弾時処理のセット
    public void SetDRWorkDmg(DRWorkDmg dr)
    {
        dRWorkDmg = dr;
    }
}
