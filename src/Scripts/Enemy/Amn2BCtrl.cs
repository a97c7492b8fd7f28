/*
 * Drives a two-phase boss enemy. Outside battle mode it only turns toward the player. In battle,
 * each frame runs a state machine over the Normal, Charge, Guard and Attck states held by
 * enemyCtrl. In Normal state an AI pass uses random rolls, weighted by distance band and HP
 * thresholds, to either start a charge or reserve an attack index, and CheckSetAtkCommon starts
 * the reserved attack once the player is within that attack's range. Reactive checks on a dashing
 * or nearby player can pre-empt this with a guard or charge, and every action finishes through
 * EndAct, which records its kind, sets recovery and returns to Normal.
 */
using System.Collections.Generic;
using UnityEngine;

public class Amn2BCtrl : EnemyBase
{
    public static readonly int EVTVAL_WIN_AMN = 6;

    /// <summary>
    /// Vertical guide offset handed to objEvent.Init in SetEvent.
    /// </summary>
    private static readonly float GUIDE_OFFSET_Y = 2.0f;
    private static readonly float OFFSET_Y_MSG = 2.0f;//メッセージ用Y補正
    /// <summary>
    /// Starting HP given to enemyCtrl.Init and, in special mode, reapplied through SetHpAndMaxHp at
    /// battle start. The three constants below are thresholds on this single HP pool, not separate
    /// pools. With the defaults, the bands are above 290, 290 down to 200, 200 down to 90, and 90
    /// or less.
    /// </summary>
    private static readonly float MAX_HP = 400.0f;//初期最大HP
    /// <summary>
    /// Only the defaults for maxHp1B, maxHp2A and maxHp2B. All AI comparisons read those fields, so
    /// the special-mode scaling applied in Update reaches every threshold check.
    /// </summary>
    private static readonly float MAX_HP_1B = 290.0f;//状態変化1体力
    private static readonly float MAX_HP_2A = 200.0f;//状態変化2体力
    private static readonly float MAX_HP_2B = 90.0f;//状態変化3体力
    private static readonly float TIME_CRG = 0.767f;//チャージ全体時間
    private static readonly float TIME_CCL = 0.267f;//チャージキャンセル時間

    private static readonly float TIME_GRD = 0.517f;//いなし全体時間
    private static readonly float TIME_DMG = 0.267f;//ダメージ
    private static readonly float TIME_WARNING = 7.0f;//警告時間

    private static readonly float DEST_CLOSE_PL = 5.3f;//プレイヤー近距離判定距離
    private static readonly float FORCE_RUN = 107.0f;//走る力
    private static readonly float SPEED_MAX_RUN = 5.0f;//最大走行速度
    private static readonly float SPEED_IV_CRG = 32.0f;//チャージ中、吹っ飛び無効速度
    /// <summary>
    /// Serves two roles: it is the interval at which UpdateBttle polls CheckMoveReAct, and it is
    /// the delay SetCrg puts on TimerCcl for BACK charges before their cancel is requested.
    /// </summary>
    private static readonly float TIME_RSV_CCL = 0.1f;
    /// <summary>
    /// Seconds given to TimerFullQ when the opening charge starts and when the phase-two setup
    /// runs. While that timer is positive, every started attack gets a 0.1 s recovery plus the gain
    /// picture, and the efcFQ animation shows outside charges.
    /// </summary>
    private static readonly float TIME_FULLQ = 8.0f;

    /// <summary>
    /// Per-attack parameter sets, read through RangeMax, TimeAnm, TimeRest, AnmAtkInt, TimeSetEfc,
    /// TimeAftEfc and FEfcInfo. CheckSetAtkCommon maps them as follows: EA_01 to Sla/SlaE, EA_02 to
    /// SlaB, EA_03 to BkAt/BkAtE, EA_04 to BTou/BTouE, EA_05 to BTouH/BTouHE, EA_06 to BTouF, EA_07
    /// to BTouY, EA_08 to BTouZ, EA_09 to ShotB and ShotW, EA_10 to ShotS, EA_11 to
    /// PrayC/PrayC2/PrayO, EA_12 to PrayT and EA_13 to PrayP. EA_01.RangeMax also marks the
    /// near/middle distance border in every selector table.
    /// </summary>
    private static readonly ElemAtk EA_01 = new ElemAtk(0, 0.517f, 0.267f, 0.7f, 2.8f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(5, 0),
            20f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_02 = new ElemAtk(1, 0.683f, 0.433f, 0.9f, 5f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(5, 0),
            20f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_03 = new ElemAtk(2, 0.517f, 0.317f, 0.75f, 2.9f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(10, 0),
            30f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_04 = new ElemAtk(3, 0.733f, 0.383f, 0.8f, 3.6f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(0, 0),
            34f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_05 = new ElemAtk(4, 0.817f, 0.467f, 0.9f, 4.2f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(0, 0),
            40f, EfcData.StopPwrs.heavy, true));
    private static readonly ElemAtk EA_06 = new ElemAtk(5, 1.067f, 0.717f, 1f, 5.9f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(0, 0),
            45f, EfcData.StopPwrs.heavy, true));
    private static readonly ElemAtk EA_07 = new ElemAtk(6, 1.067f, 0.383f, 0.9f, 4f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(0, 0),
            34f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_08 = new ElemAtk(7, 1.267f, 0.383f, 1f, 3.6f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(0, 0),
            30f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_09 = new ElemAtk(8, 0.717f, 0.417f, 0.8f, 6.5f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, new Vector2(7, 0),
            9f, EfcData.StopPwrs.light, false));
    /// <summary>
    /// Besides ShotS, this entry's effect info is reused by the aimed ShotW shots and by the PrayT
    /// strikes in SetAtkInfo.
    /// </summary>
    private static readonly ElemAtk EA_10 = new ElemAtk(8, 0.717f, 0.417f, 0.9f, 6f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(7, 0),
            10f, EfcData.StopPwrs.heavy, false));
    private static readonly ElemAtk EA_11 = new ElemAtk(9, 0.583f, 0.35f, 0.9f, 6f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, new Vector2(0, 0),
            9f, EfcData.StopPwrs.light, false));
    private static readonly ElemAtk EA_12 = new ElemAtk(10, 0.65f, 0.467f, 1f, 5.4f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.elec, ObjShake.Impacts.mid, new Vector2(0, 0),
            80f, EfcData.StopPwrs.heavy, false));
    /// <summary>
    /// Passes null effect info; the PrayP sequence built from it spawns no effect prefab, only the
    /// heal picture and a healHP action.
    /// </summary>
    private static readonly ElemAtk EA_13 = new ElemAtk(11, 0.8f, 0.7f, 0.75f, 12.8f, 0f, null);

    /// <summary>
    /// Shadow object, also handed to enemyCtrl.Init. Its SdwCtrl is switched off when SetCrg starts
    /// a charge and back on when EndAct closes the charge.
    /// </summary>
    public GameObject sdw;
    /// <summary>
    /// Both range objects are added to objBoss's start-act-off list in Start.
    /// </summary>
    public GameObject evRangeR;
    public GameObject evRangeL;
    /// <summary>
    /// Holds the Amn2BFQCtrl whose animation follows TimerFullQ. It is on while the timer runs and
    /// no charge is active, and off during charges and once the timer reaches zero.
    /// </summary>
    public GameObject efcFQ;
    /// <summary>
    /// Picture spawned at each charge start. SetCrg parents it to the boss's parent rather than to
    /// the boss, so it does not move with the boss afterwards.
    /// </summary>
    public GameObject pictCrg;

    /// <summary>
    /// Effect prefabs placed by the sequences in SetAtkInfo. The _R/_L prefab pairs are used by the
    /// plain and _L attack indices that CheckSetAtkCommon picks from the facing.
    /// </summary>
    public GameObject efcAmnSls;
    public GameObject efcAmnBkSl;
    public GameObject efcAmnBt_S;
    public GameObject efcAmnBt_M;
    public GameObject efcAmnBt_L;
    public GameObject efcBltSan;
    public GameObject efcBlt;
    public GameObject efcBltW_R;
    public GameObject efcBltW_L;
    public GameObject efcKsBm_R;
    public GameObject efcKsBm_L;
    public GameObject efcKsFlO;
    public GameObject efcKsFlC;
    public GameObject efcUzu;
    public GameObject efcTdr01E;
    /// <summary>
    /// Shared by every efcUzu flame spawn in the follow-up sequences. EInfoBeam is likewise shared
    /// by both beam prefabs.
    /// </summary>
    private EfcData.EfcInfo EInfoUzu =
        new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(3, 0),
            8f, EfcData.StopPwrs.light, false);
    private EfcData.EfcInfo EInfoBeam =
        new EfcData.EfcInfo(EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(5, 0),
            10f, EfcData.StopPwrs.light, false);
    /// <summary>
    /// pictGain01R is used only by the two beam-slash sequences; pictGain01 by BTouH, BTouHE, BTouF
    /// and PrayT.
    /// </summary>
    public GameObject pictGain01;
    public GameObject pictGain01R;
    public GameObject pictGain02;
    /// <summary>
    /// All are filled in SetPictInfo, which Start runs before SetAtkInfo hands these objects to
    /// picture actions. Each _H/_V pair is shown 0.15 s apart in the gain sequences.
    /// </summary>
    private PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01B_H = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01B_V = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();
    /// <summary>
    /// Charge picture info. SetCrg resets its offset to the boss position before every spawn.
    /// </summary>
    private PictData.PictInfo PI_ZAN = new PictData.PictInfo();

    public GameObject pictHl;
    private PictData.PictInfo PI_HEAL = new PictData.PictInfo();

    /// <summary>
    /// Sound objects queued as actions inside the attack sequences.
    /// </summary>
    public GameObject seSwing2;
    public GameObject seTdr01;
    public GameObject seSwish;
    public GameObject seShotB;
    public GameObject seShotS;
    public GameObject seShotSSet;
    public GameObject seTyp;

    /// <summary>
    /// Working HP thresholds read by all AI code. They start at the constants and are multiplied
    /// once by Option.CoefModeEnmHP in special mode. Example with defaults: HP 250 is at or below
    /// maxHp1B but above maxHp2A.
    /// </summary>
    private float maxHp1B = MAX_HP_1B;
    private float maxHp2A = MAX_HP_2A;
    private float maxHp2B = MAX_HP_2B;


    /// <summary>
    /// Cached in Start. Update dereferences objBoss and scFQEfc on every frame, so Start must have
    /// run first.
    /// </summary>
    private ObjBoss objBoss;
    private ObjWDogCrg objWDogCrg;
    private ObjWGrd objWGrd;
    private SdwCtrl scSdwCtrl;
    private ObjEvent objEvent;
    private Amn2BFQCtrl scFQEfc;
    /// <summary>
    /// Collider extents read by ChackOverLapPL, each computed as offset.x plus half the collider
    /// width. With offset 0 and width 1, both are 0.5.
    /// </summary>
    private float mySyzeHalfR;
    private float mySyzeHalfL;
    /// <summary>
    /// How long a reserved choice is kept. While it is positive, AINormal skips reselection and
    /// keeps retrying the reserved attack on each idle pass. Selectors set it to 1.5, 1.2 or 1 s by
    /// distance band, and starting an attack or charge clears it. It only counts down inside
    /// CheckAI, so only on Normal frames where TimerAct has run out.
    /// </summary>
    private float TimerResetNext;
    /// <summary>
    /// Recovery that EndAct copies into TimerAct after an attack. CheckSetAtkCommon loads it from
    /// the attack's TimeRest and then may lengthen it or cut it to 0.1 s.
    /// </summary>
    private float TimerActAft;
    /// <summary>
    /// Makes the phase-two setup in AIAttckSelect2nd run only once.
    /// </summary>
    private bool flag2ndAIInit;

    /// <summary>
    /// Charge-cancel bookkeeping, all reset together when WorkCrg reports the charge finished.
    /// flagCclStart is raised when TimerCcl expires and becomes flagCcl on the next Charge frame.
    /// The two seek flags record which around-type charge is running, which selects its cancel
    /// distance.
    /// </summary>
    private bool flagCcl;     //途中キャンセル
    private bool flagCclStart;  //キャンセルスタート
    private bool flagCrgPLSeek; //突撃追跡右
    private bool flagCrgPLSeekL; //突撃追跡左
    private float TimerCcl;     //途中キャンセル時間

    /// <summary>
    /// True until the first AIAttckSelect1st call, which opens the fight with a BACK charge and
    /// starts the TimerFullQ window.
    /// </summary>
    private bool flag1stAtk = true;//1行動目

    /// <summary>
    /// Gate for CheckMoveReAct. A failed reaction roll clears it. It is raised again when AINormal
    /// makes a fresh selection, or when the boss is stunned while in Normal state.
    /// </summary>
    private bool flagMoveReAct = true;//回避行動フラグ
    private float TimerMoveReAct;//回避行動発生時間

    /// <summary>
    /// Heals picked so far, shared by both selectors. Phase one allows picks while the count is
    /// below 2 and phase two while it is below 6, so heals used in phase one count toward the
    /// phase-two cap.
    /// </summary>
    private int countHeal = 0;

    /// <summary>
    /// Allows one anti-dash roll per action. CheckAntiDash clears it on the first qualifying frame
    /// whether or not the roll succeeds, and EndAct sets it again.
    /// </summary>
    private bool flagAD = true; //Anti Dash

    private float TimerFullQ;

    /// <summary>
    /// Kind of the last finished action, written by EndAct. Several selector branches read it to
    /// avoid starting two charges back to back.
    /// </summary>
    private EnBefAct befAct;
    /// <summary>
    /// Latches the one-time battle-start setup in Update.
    /// </summary>
    private bool flagBtlStart;

    /// <summary>
    /// True in two HP bands: at or below maxHp1B but above maxHp2A, and at or below maxHp2B. With
    /// defaults, HP 250 or 80 gives true, while HP 150 or 300 gives false. CheckSetAtkCommon gives
    /// armor to attacks started while it is true.
    /// </summary>
    private bool flagAIModeB//状態変化判定
    {
        get
        {
            return (enemyCtrl.Hp <= maxHp1B &&
                    enemyCtrl.Hp > maxHp2A) ||
                   (enemyCtrl.Hp <= maxHp2B);
        }
    }

    //共通初期化メソッド
    void Start()
    {
        //コンポーネント取得
        enemyCtrl = GetComponent<EnemyCtrl>();
        EnemyBase.BasicInfo info =
            new EnemyBase.BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
        Init(info);

        //レイヤー設定
        gameObject.layer = NameLyr.Picture;

        // These caches must be filled before the Init calls below use them.
        objWDogCrg = GetComponent<ObjWDogCrg>();
        objBoss = GetComponent<ObjBoss>();
        objWGrd = GetComponent<ObjWGrd>();
        scSdwCtrl = sdw.GetComponent<SdwCtrl>();
        objEvent = GetComponent<ObjEvent>();
        // Initialise the effect and start it hidden; it is shown only once TimerFullQ is set.
        scFQEfc = efcFQ.GetComponent<Amn2BFQCtrl>();
        scFQEfc.Init();
        scFQEfc.SetAnm(false);
        objEvent.Init(NameEObj.Amane);
        //独自初期化
        enemyCtrl.Init(EnemyCtrl.Types.Boss,//タイプ
            MAX_HP,//最大HP
            TIME_WARNING,//警戒時間
            EnemyCtrl.AHMPows.None,//のけぞり無効
            0,
            sdw);//影スクリプト
        objWDogCrg.Init();
        objWDogCrg.SetElement(TIME_CRG,//チャージ全体時間
            TIME_CCL,//途中キャンセル移行時間
            SPEED_IV_CRG);//チャージ中、吹っ飛び無効速度
        objWGrd.Init(TIME_GRD,//いなし全体時間
            true);     //クールタイム有無
        objWAtk.Init();
        objBoss.Init(BossBarCtrl.BossNames.amn,
            DEST_CLOSE_PL, 0);
        objBoss.SetFlagNextBar();
        // SetPictInfo must precede SetAtkInfo, because the attack actions receive these PictInfo
        // objects. SetAtkInfo then fills objWAtk.ListAtkInfo after objWAtk.Init above.
        SetPictInfo();
        SetAtkInfo();
        objBoss.AddStartActOffList(evRangeR);
        objBoss.AddStartActOffList(evRangeL);
        SetEvent();
        objData.SetOffsetYMsg(OFFSET_Y_MSG);
        // Horizontal half extents are read once here; later changes to the collider are not picked
        // up.
        CapsuleCollider2D capsule = GetComponent<CapsuleCollider2D>();
        mySyzeHalfR =
            capsule.offset.x + capsule.size.x * 0.5f;
        mySyzeHalfL =
            capsule.offset.x + capsule.size.x * 0.5f;
    }

    //先行入力パターン、通常時の更新処理
    void Update()
    {
        //フィールドモードの時
        if (!objBoss.FlagBattleMode)
        {
            // Outside battle mode the boss only turns toward the player; no AI, state work or
            // timers run.
            objPLSeek.OrientedPlayer();
            return;
        }
        //ボスモードの時
        if (!flagBtlStart)
        {
            // Runs once, on the first battle-mode frame. In special mode HP is reset to MAX_HP and
            // each threshold is multiplied by the same coefficient. For example, a coefficient of
            // 1.5 gives 435, 300 and 135.
            flagBtlStart = true;
            //魔王耐久の時HP増加
            if (Option.FlagSpecial)
            {
                enemyCtrl.SetHpAndMaxHp(MAX_HP);
                maxHp1B = MAX_HP_1B * Option.CoefModeEnmHP;
                maxHp2A = MAX_HP_2A * Option.CoefModeEnmHP;
                maxHp2B = MAX_HP_2B * Option.CoefModeEnmHP;
            }
        }
        UpdateBttle();
    }

    /// <summary>
    /// Per-frame battle step: AI selection first, then the work for the current state, then timer
    /// decay. The state is re-read after CheckAI, so an attack or charge started by the AI gets its
    /// first Work call in the same frame.
    /// </summary>
    private void UpdateBttle()
    {
        CheckFlagSetRun();
        //1cycle目
        if (enemyCtrl.State == BasePECtrl.States.Normal &&
            TimerAct <= 0)
        {
            CheckAI();
        }

        //ここから先はupdate回すメソッド

        //通常時
        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // flagAttck records whether a reactive guard or charge started this frame; if so,
            // normal movement is skipped. The anti-dash check runs on every Normal frame. The move
            // reaction only fires when TimerMoveReAct reaches TIME_RSV_CCL, about every 0.1 s, and
            // the timer does not advance on frames where anti-dash started an action.
            bool flagAttck = false;
            //回避不能アタックを受けたら行動する
            if (CheckAntiDash())
            {
                flagAttck = true;
            }
            else if (TimerMoveReAct < TIME_RSV_CCL)
            {
                TimerMoveReAct += Time.deltaTime;
                if (TimerMoveReAct >= TIME_RSV_CCL)
                {
                    TimerMoveReAct = 0;
                    flagAttck = CheckMoveReAct();
                }
            }

            if (!flagAttck)
            {
                // A stun during Normal state re-arms flagMoveReAct.
                if (enemyCtrl.FlagStan)
                {
                    flagMoveReAct = true;
                }

                WorkNormal();
            }
        }
        //突撃
        else if (enemyCtrl.State == BasePECtrl.States.Charge)
        {
            // The cancel decision sticks: once flagCcl is set it stays set until the charge ends.
            // A BACK charge cancels when its 0.1 s TimerCcl has run out. An AROUND charge cancels
            // when the player is neither found nor within 2 units, and an AROUND_L charge uses the
            // wider 4.1 units.
            if (!flagCcl)
            {
                if (flagCclStart)
                {
                    flagCcl = true;
                }

                //プレイヤー追跡突撃
                if (flagCrgPLSeek)
                {
                    if (!objPLSeek.CheckPlayerFind() &&
                        !objPLSeek.CheckInRange(2f))
                    {
                        flagCcl = true;
                    }
                }
                //プレイヤー左追跡突撃
                else if (flagCrgPLSeekL)
                {
                    if (!objPLSeek.CheckPlayerFind() &&
                        !objPLSeek.CheckInRange(4.1f))
                    {
                        flagCcl = true;
                    }
                }
            }

            // WorkCrg receives the cancel flag on every Charge frame and returns true when the
            // charge is over. All charge flags are then reset so the next SetCrg starts clean.
            if (objWDogCrg.WorkCrg(false, //tackle
                flagCcl))     //途中キャンセル
            {
                EndAct(BasePECtrl.States.Charge, flagCcl);
                flagCcl = false;
                flagCclStart = false;
                flagCrgPLSeek = false;
                flagCrgPLSeekL = false;
            }
        }
        //いなし
        else if (enemyCtrl.State == BasePECtrl.States.Guard)
        {
            if (objWGrd.WorkGrd())
            {
                EndAct(BasePECtrl.States.Guard, false);
            }
        }
        //攻撃
        else if (enemyCtrl.State == BasePECtrl.States.Attck)
        {
            // When an attack finishes, the armor that CheckSetAtkCommon may have set and any
            // barrier flag are cleared before EndAct returns to Normal.
            if (WorkAttck())
            {
                //ノックアップフラグリセット
                if (enemyCtrl.FlagBarrier)
                {
                    enemyCtrl.SetFlagBarrier(false);
                }

                if (enemyCtrl.FlagArmor)
                {
                    enemyCtrl.SetFlagArmor(false);
                }

                EndAct(BasePECtrl.States.Attck, false);
            }
        }

        //行動後の時間減少
        if (TimerAct > 0)
        {
            // TimerAct holds the animation time while attacking and the recovery time after
            // EndAct. CheckAI waits for it to reach zero.
            TimerAct -= Time.deltaTime;
        }

        // Decremented after the state work, so the cancel request raised here is seen by the
        // following frame's Charge step.
        if (TimerCcl > 0)
        {
            TimerCcl -= Time.deltaTime;
            if (TimerCcl <= 0)
            {
                flagCclStart = true;
            }
        }

        // When the window ends, the animation is switched off once. The timer can go slightly
        // negative, which the > 0 checks elsewhere treat as expired.
        if (TimerFullQ > 0)
        {
            TimerFullQ -= Time.deltaTime;
        }
        else
        {
            if (scFQEfc.flagON)
            {
                scFQEfc.SetAnm(false);
            }
        }
    }

    /// <summary>
    /// Reached only when Normal and TimerAct has expired, so the reservation timer counts down only
    /// during those idle frames.
    /// </summary>
    private void CheckAI()
    {
        AINormal();
        //キャンセルして次の行動見直し
        if (TimerResetNext > 0)
        {
            TimerResetNext -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Reselects when no reservation is active. Then, if selection did not already start a charge,
    /// it tries to start the reserved attack. If the player is outside that attack's range, the
    /// boss faces the player and either moves (B_Active tactics) or waits. The same reservation is
    /// retried on later passes until TimerResetNext runs out.
    /// </summary>
    private void AINormal()
    {
        //次の行動予約なし
        if (TimerResetNext <= 0)
        {
            if (!enemyCtrl.flag2ndAI)
            {
                AIAttckSelect1st();
            }
            else
            {
                AIAttckSelect2nd();
            }

            // A fresh selection re-arms the move reaction.
            flagMoveReAct = true;
        }

        //行動していない時の処理
        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // Only reached while still Normal, so a charge begun by the selector skips this block.
            // Starting an attack clears the reservation, so the next idle pass selects afresh.
            if (CheckSetAtkCommon())
            {
                TimerResetNext = 0;
            }
            //ここまでで攻撃が予約されなかったら近接戦
            else
            {
                if (GetTactics() == EnemyBase.EnTactics.B_Active)
                {
                    objPLSeek.OrientedPlayer();
                    AiMove = EnemyBase.EnMove.move;
                }
                else
                {
                    objPLSeek.OrientedPlayer();
                    AiMove = EnemyBase.EnMove.wait;
                }
            }
        }
    }

    /// <summary>
    /// Phase-one selector. It rolls rdmNum in 0–99 once and applies checks in priority order:
    /// player-not-found handling, the opening charge, distance charges, heals, then a
    /// distance-banded table chosen by whether HP is above maxHp1B. Each table branch either starts
    /// a charge through SetCrg or leaves an EnAtkInd in indexNextAttck. It also sets how long that
    /// choice is kept.
    /// </summary>
    private void AIAttckSelect1st()
    {
        if (GetTactics() != EnemyBase.EnTactics.B_Active)
        {
            SetTactics(EnemyBase.EnTactics.B_Active);
        }

        int rdmNum = Random.Range(0, 100); //0～99の間で乱数

        bool flagAction = false;


        //プレイヤー非接触中は放置しない
        if (!objPLSeek.CheckPlayerFind())
        {
            // With the player not found but within the back attack's range, rolls 0–74 reserve
            // BkAt, unless BkAt is already reserved. Any other case calls objData.SetTurn.
            if (objPLSeek.Distance <= EA_03.RangeMax &&
                indexNextAttck != (int)EnAtkInd.BkAt &&
                rdmNum < 75)
            {
                indexNextAttck = (int)EnAtkInd.BkAt;
                flagAction = true;
            }
            //範囲外ならこっち
            else
            {

                objData.SetTurn();
            }
        }

        // The first selection always ends in a BACK charge and opens the 8 s full-Q window, even
        // if BkAt was just reserved above. The charge takes the state out of Normal, so that
        // reservation is not tried on this pass.
        if (flag1stAtk)
        {
            SetCrg(EnTypeCrg.BACK);
            flag1stAtk = false;
            flagAction = true;
            TimerFullQ = TIME_FULLQ;
            scFQEfc.SetAnm(true);
        }

        //長距離１
        if (!flagAction)
        {
            // Beyond World.SIZE_1MAP the boss takes an AROUND charge. Otherwise it takes an
            // AROUND_L charge when CheckOOO holds for its x position, the player is found, and the
            // previous action was not a charge.
            if (objPLSeek.Distance > World.SIZE_1MAP)
            {
                SetCrg(EnTypeCrg.AROUND);
                flagAction = true;
            }
            else if (objPLSeek.CheckOOO(transform.position.x) &&
                     objPLSeek.CheckPlayerFind() &&
                     befAct != EnBefAct.CRG)
            {
                SetCrg(EnTypeCrg.AROUND_L);
                flagAction = true;
            }
        }

        //長距離２
        if (!flagAction)
        {
            // 回復行動
            if (countHeal < 2)
            {
                // Heals need HP below maxHp1B - 10, which is 280 by default. A boss bar count from
                // 5 to 10 forces the heal; from 5 to 40 it happens on rolls 0–39. Example: bar 25,
                // HP 200 and roll 30 give PrayP, while roll 50 falls through to the tables. After
                // a heal, EndAct sets the bar count to 5, inside the forced window.
                float getBossBar = objBoss.GetBossBarCount();
                //回復行動（必ず発動）
                if (getBossBar <= 10f &&
                    getBossBar >= 5f &&
                    enemyCtrl.Hp < maxHp1B - 10f)
                {
                    countHeal += 1;
                    indexNextAttck = (int)EnAtkInd.PrayP;
                    flagAction = true;
                }
                //回復確率行動
                else if (rdmNum < 40 &&
                         getBossBar <= 40f &&
                         getBossBar >= 5f &&
                         enemyCtrl.Hp < maxHp1B - 10f)
                {
                    countHeal += 1;
                    indexNextAttck = (int)EnAtkInd.PrayP;
                    flagAction = true;
                }
            }
        }

        //体力判定で分岐
        //第一形態
        if (!flagAction)
        {
            // HP above maxHp1B uses the first table; otherwise the second table, which adds BTouH,
            // ShotS and PrayC. Distance above 5.9 is long, above EA_01.RangeMax is middle, and the
            // rest is near. Every branch returns at once, so one selection yields one choice.
            if (enemyCtrl.Hp > maxHp1B)
            {
                //長距離
                if (objPLSeek.Distance > 5.9f)
                {
                    // Rolls 0–49 take an AROUND charge, or ShotB if the last action was a charge.
                    // Rolls 50–64 give BTou. Rolls 65–99 give ShotB, or a charge if ShotB is
                    // already reserved. Example: roll 60 gives BTou.
                    TimerResetNext = 1.5f;
                    if (rdmNum < 50)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 65)
                    {
                        indexNextAttck = (int)EnAtkInd.BTou;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.ShotB)
                        {
                            indexNextAttck = (int)EnAtkInd.ShotB;
                            return;
                        }
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                }
                //中距離
                else if (objPLSeek.Distance > EA_01.RangeMax)
                {
                    // Rolls 0–9 let CheckCTW pick ShotB (true) or an AROUND charge (false). Rolls
                    // 10–29 give Sla and 30–69 give BTou. Rolls 70–99 give ShotB, or BTou when
                    // ShotB is already reserved.
                    TimerResetNext = 1.2f;
                    if (rdmNum < 10)
                    {
                        if (!objPLSeek.CheckCTW(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 30)
                    {
                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        indexNextAttck = (int)EnAtkInd.BTou;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.ShotB)
                        {
                            indexNextAttck = (int)EnAtkInd.ShotB;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.BTou;
                        return;
                    }
                }
                //近距離
                else
                {
                    // Rolls 0–14 after a non-charge let CheckCTW pick BACK (true) or AROUND
                    // (false); after a charge they give Sla. Rolls 15–24 pick BACK or AROUND_L by
                    // CheckOOO. Rolls 25–69 give Sla. Rolls 70–99 give BTou, or Sla if BTou is
                    // already reserved.
                    TimerResetNext = 1f;
                    //突進はさまれる対策
                    if (rdmNum < 15)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            if (!objPLSeek.CheckCTW(transform.position.x))
                            {
                                SetCrg(EnTypeCrg.AROUND);
                                return;
                            }

                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    //プレイヤー位置行動選択
                    else if (rdmNum < 25)
                    {
                        if (!objPLSeek.CheckOOO(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.BTou)
                        {
                            indexNextAttck = (int)EnAtkInd.BTou;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                }
            }
            //第二形態
            else
            {
                //長距離
                if (objPLSeek.Distance > 5.9f)
                {
                    // Rolls 0–34 take an AROUND charge, or ShotB after a charge. Rolls 35–54 give
                    // BTouH, 55–64 ShotB and 65–74 ShotS. Rolls 75–99 give PrayC, or a charge if
                    // PrayC is already reserved.
                    TimerResetNext = 1.5f;
                    if (rdmNum < 35)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 55)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouH;
                        return;
                    }
                    else if (rdmNum < 65)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 75)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayC)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayC;
                            return;
                        }
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                }
                //中距離
                else if (objPLSeek.Distance > EA_01.RangeMax)
                {
                    // Rolls 0–9 let CheckCTW pick ShotS or an AROUND charge. Then 10–19 give Sla,
                    // 20–39 BTou, 40–59 BTouH, 60–69 ShotB and 70–84 ShotS. Rolls 85–99 give
                    // PrayC, or BTouH if PrayC is already reserved.
                    TimerResetNext = 1.2f;
                    if (rdmNum < 10)
                    {
                        if (!objPLSeek.CheckCTW(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else if (rdmNum < 20)
                    {
                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    else if (rdmNum < 40)
                    {
                        indexNextAttck = (int)EnAtkInd.BTou;
                        return;
                    }
                    else if (rdmNum < 60)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouH;
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 85)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayC)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayC;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.BTouH;
                        return;
                    }
                }
                //近距離
                else
                {
                    // Same layout as the phase-one near table, except the BACK/AROUND_L band
                    // widens to 15–29. Rolls 70–89 give BTou, and 90–99 give BTouH, or Sla if
                    // BTouH is already reserved.
                    TimerResetNext = 1f;
                    //突進はさまれる対策
                    if (rdmNum < 15)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            if (!objPLSeek.CheckCTW(transform.position.x))
                            {
                                SetCrg(EnTypeCrg.AROUND);
                                return;
                            }

                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    else if (rdmNum < 30)
                    {
                        if (!objPLSeek.CheckOOO(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    else if (rdmNum < 90)
                    {
                        indexNextAttck = (int)EnAtkInd.BTou;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.BTouH)
                        {
                            indexNextAttck = (int)EnAtkInd.BTouH;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Used once enemyCtrl.flag2ndAI is set. It follows the same priority order as
    /// AIAttckSelect1st, but without the back attack or opening charge: when the player is not
    /// found it just calls SetTurn. Heals need HP below maxHp2B - 10, and the tables split at
    /// maxHp2B. Option.FlagOVTreat swaps ShotB for the aimed ShotW, and in the low-HP middle table
    /// swaps SlaE for the beam slash SlaB.
    /// </summary>
    private void AIAttckSelect2nd()
    {
        if (GetTactics() != EnemyBase.EnTactics.B_Active)
        {
            SetTactics(EnemyBase.EnTactics.B_Active);
        }

        int rdmNum = Random.Range(0, 100); //0～99の間で乱数

        bool flagAction = false;


        //プレイヤー非接触中はその場にもとどまらない。
        if (!objPLSeek.CheckPlayerFind())
        {
            objData.SetTurn();
        }

        //第二形態初期化
        if (!flag2ndAIInit &&
            enemyCtrl.flag2ndAI)
        {
            // One-time phase-two setup: it resets the boss bar, changes the enemy type to HBoss,
            // sets the Little anti-hit-move power and opens a new full-Q window.
            flag2ndAIInit = true;
            objBoss.ResetBossBar();
            enemyCtrl.SetEnemyType(EnemyCtrl.Types.HBoss);
            enemyCtrl.SetAntiHitMove(EnemyCtrl.AHMPows.Little);
            TimerFullQ = TIME_FULLQ;
            scFQEfc.SetAnm(true);
        }

        //長距離１
        if (!flagAction)
        {
            if (objPLSeek.Distance > World.SIZE_1MAP)
            {
                SetCrg(EnTypeCrg.AROUND);
                flagAction = true;
            }
            else if (objPLSeek.CheckOOO(transform.position.x) &&
                     objPLSeek.CheckPlayerFind() &&
                     befAct != EnBefAct.CRG)
            {
                SetCrg(EnTypeCrg.AROUND_L);
                flagAction = true;
            }
        }

        //長距離２
        if (!flagAction)
        {
            // 回復行動
            if (countHeal < 6)
            {
                // countHeal carries over from phase one, capping total heals at six. The
                // probability window here needs the bar strictly above 5, while the forced window
                // still accepts exactly 5.
                float getBossBar = objBoss.GetBossBarCount();
                //回復行動（必ず発動）
                if (getBossBar <= 10f &&
                    getBossBar >= 5f &&
                    enemyCtrl.Hp < maxHp2B - 10f)
                {
                    countHeal += 1;
                    indexNextAttck = (int)EnAtkInd.PrayP;
                    flagAction = true;
                }
                //回復確率行動
                else if (rdmNum < 40 &&
                         getBossBar <= 40f &&
                         getBossBar > 5f &&
                         enemyCtrl.Hp < maxHp2B - 10f)
                {
                    countHeal += 1;
                    indexNextAttck = (int)EnAtkInd.PrayP;
                    flagAction = true;
                }
            }
        }

        //体力判定で分岐
        //第一形態
        if (!flagAction)
        {
            // Above maxHp2B (90 by default) the first table is used, built around BTouHE, BTouY,
            // PrayC2 and PrayO. At or below it, the second table adds BTouF, BTouZ and PrayT.
            if (enemyCtrl.Hp > maxHp2B)
            {
                //長距離
                if (objPLSeek.Distance > 5.9f)
                {
                    // Rolls 0–29 take an AROUND charge, or ShotS after a charge. Rolls 30–44 give
                    // BTouHE, 45–59 ShotW or ShotB, and 60–69 ShotS. Rolls 70–84 give PrayC2, or
                    // BTouHE if PrayC2 is already reserved. Rolls 85–99 give PrayO, or a charge if
                    // PrayO is already reserved.
                    TimerResetNext = 1.5f;
                    if (rdmNum < 30)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else if (rdmNum < 45)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouHE;
                        return;
                    }
                    else if (rdmNum < 60)
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.ShotW;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else if (rdmNum < 85)
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayC2)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayC2;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.BTouHE;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayO)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayO;
                            return;
                        }
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                }
                //中距離
                else if (objPLSeek.Distance > EA_01.RangeMax)
                {
                    // Rolls 0–9 give BTouHE after a charge; otherwise CheckCTW picks ShotS or an
                    // AROUND charge. Then 10–14 give SlaE, 15–29 BTouE, 30–44 BTouHE, 45–59 BTouY,
                    // 60–69 ShotW/ShotB, 70–79 ShotS and 80–89 PrayC2. Rolls 90–99 give PrayO, or
                    // BTouY if PrayO is already reserved.
                    TimerResetNext = 1.2f;
                    if (rdmNum < 10)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            if (!objPLSeek.CheckCTW(transform.position.x))
                            {
                                SetCrg(EnTypeCrg.AROUND);
                                return;
                            }

                            indexNextAttck = (int)EnAtkInd.ShotS;
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.BTouHE;
                        return;
                    }
                    else if (rdmNum < 15)
                    {
                        indexNextAttck = (int)EnAtkInd.SlaE;
                        return;
                    }
                    else if (rdmNum < 30)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouE;
                        return;
                    }
                    else if (rdmNum < 45)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouHE;
                        return;
                    }
                    else if (rdmNum < 60)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouY;
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.ShotW;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 80)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else if (rdmNum < 90)
                    {
                        indexNextAttck = (int)EnAtkInd.PrayC2;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayO)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayO;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.BTouY;
                        return;
                    }
                }
                //近距離
                else
                {
                    // Rolls 30–69 reserve SlaE. If SlaE is already reserved, CheckOOO chooses
                    // BTouY (true) or a BACK charge (false). Rolls 70–84 give BTouE and 85–99 give
                    // BTouY.
                    TimerResetNext = 1f;
                    //突進はさまれる対策
                    if (rdmNum < 15)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            if (!objPLSeek.CheckCTW(transform.position.x))
                            {
                                SetCrg(EnTypeCrg.AROUND);
                                return;
                            }

                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    //プレイヤー位置行動選択
                    else if (rdmNum < 30)
                    {
                        if (!objPLSeek.CheckOOO(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        if (indexNextAttck != (int)EnAtkInd.SlaE)
                        {
                            indexNextAttck = (int)EnAtkInd.SlaE;
                            return;
                        }

                        if (!objPLSeek.CheckOOO(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.BTouY;
                        return;
                    }
                    else if (rdmNum < 85)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouE;
                        return;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.BTouY;
                        return;
                    }
                }
            }
            //第二形態
            else
            {
                //長距離
                if (objPLSeek.Distance > 5.9f)
                {
                    // Rolls 0–19 take a charge, or ShotS after a charge. Rolls 20–39 give BTouF,
                    // 40–54 ShotW/ShotB and 55–69 ShotS. Rolls 70–84 give PrayC2 and 85–99 give
                    // PrayO; each falls back to BTouF if already reserved.
                    TimerResetNext = 1.5f;
                    if (rdmNum < 20)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else if (rdmNum < 40)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouF;
                        return;
                    }
                    else if (rdmNum < 55)
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.ShotW;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else if (rdmNum < 85)
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayC2)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayC2;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.BTouF;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayO)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayO;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.BTouF;
                        return;
                    }
                }
                //中距離
                else if (objPLSeek.Distance > EA_01.RangeMax)
                {
                    // Rolls 0–9 give BTouZ after a charge; otherwise CheckCTW picks ShotS or an
                    // AROUND charge. Then 20–29 give BTouHE, 30–39 BTouF, 40–49 BTouY, 50–59
                    // BTouZ, 60–69 ShotW/ShotB, 70–79 ShotS and 80–89 PrayT. Rolls 90–99 give
                    // PrayO, or BTouF if PrayO is already reserved.
                    TimerResetNext = 1.2f;
                    if (rdmNum < 10)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            if (!objPLSeek.CheckCTW(transform.position.x))
                            {
                                SetCrg(EnTypeCrg.AROUND);
                                return;
                            }

                            indexNextAttck = (int)EnAtkInd.ShotS;
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.BTouZ;
                        return;
                    }
                    else if (rdmNum < 20)
                    {
                        // With FlagOVTreat, the beam slash SlaB replaces SlaE; CheckSetAtkCommon
                        // later picks its facing variant.
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.SlaB;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.SlaE;
                        return;
                    }
                    else if (rdmNum < 30)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouHE;
                        return;
                    }
                    else if (rdmNum < 40)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouF;
                        return;
                    }
                    else if (rdmNum < 50)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouY;
                        return;
                    }
                    else if (rdmNum < 60)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouZ;
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.ShotW;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.ShotB;
                        return;
                    }
                    else if (rdmNum < 80)
                    {
                        indexNextAttck = (int)EnAtkInd.ShotS;
                        return;
                    }
                    else if (rdmNum < 90)
                    {
                        indexNextAttck = (int)EnAtkInd.PrayT;
                        return;
                    }
                    else
                    {
                        if (indexNextAttck != (int)EnAtkInd.PrayO)
                        {
                            indexNextAttck = (int)EnAtkInd.PrayO;
                            return;
                        }
                        indexNextAttck = (int)EnAtkInd.BTouF;
                        return;
                    }
                }
                //近距離
                else
                {
                    // Identical to the high-HP near table of this selector.
                    TimerResetNext = 1f;
                    //突進はさまれる対策
                    if (rdmNum < 15)
                    {
                        if (befAct != EnBefAct.CRG)
                        {
                            if (!objPLSeek.CheckCTW(transform.position.x))
                            {
                                SetCrg(EnTypeCrg.AROUND);
                                return;
                            }

                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.Sla;
                        return;
                    }
                    //プレイヤー位置行動選択
                    else if (rdmNum < 30)
                    {
                        if (!objPLSeek.CheckOOO(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                    else if (rdmNum < 70)
                    {
                        if (indexNextAttck != (int)EnAtkInd.SlaE)
                        {
                            indexNextAttck = (int)EnAtkInd.SlaE;
                            return;
                        }

                        if (!objPLSeek.CheckOOO(transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }

                        indexNextAttck = (int)EnAtkInd.BTouY;
                        return;
                    }
                    else if (rdmNum < 85)
                    {
                        indexNextAttck = (int)EnAtkInd.BTouE;
                        return;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.BTouY;
                        return;
                    }
                }
            }
        }
    }

    //テーブルデータ参照
    private bool CheckSetAtkCommon()
    {
        // Looks up the range, animation time and recovery for the reserved attack. SlaB, ShotB,
        // ShotW and ShotS are rewritten to their _L index when objData.FlagLeft is set and back to
        // the plain index otherwise, so the facing at start time decides the variant. Returns
        // false when indexNextAttck matches no case. TimerActAft is written even when the player
        // is out of range, but it is only used after an attack starts.
        bool flagOk = false;
        bool flagNo = false;
        float tmpRange = 0;
        float tmpTimer = 0;

        if (indexNextAttck == (int)EnAtkInd.Sla ||
            indexNextAttck == (int)EnAtkInd.SlaE)
        {
            tmpRange = EA_01.RangeMax;
            tmpTimer = EA_01.TimeAnm;
            TimerActAft = EA_01.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.SlaB ||
                 indexNextAttck == (int)EnAtkInd.SlaB_L)
        {
            tmpRange = EA_02.RangeMax;
            tmpTimer = EA_02.TimeAnm;
            TimerActAft = EA_02.TimeRest;

            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.SlaB_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.SlaB;
            }
        }
        else if (indexNextAttck == (int)EnAtkInd.BkAt ||
                 indexNextAttck == (int)EnAtkInd.BkAtE)
        {
            tmpRange = EA_03.RangeMax;
            tmpTimer = EA_03.TimeAnm;
            TimerActAft = EA_03.TimeRest;
            // The back attacks check the player with the two-argument CheckPlayerFind, passing 0
            // and the range; all other attacks use the single-range overload.
            flagNo = true;
        }
        else if (indexNextAttck == (int)EnAtkInd.BTou ||
                 indexNextAttck == (int)EnAtkInd.BTouE)
        {
            tmpRange = EA_04.RangeMax;
            tmpTimer = EA_04.TimeAnm;
            TimerActAft = EA_04.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.BTouH ||
                 indexNextAttck == (int)EnAtkInd.BTouHE)
        {
            tmpRange = EA_05.RangeMax;
            tmpTimer = EA_05.TimeAnm;
            TimerActAft = EA_05.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.BTouF)
        {
            tmpRange = EA_06.RangeMax;
            tmpTimer = EA_06.TimeAnm;
            TimerActAft = EA_06.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.BTouY)
        {
            tmpRange = EA_07.RangeMax;
            tmpTimer = EA_07.TimeAnm;
            TimerActAft = EA_07.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.BTouZ)
        {
            tmpRange = EA_08.RangeMax;
            tmpTimer = EA_08.TimeAnm;
            TimerActAft = EA_08.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.ShotB ||
                 indexNextAttck == (int)EnAtkInd.ShotB_L)
        {
            tmpRange = EA_09.RangeMax;
            tmpTimer = EA_09.TimeAnm;
            TimerActAft = EA_09.TimeRest;

            // Example: ShotB reserved while facing left becomes ShotB_L, whose sequence fires 0.1
            // s later from a slightly different offset.
            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.ShotB_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.ShotB;
            }
        }
        else if (indexNextAttck == (int)EnAtkInd.ShotW ||
                 indexNextAttck == (int)EnAtkInd.ShotW_L)
        {
            tmpRange = EA_09.RangeMax;
            tmpTimer = EA_09.TimeAnm;
            TimerActAft = EA_09.TimeRest;

            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.ShotW_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.ShotW;
            }
        }
        else if (indexNextAttck == (int)EnAtkInd.ShotS ||
                 indexNextAttck == (int)EnAtkInd.ShotS_L)
        {
            tmpRange = EA_10.RangeMax;
            tmpTimer = EA_10.TimeAnm;
            TimerActAft = EA_10.TimeRest;

            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.ShotS_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.ShotS;
            }
        }
        else if (indexNextAttck == (int)EnAtkInd.PrayC ||
                 indexNextAttck == (int)EnAtkInd.PrayC2 ||
                 indexNextAttck == (int)EnAtkInd.PrayO)
        {
            tmpRange = EA_11.RangeMax;
            tmpTimer = EA_11.TimeAnm;
            TimerActAft = EA_11.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.PrayT)
        {
            tmpRange = EA_12.RangeMax;
            tmpTimer = EA_12.TimeAnm;
            TimerActAft = EA_12.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.PrayP)
        {
            tmpRange = EA_13.RangeMax;
            tmpTimer = EA_13.TimeAnm;
            TimerActAft = EA_13.TimeRest;
        }
        else
        {
            return false;
        }

        if (flagNo)
        {
            if (objPLSeek.CheckPlayerFind(0, tmpRange))
            {
                flagOk = true;
            }
        }
        else
        {
            if (objPLSeek.CheckPlayerFind(tmpRange))
            {
                flagOk = true;
            }
        }

        if (flagOk)
        {
            // Starts the attack: prepares objWAtk, enters Attck state, stops movement, and sets
            // TimerAct to the animation time while UpdateBttle runs WorkAttck. In flagAIModeB
            // bands the attack also gets armor, which is cleared when it ends.
            objWAtk.WoakAtkPre();
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnemyBase.EnMove.wait;
            TimerAct = tmpTimer;
            flagSetRun = true;
            if (flagAIModeB)
            {
                enemyCtrl.SetFlagArmor(true);
            }

            // rdm is 0–9. During the full-Q window every attack gets 0.1 s recovery plus the gain
            // picture. Otherwise HP decides: at or below maxHp2B, recovery grows by 0.1 s, but
            // rolls 0–3 cut it to 0.1 s. At or below maxHp2A it grows by 0.05 s with a 20% cut; at
            // or below maxHp1B there is only a 10% cut. Example: BTou at HP 150 with rdm 5 gives
            // EA_04.TimeRest + 0.05.
            int rdm = Random.Range(0, 10);
            if (TimerFullQ > 0)
            {
                TimerActAft = 0.1f;
                SetQPict();
            }
            //第二形態
            else if (enemyCtrl.Hp <= maxHp2B)
            {
                TimerActAft += 0.1f;
                if (rdm < 4)
                {
                    TimerActAft = 0.1f;
                    SetQPict();
                }
            }
            //第一形態U
            else if (enemyCtrl.Hp <= maxHp2A)
            {
                TimerActAft += 0.05f;
                if (rdm < 2)
                {
                    TimerActAft = 0.1f;
                    SetQPict();
                }
            }
            //第一形態O
            else if (enemyCtrl.Hp <= maxHp1B)
            {
                if (rdm < 1)
                {
                    TimerActAft = 0.1f;
                    SetQPict();
                }
            }
        }

        return flagOk;
    }

    /// <summary>
    /// Returns true only when it started a guard or charge, which requires flagMoveReAct and
    /// CheckInRangePLEfc(1.25f). Phase one: rolls 0–9 guard, 10–24 take AROUND, 25–34 take
    /// AROUND_L, and 35–99 give up and clear flagMoveReAct until it is re-armed. Phase two: rolls
    /// 0–19 guard, 20–29 take AROUND, 30–39 take AROUND_L, and the rest give up.
    /// </summary>
    private bool CheckMoveReAct()
    {
        bool flagOk = true;
        if (flagMoveReAct &&
            objPLSeek.CheckInRangePLEfc(1.25f))
        {
            if (!objPLSeek.CheckPlayerFind())
            {
                objData.SetTurn();
            }

            int rdmNum = Random.Range(0, 100);

            //第1形態
            if (!enemyCtrl.flag2ndAI)
            {
                if (rdmNum < 10)
                {
                    SetGrd();
                }
                else if (rdmNum < 25)
                {
                    SetCrg(EnTypeCrg.AROUND);
                }
                else if (rdmNum < 35)
                {
                    SetCrg(EnTypeCrg.AROUND_L);
                }
                else
                {
                    flagMoveReAct = false;
                    flagOk = false;
                }
            }
            //第2形態
            else
            {
                if (rdmNum < 20)
                {
                    SetGrd();
                }
                else if (rdmNum < 30)
                {
                    SetCrg(EnTypeCrg.AROUND);
                }
                else if (rdmNum < 40)
                {
                    SetCrg(EnTypeCrg.AROUND_L);
                }
                else
                {
                    flagMoveReAct = false;
                    flagOk = false;
                }
            }
        }
        else
        {
            flagOk = false;
        }

        return flagOk;
    }

    /// <summary>
    /// Reacts when CheckPlayerMeet holds and the player is in Charge state within 3.62 units.
    /// flagAD is cleared before rolling, so a failed roll is not retried until EndAct. The chance
    /// is 30% before flag2ndAI; after it, 40% while HP is above maxHp2A and 50% otherwise. On
    /// success, CheckCTW true gives a BACK charge; otherwise there is a 70% chance of guard and 30%
    /// of an AROUND_L charge.
    /// </summary>
    private bool CheckAntiDash()
    {
        bool flagOk = false;
        if (flagAD &&
            objPLSeek.CheckPlayerMeet() &&
            objPLSeek.GetPLState() == BasePECtrl.States.Charge &&
            objPLSeek.Distance <= 3.62f)
        {
            flagAD = false;

            bool flagEvt = false;
            //第1形態
            if (!enemyCtrl.flag2ndAI)
            {
                if (Random.Range(0, 100) < 30)
                {
                    flagEvt = true;
                }
            }
            //第2形態
            else
            {
                if (enemyCtrl.Hp > maxHp2A)
                {
                    if (Random.Range(0, 100) < 40)
                    {
                        flagEvt = true;
                    }
                }
                else
                {
                    if (Random.Range(0, 100) < 50)
                    {
                        flagEvt = true;
                    }
                }
            }

            if (flagEvt)
            {
                if (objPLSeek.CheckCTW(transform.position.x))
                {
                    SetCrg(EnTypeCrg.BACK);
                }
                else if (Random.Range(0, 100) < 70)
                {
                    SetGrd();
                }
                else
                {
                    SetCrg(EnTypeCrg.AROUND_L);
                }

                flagOk = true;
            }
        }

        return flagOk;
    }

    /// <summary>
    /// Common finish for every action. After an attack, TimerAct becomes the recovery TimerActAft,
    /// and a finished heal sets the boss bar count to 5. After a charge, the shadow comes back and,
    /// while TimerFullQ runs, so does the animation SetCrg paused. Every path re-arms the anti-dash
    /// check and returns to Normal.
    /// </summary>
    private void EndAct(BasePECtrl.States actSt, bool flag)
    {
        if (actSt == BasePECtrl.States.Attck)
        {
            TimerAct = TimerActAft;

            befAct = EnBefAct.ATK;
            if (indexNextAttck == (int)EnAtkInd.PrayP)
            {
                objBoss.SetBossBarCount(5f);
            }
        }
        else if (actSt == BasePECtrl.States.Charge)
        {
            scSdwCtrl.SetOnOff(true);

            befAct = EnBefAct.CRG;

            if (TimerFullQ > 0)
            {
                scFQEfc.SetAnm(true);
            }
        }
        else if (actSt == BasePECtrl.States.Guard)
        {
            befAct = EnBefAct.GRD;
        }

        flagAD = true;
        enemyCtrl.SetState(BasePECtrl.States.Normal);
    }

    /// <summary>
    /// AROUND and AROUND_L only mark which cancel distance UpdateBttle applies. BACK turns the boss
    /// with OrientedPlayerRe and arms TimerCcl, so the charge is asked to cancel after 0.1 s.
    /// NO_CRG only clears the reservation. For real charges, the reservation is cleared, the charge
    /// picture spawns at the current position (mirrored when facing left), the shadow is hidden and
    /// the full-Q animation paused.
    /// </summary>
    private void SetCrg(EnTypeCrg type)
    {
        if (type == EnTypeCrg.AROUND)
        {
            flagCrgPLSeek = true;
        }
        else if (type == EnTypeCrg.AROUND_L)
        {
            flagCrgPLSeekL = true;
        }
        else if (type == EnTypeCrg.BACK)
        {
            objPLSeek.OrientedPlayerRe();
            TimerCcl = TIME_RSV_CCL;
        }
        else if (type == EnTypeCrg.NO_CRG)
        {
            TimerResetNext = 0;
            return;
        }

        enemyCtrl.SetState(BasePECtrl.States.Charge);
        TimerResetNext = 0;
        PI_ZAN.SetOffsetInit(transform.position);
        Instantiate(pictCrg, transform.parent).GetComponent<PictData>()
            .Init(PI_ZAN,
                objData.FlagLR == ObjData.FLAG_LEFT);
        scSdwCtrl.SetOnOff(false);
        if (TimerFullQ > 0)
        {
            scFQEfc.SetAnm(false);
        }
    }

    /// <summary>
    /// Enters Guard; UpdateBttle then runs objWGrd.WorkGrd until it reports completion and EndAct
    /// returns to Normal.
    /// </summary>
    private void SetGrd()
    {
        enemyCtrl.SetState(BasePECtrl.States.Guard);
        TimerResetNext = 0;
    }

    /// <summary>
    /// True when the player's x lies within the collider half-widths plus a 0.4 margin on each
    /// side. Example: with the boss at x 10 and both half-widths 0.5, player x from 9.1 to 10.9
    /// gives true and x 11 gives false.
    /// </summary>
    private bool ChackOverLapPL()
    {
        bool flagOk = true;
        float margin = 0.4f;
        float posRight = transform.position.x + (mySyzeHalfR + margin);
        float posLeft = transform.position.x - (mySyzeHalfL + margin);
        Vector2 plPos = objPLSeek.GetPLPos();
        if (posRight < plPos.x || posLeft > plPos.x)
        {
            flagOk = false;
        }

        return flagOk;
    }

    /// <summary>
    /// Values 0–23 follow the order in which SetAtkInfo adds sequences to objWAtk.ListAtkInfo, from
    /// Sla first to PrayP last; a new attack needs an entry at the matching position. The selectors
    /// reserve only plain members. The _L members are swapped in by facing in CheckSetAtkCommon.
    /// </summary>
    enum EnAtkInd : int
    {
        Sla = 0,
        SlaE,
        SlaB,
        SlaB_L,
        BkAt,
        BkAtE,
        BTou,
        BTouE,
        BTouH,
        BTouHE,
        BTouF,
        BTouY,
        BTouZ,
        ShotB,
        ShotB_L,
        ShotS,
        ShotS_L,
        ShotW,
        ShotW_L,
        PrayC,
        PrayC2,
        PrayO,
        PrayT,
        PrayP
    }

    /// <summary>
    /// Kind of the last finished action, written by EndAct.
    /// </summary>
    enum EnBefAct : int
    {
        NONE = 0,
        ATK,
        CRG,
        GRD,
        WAIT
    }

    /// <summary>
    /// BACK turns and is asked to cancel early. AROUND and AROUND_L differ in the distance at which
    /// losing the player cancels them. NO_CRG starts nothing.
    /// </summary>
    enum EnTypeCrg : int
    {
        BACK = 0,
        AROUND,
        AROUND_L,
        NO_CRG
    }

    /// <summary>
    /// Spawns the gain picture as a child of the boss, so it moves with the boss, mirrored when
    /// facing left. Called whenever an attack starts with its recovery cut to 0.1 s.
    /// </summary>
    public void SetQPict()
    {
        Instantiate(pictGain02, transform).GetComponent<PictData>()
            .Init(PI_GAIN02,
                objData.FlagLR == ObjData.FLAG_LEFT);
    }

    //===========アクションリスト=============
    private void SetAtkInfo()
    {
        //===通常斬り===
        ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();
        // Each sequence is a list of actions: an animation id, float timings, sounds, effect
        // prefabs with offset and effect info, moves, through toggles, a shake and a heal. Here
        // the two timings before the effect sum to EA_01.TimeSetEfc, putting the swing sound 0.1 s
        // before the slash effect, and EA_01.TimeAftEfc follows.
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_01.TimeSetEfc - 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.1f)); //エフェクトまで
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnSls,
            new Vector2(1.1f, -0.7f),
            EA_01.FEfcInfo));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===通常斬り　フル派生===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_01.TimeSetEfc - 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.1f));
        //===斬撃分身===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnSls,
            new Vector2(1.1f, -0.7f),
            EA_01.FEfcInfo));
        //===炎浅===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(0.7f, 0), EInfoUzu));
        // Three flames follow the slash at 0.1 s steps. The last wait is trimmed by those 0.2 s,
        // so the timings still sum to TimeSetEfc plus TimeAftEfc, as in the plain slash.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        //===炎深===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(2.35f, -0.7f),
            EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        //===炎強===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(0.65f, -1f),
            EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_01.TimeAftEfc - 0.2f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===ビーム撃ち 道化===
        atkInfo = new ObjWAtk.AtkInfo();
        // The _H and _V gain pictures appear 0.15 s apart. The next wait subtracts that 0.15 and
        // the 0.1 sound lead, so the slash still lands at TimeSetEfc. The beam follows 0.05 s
        // later, and the right and left sequences differ only in the beam prefab.
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01R, PI_GAIN01B_H));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01R, PI_GAIN01B_V));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_02.TimeSetEfc -
                                  0.1f - 0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.1f));
        //===太刀===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnSls,
            new Vector2(1.1f, -0.7f),
            EA_02.FEfcInfo));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.05f));
        //===ビーム照射（右）===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKsBm_R,
            new Vector2(1.5f, -0.5f), EInfoBeam));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_02.TimeAftEfc - 0.05f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===ビーム撃ち 開祖===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01R, PI_GAIN01B_H));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01R, PI_GAIN01B_V));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_02.TimeSetEfc -
                                  0.1f - 0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.1f));
        //===太刀===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnSls,
            new Vector2(1.1f, -0.7f),
            EA_02.FEfcInfo));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.05f));
        //===ビーム照射（左）===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKsBm_L,
            new Vector2(1.5f, -0.5f), EInfoBeam));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_02.TimeAftEfc - 0.05f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===薙ぎ払い(通常)===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.1f)); //エフェクトまで
        // Negative x puts this slash on the opposite side from the positive-offset slashes.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBkSl,
            new Vector2(-1.2f, -0.2f), EA_03.FEfcInfo));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===薙ぎ払い　フル派生===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.1f));
        //===斬撃分身===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBkSl,
            new Vector2(-1.2f, -0.2f), EA_03.FEfcInfo));
        //===炎浅===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(0.55f, 0.75f), EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        //===炎深===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(-2f, 0.35f), EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        //===炎強===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(-2.35f, -0.75f),
            EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_03.TimeAftEfc - 0.2f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===薙ぎ払い連斬===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
        // A 7-unit move precedes the effect. BTouE, built next, is this same sequence plus a flame
        // 0.2 s after it, with the last wait shortened by that 0.2 s.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(7f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_S,
            new Vector2(1.3f, -0.5f), EA_04.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===薙ぎ払い連斬　はり手===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(7f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_S,
            new Vector2(1.3f, -0.5f), EA_04.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
        //===炎強===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(2.2f, -0.15f), EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_04.TimeAftEfc - 0.2f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===薙ぎ払い連斬　風舞　浅===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_05.TimeSetEfc - 0.15f));
        // Through-state covers the 17-unit dash and is switched off 0.23 s after the effect,
        // followed by a zero move. The last wait subtracts those 0.23 s. The next sequence only
        // inserts a flame before the zero move.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(17f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_M,
            new Vector2(1.3f, -0.5f), EA_05.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.22999999f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(new Vector2(0, 0), ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_05.TimeAftEfc - 0.23f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===薙ぎ払い連斬　風舞　浅　はり手===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_05.TimeSetEfc - 0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(17f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_M,
            new Vector2(1.3f, -0.5f), EA_05.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.22999999f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(2.2f, -0.15f), EInfoUzu));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(new Vector2(0, 0), ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_05.TimeAftEfc - 0.23f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===薙ぎ払い連斬　風舞　強===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_06.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_H));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_V));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_06.TimeSetEfc - 0.15f));
        // Longest dash at 28 units, with flames 0.18 s and 0.28 s after the effect. The last wait
        // subtracts the 0.28 s.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(28f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_L,
            new Vector2(1.3f, -0.5f), EA_06.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.18f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(0.5f, -0.15f), EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(2.2f, -0.15f), EInfoUzu));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(new Vector2(0, 0), ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_06.TimeAftEfc - 0.28f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===はり手風舞発生なし風舞A===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_07.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_07.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(7f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_S,
            new Vector2(1.3f, -0.5f), EA_07.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(2.2f, -0.15f), EInfoUzu));
        // Trace: the dash effect lands at TimeSetEfc and a flame 0.2 s later. This wait brings the
        // second swing sound to 0.717 s, the slash to 0.817 s and its flame to 1.017 s. The tail
        // then subtracts those 1.017 s from EA_07.TimeAftEfc.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            0.817f - EA_07.TimeSetEfc - 0.2f - 0.1f));
        //===通常斬り===
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.1f)); //エフェクトまで
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnSls,
            new Vector2(1.1f, -0.7f),
            EA_01.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(2.2f, -0.15f), EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_07.TimeAftEfc - 0.817f - 0.2f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===はり手風舞発生なし風舞B===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_08.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_08.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(7f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_S,
            new Vector2(1.3f, -0.5f), EA_08.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(2.2f, -0.15f), EInfoUzu));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            0.917f - EA_07.TimeSetEfc - 0.2f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        // A second 17-unit dash with negative x, whose effect and flame offsets are also negated,
        // reversing the first dash.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-17f, 0),
            ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAmnBt_M,
            new Vector2(-1.3f, -0.5f), EA_05.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwish));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.22999999f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUzu,
            new Vector2(-2.2f, -0.15f), EInfoUzu));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(new Vector2(0, 0), ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_08.TimeAftEfc - 0.917f - 0.23f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===ビーム撃ち（低）1回===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.TimeSetEfc));
        // efcBlt also gets an extra vector (10, 0) besides its offset. ShotB_L, built next, fires
        // 0.1 s later from a farther offset and shortens the tail by the same 0.1 s.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBlt,
            new Vector2(1.7f, -0.58f),
            EA_09.FEfcInfo, new Vector2(10f, 0)));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotB));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.TimeAftEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===ビーム撃ち（低）2回===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.TimeSetEfc + 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBlt,
            new Vector2(2f, -0.54f),
            EA_09.FEfcInfo, new Vector2(10f, 0)));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotB));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_09.TimeAftEfc - 0.1f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===ビーム撃ち（上）1回===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_10.AnmAtkInt));
        // The charge-up sound is queued right after the animation, before the TimeSetEfc wait.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotSSet));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_10.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBltSan,
            new Vector2(4f, -0.22f), EA_10.FEfcInfo));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotS));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_10.TimeAftEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===ビーム撃ち（上）2回===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_10.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotSSet));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_10.TimeSetEfc + 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBltSan,
            new Vector2(4.3f, -0.18f), EA_10.FEfcInfo));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotS));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_10.TimeAftEfc - 0.1f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===ビーム撃ち（狙い右）1回===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.TimeSetEfc));
        // Aimed shots reuse EA_09's timings but EA_10's effect info.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBltW_R,
            new Vector2(1.7f, -0.58f),
            EA_10.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotB));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.TimeAftEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===ビーム撃ち（狙い左）2回===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_09.TimeSetEfc + 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBltW_L,
            new Vector2(2f, -0.54f),
            EA_10.FEfcInfo));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShotB));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_09.TimeAftEfc - 0.1f));
        objWAtk.ListAtkInfo.Add(atkInfo);


        //===舞い踊る刃===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_11.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_11.TimeSetEfc));
        //===小スパウン===
        for (int i = 0; i < 5; i++)
        {
            // Five blades at x 1.2, 3.4, 5.6, 7.8 and 10.0, height 5.1, each with a sound and a
            // 0.03 s gap. The tail subtracts those 0.15 s.
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKsFlC,
                new Vector2(1.2f + i * 2.2f, 5.1f),
                EA_11.FEfcInfo, new Vector2(0, -2f)));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seTyp));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.03f));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_11.TimeAftEfc - 0.14999999f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===大スパウン===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_11.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_11.TimeSetEfc));
        for (int i = 0; i < 8; i++)
        {
            // Eight blades from x 1.2 to 16.6 in 2.2 steps; the 0.24 s of gaps are subtracted from
            // the tail.
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKsFlC,
                new Vector2(1.2f + i * 2.2f, 5.1f),
                EA_11.FEfcInfo, new Vector2(0, -2f)));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seTyp));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.03f));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_11.TimeAftEfc - 0.24f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===スパウン===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_11.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_11.TimeSetEfc));
        for (int i = 0; i < 5; i++)
        {
            // Five efcKsFlO spawns spaced 3 units apart, from x 1.2 to 13.2, with 0.04 s gaps.
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKsFlO,
                new Vector2(1.2f + i * 3f, 5.1f),
                EA_11.FEfcInfo, new Vector2(0, -2f)));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seTyp));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.04f));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_11.TimeAftEfc - 2f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===トルネードブレイド===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_12.AnmAtkInt));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_12.TimeSetEfc - 0.15f));
        for (int i = 0; i < 2; i++)
        {
            // Two rounds, 0.1 s apart, each spawning a mirrored pair: first at x ±1.5, then ±4.5,
            // at height 1.7. Each round also plays a sound and a high shake, and the tail
            // subtracts the 0.2 s.
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTdr01E,
                new Vector2(1.5f + i * 3f, 1.7f),
                EA_10.FEfcInfo));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTdr01E,
                new Vector2(-1.5f + i * -3f, 1.7f),
                EA_10.FEfcInfo));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seTdr01));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.high));

            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
            EA_12.TimeAftEfc - 0.2f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //===回復===
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_13.AnmAtkInt));
        // The heal picture shows at 0.383 s. The next wait brings the healHP action, amount 10, to
        // EA_13.TimeSetEfc.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.383f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictHl, PI_HEAL));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(EA_13.TimeSetEfc - 0.383f));
        atkInfo.ListAction.Add(
            new ObjWAtk.AtkAction(10f, ObjWAtk.Kinds.healHP));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_13.TimeAftEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);
    }

    /// <summary>
    /// Each _H/_V pair differs only in its second argument (-20 versus 70). PI_GAIN02 differs from
    /// PI_ZAN only in the last flag.
    /// </summary>
    private void SetPictInfo()
    {
        PI_GAIN01_H.Init(new Vector2(0, 0),
            -20f, 0.3f, true);
        PI_GAIN01_V.Init(new Vector2(0, 0),
            70f, 0.3f, true);

        PI_GAIN01B_H.Init(new Vector2(0, 0),
            -20f, 0.15f, true);
        PI_GAIN01B_V.Init(new Vector2(0, 0),
            70f, 0.15f, true);

        PI_ZAN.Init(new Vector2(0, 0),
            0f, 0.283f, true);
        PI_GAIN02.Init(new Vector2(0, 0),
            0f, 0.283f, false);

        PI_HEAL.Init(new Vector2(0, -0.48f),
            0f, 0.417f, true);
    }

    private void SetEvent()
    {
        objEvent.Init(NameEObj.Amane, new Vector2(0, GUIDE_OFFSET_Y),
            0);
        // Six progress entries: the first argument runs 0–5, the other two are equal in each
        // entry, and the last pairs 5 with 3. They are passed along with the saved value read from
        // EventListAll.GetSaveValSc(0).
        List<ObjEvent.ScProgInfo> list = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo tmp = new ObjEvent.ScProgInfo(0, 1, 1);
        list.Add(tmp);
        tmp = new ObjEvent.ScProgInfo(1, 2, 2);
        list.Add(tmp);
        tmp = new ObjEvent.ScProgInfo(2, 3, 3);
        list.Add(tmp);
        tmp = new ObjEvent.ScProgInfo(3, 4, 4);
        list.Add(tmp);
        tmp = new ObjEvent.ScProgInfo(4, 5, 5);
        list.Add(tmp);
        tmp = new ObjEvent.ScProgInfo(5, 3, 3);
        list.Add(tmp);
        int getVal = EventListAll.GetSaveValSc(0);
        objEvent.SetScProgInfo(list, getVal);
    }
}
