/*
 * Drives a boss enemy through its story-event, battle and post-defeat phases from Unity's Start
 * and Update. Start wires the shared components and registers six attack sequences in ObjWAtk in
 * EnAtkInd order. It then either sets up the event progress or freezes the boss in its picture
 * pose. During battle, UpdateBttle runs a timer-driven loop: when TimerResetNext runs out, an AI
 * draw picks tactics and either the next attack or a charge or dodge; CheckSetAtkCommon starts the
 * attack once TimerWaitAtk expires and the player is in range, and the per-state workers return
 * the boss to Normal. Two draw tables, switched by enemyCtrl.flag2ndAI, both read flagAftEx and
 * TimerActCS to avoid repeating the same move, and on defeat Update steps EnOnDnf from Init to
 * End, deleting the summoned enemies before fighting stops.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpcCtrl : EnemyBase
{
    /* Own Parameter */
    public static readonly int EVTVAL_ENDBTTLE = 3;

    /// <summary>
    /// Vertical offset passed to objEvent.Init when SetEvent configures the prologue.
    /// </summary>
    private static readonly float GUIDE_OFFSET_Y = 1.8f;

    /// <summary>
    /// Vertical offset for speech messages, applied through objData.SetOffsetYMsg as the last step
    /// of Start.
    /// </summary>
    private static readonly float OFFSET_Y_MSG = 1.8f;
    /// <summary>
    /// Used twice: as the starting HP in enemyCtrl.Init, and again on the first battle frame to
    /// reset both HP and max HP when Option.FlagSpecial is on.
    /// </summary>
    static readonly float MAX_HP = 300f;    /* HP */
    static readonly float TIME_CRG = 0.483f;    /* 突進効果時間(X/12=0.483/0.04) */
    static readonly float TIME_DOG = 0.55f; /* 回避効果時間(11/20=0.55/0.05) */
    static readonly float TIME_DMG = 0.267f;    /* プレイヤー攻撃後無敵時間（整数倍にしないこと） */
    static readonly float TIME_WARNING = 7f;
    /// <summary>
    /// One map width plus one unit, handed to objBoss.Init.
    /// </summary>
    static readonly float DEST_CLOSE_PL = World.SIZE_1MAP + 1f;
    static readonly float FORCE_RUN = 100f; /* 走行加速度 */
    /// <summary>
    /// SetBattleEnd raises this cap by 1.2 for the post-defeat move, so the boss then runs at up to
    /// 2.8 + 1.2 = 4.0.
    /// </summary>
    static readonly float SPEED_MAX_RUN = 2.8f; /* 最大速度 */
    static readonly float SPEED_IV_CRG = 25f;
    /// <summary>
    /// Length of the window after a Chainsaw attack during which ChackActCS returns true; SetAtk
    /// starts it and UpdateBttle counts it down, and the second-phase draw uses it to swap Chainsaw
    /// for Maid, dodges or other picks.
    /// </summary>
    static readonly float TIME_ACT_CS = 4.2f;

    /// <summary>
    /// Steps of the post-defeat sequence in Update: Init runs the teardown once, Move waits for the
    /// S_RTB tactic to end, and End stops any further handling.
    /// </summary>
    enum EnOnDnf
    {
        Init = 0,
        Move,
        End,
    }

    /// <summary>
    /// Remembers the last charge or dodge so the next draw can avoid repeating it; SetCrg and
    /// SetDog set it, and each draw clears it after copying it.
    /// </summary>
    enum EnBeforeExAct
    {
        NONE = 0,
        CRG,
        DOG,
    }

    /// <summary>
    /// SetAtkInfo adds six attack sequences whose comments number them [0] to [5] in the same order
    /// as these members, so the two orders have to stay aligned for indexNextAttck to match its
    /// sequence.
    /// </summary>
    enum EnAtkInd
    {
        Meteo = 0,
        MeteoN,
        MeteoB,
        Meteo4,
        Chainsaw,
        Maid,
    }

    /// <summary>
    /// BACK turns away from the player before charging, FRONT keeps the current facing, and NO_CRG
    /// only forces a new draw without charging.
    /// </summary>
    enum EnTypeCrg
    {
        BACK = 0,   /* 後方 */
        FRONT,  /* 前方 */
        NO_CRG, /* なし */
    }

    /// <summary>
    /// FRONT and BACK turn toward or away from the player and pass the resulting facing to the
    /// dodge as its key; NORMAL leaves the key at 0.
    /// </summary>
    enum EnTypeDog
    {
        NORMAL = 0, /* 前方がランダム */
        FRONT,  /* 前方 */
        BACK,   /* 後方 */
    }

    /* 攻撃要素定義 */  /* [0]:Action, [1]:Time:攻撃アクション時間[s], [2]:ActiveTime:攻撃有効アニメ時間[s], [3]:RestTime:攻撃後の硬直時間[s] */
                        /* [4]:RideMax:射程(align基準/0:none)[m]，[5]:RideMax:センサー射程(align基準/0:none)[m] */
                        /* [6]:型情報 */
    static readonly ElemAtk EA_01 = new ElemAtk((int)EnAtkInd.Meteo, 1f, 0.4f, 1.4f, World.SIZE_MAPMAX, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(6f, 0f), 18f, EfcData.StopPwrs.heavy, false));

    /// <summary>
    /// Same timings and effect as EA_01, but its range argument is one map width instead of the
    /// whole map, so CheckSetAtkCommon only starts MeteoN when the player is closer.
    /// </summary>
    static readonly ElemAtk EA_01N = new ElemAtk(0, 1f, 0.4f, 1.4f, World.SIZE_1MAP, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(6f, 0f), 18f, EfcData.StopPwrs.heavy, false));

    /// <summary>
    /// Chainsaw element with animation value 1, a shorter action and rest than the meteor, and
    /// whole-map range.
    /// </summary>
    static readonly ElemAtk EA_02 = new ElemAtk(1, 0.71f, 0.2f, 0.4f, World.SIZE_MAPMAX, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(4f, 0f), 11f, EfcData.StopPwrs.light, true));

    /// <summary>
    /// Maid element with animation value 2 and a range of only 2.3, so CheckSetAtkCommon starts it
    /// only near the player.
    /// </summary>
    static readonly ElemAtk EA_03 = new ElemAtk(2, 1.617f, 0.567f, 0.6f, 2.3f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(0.5f, 0f), 25f, EfcData.StopPwrs.light, false));

    /* Object */
    public GameObject sdw;  /* 影 */
    /// <summary>
    /// Handed to objBoss.AddStartActOffList in Start.
    /// </summary>
    public GameObject evRangeR;
    /// <summary>
    /// Prefab instantiated four times per summon in SetEnmIC.
    /// </summary>
    public GameObject goIC;
    public GameObject efcCS;    /* 効果 ChainSawストレート */
    public GameObject efcMto;   /* 効果 MeteoShower */
    public GameObject efcMtoB_L;    /* 効果 MeteoShowerBlockL */
    public GameObject efcMtoB_R;    /* 効果 MeteoShowerBlockR */
    public GameObject efcSpcAtk3;   /* 効果 家電メイド飛ばし */
    public GameObject seMto;    /* MeteoShower音 */
    public GameObject seMtoB;   /* MeteoShowerBlock音 */
    public GameObject seCS; /* ChainSaw音 */
    public GameObject seMeido;  /* 家電メイド（ビルビルビルビルビルビルビルビルビルビルビルビルビル） */

    /* Component */
    ObjBoss objBoss;    /* ボス制御 */
    ObjEvent objEvent;  /* イベント制御 */
    /// <summary>
    /// Runs charges and dodges; UpdateBttle polls WorkCrg and WorkDog each frame until they report
    /// completion.
    /// </summary>
    ObjWDogCrg objWDogCrg;  /* 回避突進制御 */

    /* private Number */
    private bool flag1stAtk = true;
    /// <summary>
    /// When this is at or below zero, AINormal draws a new plan. It counts down only on frames
    /// where CheckAI runs, and SetCrg, SetDog and a started attack set it to 0 to force a fresh
    /// draw.
    /// </summary>
    private float TimerResetNext;   /* 抽選リセット時間 */
    /// <summary>
    /// Makes the one-time setup at the start of the second AI phase run only once.
    /// </summary>
    private bool flag2ndAIInit;

    /* private Flag */
    private bool flagMoveReAct = true;
    /// <summary>
    /// Accumulates frame time up to 0.1 s between reaction checks.
    /// </summary>
    private float TimerMoveReAct;
    private EnBeforeExAct flagAftEx = EnBeforeExAct.NONE;
    /// <summary>
    /// Key passed to WorkDog on every frame of a dodge: 0 for a NORMAL dodge, otherwise
    /// objData.FlagLR cast to int after the boss turns.
    /// </summary>
    private int valDogKey;
    /// <summary>
    /// Delay after a draw before CheckSetAtkCommon may start the chosen attack; some draws leave it
    /// as it was.
    /// </summary>
    private float TimerWaitAtk;
    /// <summary>
    /// Time left in the post-Chainsaw window; a positive value makes ChackActCS return true.
    /// </summary>
    private float TimerActCS;
    /// <summary>
    /// Current step of the post-defeat sequence; reaching End takes Update out of that branch for
    /// good.
    /// </summary>
    private EnOnDnf flagSetDnfPos = EnOnDnf.Init;
    /// <summary>
    /// One-shot marker so the battle-start hook in Update runs only on the first battle frame.
    /// </summary>
    private bool flagBtlStart;

    /* List */
    List<GameObject> listGoIC = new List<GameObject>();
    /// <summary>
    /// Counter passed to each summoned enemy's InitDataEnm and post-incremented, so every summon
    /// gets a distinct value: 10 to 13 for the first summon and 14 to 17 for the second.
    /// </summary>
    private int numLayerIC = 10;

    // Start is called before the first frame update
    private void Start()
    {
        /* 部品取得 */
        enemyCtrl = GetComponent<EnemyCtrl>();

        /* 継承 */
        EnemyBase.BasicInfo _info = new EnemyBase.BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
        // Hands the damage invulnerability time and the run force and cap to the shared base
        // before any component setup.
        base.Init(_info);

        /* Component */
        /* Get */
        objWDogCrg = GetComponent<ObjWDogCrg>();
        objBoss = GetComponent<ObjBoss>();
        objEvent = GetComponent<ObjEvent>();

        /* Init */
        objEvent.Init(NameEObj.Spc);

        // Registers the boss with its HP, warning time, light anti-hit setting and shadow object;
        // the second phase later switches the anti-hit setting to large and the type to HBoss.
        enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.Little, 0, sdw);
        objWDogCrg.Init();
        objWDogCrg.SetElement(TIME_DOG, TIME_CRG, 0f/*モード２で有効化*/, SPEED_IV_CRG, 1.25f/*モード２で有効化*/);
        objWAtk.Init();
        objBoss.Init(BossBarCtrl.BossNames.spc, DEST_CLOSE_PL, 0);
        // Appends the six attack sequences to objWAtk.ListAtkInfo after objWAtk.Init has run.
        SetAtkInfo();
        objBoss.AddStartActOffList(evRangeR);

        // Before Stage 4 is cleared, the event progression is configured. After it, the boss is
        // locked into its picture animation on the Picture layer and objEvent's trigger work is
        // turned off.
        if (!EventListAll.FlagStg4Clr)
        {
            /* 初回時プロローグの設定 */
            SetEvent();
        }
        else
        {
            /* Stage4クリア後立ち絵状態に固定 */
            Animator anim = GetComponent<Animator>();
            anim.SetInteger(AnmTrg.EvtInt, 2);
            anim.SetTrigger(AnmTrg.EvtTrigger);
            gameObject.layer = NameLyr.Picture;
            objEvent.SetTrgWork(false);
        }

        /* セリフ設定 */
        objData.SetOffsetYMsg(OFFSET_Y_MSG);
    }

    // Update is called once per frame
    private void Update()
    {
        /* 基本処理 */
        /* 戦闘時 */
        if (objBoss.FlagBattleMode && enemyCtrl.State != BasePECtrl.States.DontFight)
        {
            /* 戦闘開始時 */
            if (!flagBtlStart)
            {
                // This flag is not cleared anywhere in this class, so the block below runs once
                // per instance.
                flagBtlStart = true;
                if (Option.FlagSpecial)
                {
                    enemyCtrl.SetHpAndMaxHp(MAX_HP);
                }
            }
            // Runs the whole battle loop: movement flag check, AI draw, state worker and timers.
            UpdateBttle();
        }
        /* 勝利画面時 */
        else if (objBoss.FlagOnDnf && flagSetDnfPos != EnOnDnf.End)
        {
            // Post-defeat steps. Each frame runs at most one step, and End leaves this branch.
            switch (flagSetDnfPos)
            {
                /* この撤退戦で出現したエネミーを削除 */
                case EnOnDnf.Init:
                    {
                        // Runs once on the first post-defeat frame: tears down summons and battle
                        // music, clears stun, then switches to the S_RTB tactic and moves to the
                        // Move step.
                        SetBattleEnd();
                        enemyCtrl.SetFlagStanOff();
                        SetTactics(EnTactics.S_RTB);
                        flagSetDnfPos = EnOnDnf.Move;
                        break;
                    }

                /* 移動開始 */
                case EnOnDnf.Move:
                    {
                        /* 目的地に到着したら「何もしない」へ移行 */
                        if (GetTactics() != EnTactics.S_RTB)
                        {
                            // Once the tactic is no longer S_RTB, the boss is stopped, set to
                            // DontFight and handed to objBoss.SetAftBttle. With DontFight set and
                            // the step at End, later frames fall through to the last branch.
                            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                            enemyCtrl.SetState(BasePECtrl.States.DontFight);
                            objBoss.SetAftBttle();
                            flagSetDnfPos = EnOnDnf.End;
                        }
                        else
                        {
                            // While CheckRTB is false, the boss keeps moving with the normal
                            // movement worker.
                            if (!CheckRTB())
                            {
                                AiMove = EnMove.move;
                                WorkNormal();
                            }
                        }
                        break;
                    }
            }
        }
        /* その他時 */
        else
        {
            // Outside battle and before the Stage 4 clear, the boss keeps facing the player.
            if (!EventListAll.FlagStg4Clr)
            {
                objPLSeek.OrientedPlayer();
            }
        }
    }

    /// <summary>
    /// Tears down battle-only state after defeat: it destroys every summoned enemy still alive,
    /// restarts the stage's normal BGM, clears the battle flag, raises the run cap and sends attack
    /// value -1 to the animator.
    /// </summary>
    private void SetBattleEnd()
    {
        /* 戦闘終了時呼び出し */
        for (int i = 0; i < listGoIC.Count; ++i)
        {
            // Unity objects that were already destroyed compare equal to null, so enemies killed
            // during the fight are skipped.
            if (listGoIC[i] != null)
            {
                DestroyImmediate(listGoIC[i]);
            }
        }

        GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GameProc>().StartBGMNormal(GameInfo.StageNum);
        GameInfo.SetFlagBttle(false);
        // The run cap becomes SPEED_MAX_RUN + 1.2 = 4.0 for the post-defeat move.
        objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN + 1.2f);
        Animator anim = GetComponent<Animator>();
        anim.SetInteger(AnmTrg.AtkInt, -1);
        anim.SetTrigger(AnmTrg.AtkTrigger);
    }

    /// <summary>
    /// Per-frame battle loop. The AI draws only when Normal and TimerAct has expired, the reaction
    /// check may pre-empt movement with a dodge, and each special state runs its worker until it
    /// reports completion. The countdowns tick at the end.
    /// </summary>
    private void UpdateBttle()
    {
        /* 走行処理はここで処理 */
        CheckFlagSetRun();

        /* AI */
        if ((enemyCtrl.State == BasePECtrl.States.Normal) && (TimerAct <= 0f))
        {
            // Because SetAtk sets TimerAct to the attack's action time, no new draw happens until
            // that time has passed.
            CheckAI();
        }

        /* 行動制御 */
        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            bool flagDontWork = false;
            // The reaction check is skipped while TimerDmg is positive. Otherwise TimerMoveReAct
            // accumulates, and every 0.1 s (about six frames at 60 fps) CheckMoveReAct may start a
            // dodge.
            if ((TimerDmg <= 0f) && (TimerMoveReAct < 0.1f))
            {
                /* 行動再考 */
                TimerMoveReAct += Time.deltaTime;
                if (TimerMoveReAct >= 0.1f)
                {
                    TimerMoveReAct = 0f;
                    flagDontWork = CheckMoveReAct();
                }
            }
            // When CheckMoveReAct started a dodge, the state is already Dodge, so normal movement
            // is skipped for this frame.
            if (!flagDontWork)
            {
                if (enemyCtrl.FlagStan)
                {
                    // Being stunned re-arms the reaction check for after the stun.
                    flagMoveReAct = true;
                }
                WorkNormal();
            }
        }
        /* 突進時 */
        else if (enemyCtrl.State == BasePECtrl.States.Charge)
        {
            // WorkCrg returns true when the charge is over, which hands control back to the Normal
            // state.
            if (objWDogCrg.WorkCrg(false))
            {
                EndAct(BasePECtrl.States.Charge);
            }
        }
        /* 回避時 */
        else if (enemyCtrl.State == BasePECtrl.States.Dodge)
        {
            // valDogKey was fixed by SetDog and stays the same for every frame of this dodge.
            if (objWDogCrg.WorkDog(valDogKey))
            {
                EndAct(BasePECtrl.States.Dodge);
            }
        }
        /* 攻撃時 */
        else if (enemyCtrl.State == BasePECtrl.States.Attck)
        {
            if (WorkAttck())
            {
                // Armor given by SetAtk in the second phase is removed once WorkAttck reports the
                // attack finished.
                if (enemyCtrl.FlagArmor)
                {
                    enemyCtrl.SetFlagArmor(false);
                }
            }
        }

        /* TIMER */
        if (TimerAct > 0f)
        {
            // Countdowns stop at or just below zero, and each is checked with "<= 0" or "> 0"
            // elsewhere.
            TimerAct -= Time.deltaTime;
        }
        if (TimerWaitAtk > 0f)
        {
            TimerWaitAtk -= Time.deltaTime;
        }
        if (TimerActCS > 0f)
        {
            TimerActCS -= Time.deltaTime;
        }
    }

    /* AI */
    private void CheckAI()
    {
        // AINormal runs before the countdown, so a TimerResetNext set to 0 during this call is not
        // decremented and triggers a draw on the next call.
        AINormal();

        /* 攻撃抽選 */
        if (TimerResetNext > 0f)
        {
            // TimerResetNext advances only here, so it pauses during attacks, charges, dodges and
            // while TimerAct is positive.
            TimerResetNext -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Draws a new plan when TimerResetNext has run out. While still Normal, it tries to start the
    /// chosen attack and otherwise moves according to the current tactic.
    /// </summary>
    private void AINormal()
    {
        /* 抽選同期設定 */
        if (TimerResetNext <= 0f)
        {
            // enemyCtrl.flag2ndAI selects which probability table is used for the draw.
            if (!enemyCtrl.flag2ndAI)
            {
                AIAttckSelect1st();
            }
            else
            {
                AIAttckSelect2nd();
            }
            // Each new plan re-arms the 0.1 s reaction check.
            flagMoveReAct = true;
        }

        /* 行動抑止タイマ監視 */
        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // Skipped when the draw switched to Charge or Dodge. Starting an attack zeroes
            // TimerResetNext, so a fresh plan is drawn once the attack's TimerAct runs out.
            if (CheckSetAtkCommon())
            {
                TimerResetNext = 0f;
            }
            else
            {
                // B_Active moves while facing the player, B_Leave moves while facing away, and any
                // other tactic waits in place facing the player.
                if (GetTactics() == EnTactics.B_Active)
                {
                    objPLSeek.OrientedPlayer();
                    AiMove = EnMove.move;
                }
                else if (GetTactics() == EnTactics.B_Leave)
                {
                    objPLSeek.OrientedPlayerRe();
                    AiMove = EnMove.move;
                }
                else
                {
                    objPLSeek.OrientedPlayer();
                    AiMove = EnMove.wait;
                }
            }
        }
    }

    /// <summary>
    /// First-phase draw: a fixed opening, a forward charge when lined up within 5, or a random pick
    /// in three distance bands that sets the tactic, the next attack and both timers, or starts a
    /// charge or dodge.
    /// </summary>
    private void AIAttckSelect1st()
    {
        // objData.SetTurn is called when CheckPlayerFind reports false.
        if (!objPLSeek.CheckPlayerFind())
        {
            /* プレイヤー発見 */
            objData.SetTurn();
        }

        /* 前回行動の保存と制御データ更新 */
        EnBeforeExAct memoFlagAB = flagAftEx;
        // The previous move is copied before being cleared, so only a charge or dodge chosen in
        // this draw is remembered for the next one.
        flagAftEx = EnBeforeExAct.NONE;

        /* 行動抽選 */
        int val;
        bool flagSetBasic = false;

        /* 初撃時固定行動 */
        if (flag1stAtk)
        {
            // The first draw of the fight always summons four enemies and charges away from the
            // player.
            SetEnmIC();
            SetCrg(EnTypeCrg.BACK);
            flag1stAtk = false;
            flagSetBasic = true;
        }
        /* 自分が直線上 かつ 射程範囲内のとき */
        else if ((objPLSeek.CheckOOO(transform.position.x)) && (objPLSeek.CheckInRange(5f)))
        {
            SetCrg(EnTypeCrg.FRONT);
            flagSetBasic = true;
        }

        /* ランダム指定 */
        val = Random.Range(0, 100);
        // The integer Random.Range excludes its upper bound, so val is 0 to 99 and each threshold
        // is a percentage; for example, val < 60 is a 60% band.
        if (!flagSetBasic)
        {
            /* 遠距離時 */
            if (objPLSeek.Distance > World.SIZE_1MAP)
            {
                // Far band: 60% Meteo, 20% MeteoB while passive and 20% MeteoB while approaching,
                // with waits of 1.4, 1.6 and 1.2 s before the attack may start.
                if (val < 60)
                {
                    SetTactics(EnTactics.B_Passive);
                    indexNextAttck = (int)EnAtkInd.Meteo;
                    TimerResetNext = 2f;
                    TimerWaitAtk = 1.4f;
                }
                else if (val < 80)
                {
                    SetTactics(EnTactics.B_Passive);
                    indexNextAttck = (int)EnAtkInd.MeteoB;
                    TimerResetNext = 2f;
                    TimerWaitAtk = 1.6f;
                }
                else
                {
                    SetTactics(EnTactics.B_Active);
                    indexNextAttck = (int)EnAtkInd.MeteoB;
                    TimerResetNext = 2f;
                    TimerWaitAtk = 1.2f;
                }
            }
            /* 近接射程時 */
            else if (objPLSeek.Distance > 2f)
            {

                // Mid band: the tactic is 80% Leave and 20% Passive, and then a second independent
                // roll picks the move. MeteoN overrides the tactic to Active.
                if (val < 80)
                {
                    SetTactics(EnTactics.B_Leave);
                }
                else
                {
                    SetTactics(EnTactics.B_Passive);
                }
                val = Random.Range(0, 100);
                if (val < 40)
                {
                    indexNextAttck = (int)EnAtkInd.Meteo;
                    TimerResetNext = 1.5f;
                    TimerWaitAtk = 0.8f;
                }
                else if (val < 60)
                {
                    indexNextAttck = (int)EnAtkInd.MeteoB;
                    TimerResetNext = 1.5f;
                    TimerWaitAtk = 1.0f;
                }
                else if (val < 90)
                {
                    indexNextAttck = (int)EnAtkInd.MeteoN;
                    TimerResetNext = 2f;
                    TimerWaitAtk = 0.6f;
                    SetTactics(EnTactics.B_Active);
                }
                else
                {
                    // In the last 10%, a charge never follows a charge; MeteoB is drawn instead.
                    if (memoFlagAB != EnBeforeExAct.CRG)
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.MeteoB;
                        TimerResetNext = 2f;
                        TimerWaitAtk = 1.0f;
                    }
                }
            }
            /* 近距離時 */
            else
            {
                // Near band: the tactic is 90% Leave or 10% Passive. The second roll gives 30%
                // MeteoN, 30% a charge steered by CheckCTW, 10% a back charge, 20% a back dodge
                // and 10% a front dodge unless the last move was a dodge. Attacks here leave
                // TimerWaitAtk unchanged.
                if (val < 90)
                {
                    SetTactics(EnTactics.B_Leave);
                }
                else
                {
                    SetTactics(EnTactics.B_Passive);
                }
                val = Random.Range(0, 100);
                if (val < 30)
                {
                    indexNextAttck = (int)EnAtkInd.MeteoN;
                    TimerResetNext = 2f;
                    SetTactics(EnTactics.B_Active);
                }
                else if (val < 60)
                {
                    if (!objPLSeek.CheckCTW(transform.position.x))
                    {
                        SetCrg(EnTypeCrg.FRONT);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                }
                else if (val < 70)
                {
                    SetCrg(EnTypeCrg.BACK);
                }
                else if (val < 90)
                {
                    SetDog(EnTypeDog.BACK);
                }
                else
                {
                    if (memoFlagAB != EnBeforeExAct.DOG)
                    {
                        SetDog(EnTypeDog.FRONT);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Meteo;
                        TimerResetNext = 1f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Second-phase draw with four distance bands (far, above 3.8, above 2, within 2). Inside the
    /// Chainsaw window, the picks prefer Maid, dodges or meteors over another Chainsaw or charge.
    /// </summary>
    private void AIAttckSelect2nd()
    {
        if (!objPLSeek.CheckPlayerFind())
        {
            /* プレイヤー発見 */
            objData.SetTurn();
        }

        /* 前回行動の保存と制御データ更新 */
        EnBeforeExAct memoFlagAB = flagAftEx;
        flagAftEx = EnBeforeExAct.NONE;

        /* 行動抽選 */
        int val;
        bool flagSetBasic = false;

        /* 2回目の第一声*/
        if (!flag2ndAIInit)
        {
            // One-time switch into the second phase: a large anti-hit setting, the HBoss type and
            // a second summon of four enemies.
            flag2ndAIInit = true;
            enemyCtrl.SetAntiHitMove(EnemyCtrl.AHMPows.large);
            enemyCtrl.SetEnemyType(EnemyCtrl.Types.HBoss);
            SetEnmIC();
            flagSetBasic = true;
        }
        /* 自分が直線上 かつ 射程範囲内のとき */
        else if ((objPLSeek.CheckOOO(transform.position.x)) && (objPLSeek.CheckInRange(5f)))
        {
            // Within the 4.2 s after a Chainsaw, the boss dodges forward instead of charging.
            if (!ChackActCS())
                SetCrg(EnTypeCrg.FRONT);
            else
                SetDog(EnTypeDog.FRONT);
            flagSetBasic = true;
        }

        /* ランダム指定 */
        val = Random.Range(0, 100);
        if (!flagSetBasic)
        {
            /* 遠距離時 */
            if (objPLSeek.Distance > World.SIZE_1MAP)
            {
                // Far band: 30% Meteo4 when Option.FlagOVTreat is set (otherwise MeteoB), 20%
                // MeteoB while passive and 50% MeteoB while approaching.
                if (val < 30)
                {
                    if (Option.FlagOVTreat)
                    {
                        indexNextAttck = (int)EnAtkInd.Meteo4;
                        TimerResetNext = 2f;
                        TimerWaitAtk = 1.2f;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.MeteoB;
                        TimerResetNext = 1.5f;
                        TimerWaitAtk = 0.8f;
                    }
                    SetTactics(EnTactics.B_Passive);
                }
                else if (val < 50)
                {
                    /* stg */
                    SetTactics(EnTactics.B_Passive);
                    indexNextAttck = (int)EnAtkInd.MeteoB;
                    TimerResetNext = 2f;
                    TimerWaitAtk = 1.0f;
                }
                else
                {
                    /* stg */
                    SetTactics(EnTactics.B_Active);
                    indexNextAttck = (int)EnAtkInd.MeteoB;
                    TimerResetNext = 2f;
                    TimerWaitAtk = 0.8f;
                }
            }
            /* 攻撃射程時 */
            else if (objPLSeek.Distance > 3.8f)
            {
                // From 3.8 up to one map width, the tactic is 50% Leave, 10% Passive and 40%
                // Active, and then a second roll picks the move.
                if (val < 50)
                {
                    /* stg離れる */
                    SetTactics(EnTactics.B_Leave);
                }
                else if (val < 60)
                {
                    /* stgその場で待機 */
                    SetTactics(EnTactics.B_Passive);
                }
                else
                {   /* stg近づく */
                    SetTactics(EnTactics.B_Active);
                }
                val = Random.Range(0, 100);
                if (val < 40)
                {
                    // Every Maid pick in this band also sets Active tactics, and Maid's range is
                    // only 2.3.
                    if (!ChackActCS())
                    {
                        indexNextAttck = (int)EnAtkInd.Chainsaw;
                        TimerResetNext = 0.5f;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                        SetTactics(EnTactics.B_Active);
                    }
                }
                else if (val < 60)
                {
                    // indexNextAttck still holds the previous draw's pick here, so Meteo4 is never
                    // picked twice in a row. Without FlagOVTreat the pick alternates: after MeteoB
                    // it becomes MeteoN, otherwise MeteoB.
                    if (indexNextAttck != (int)EnAtkInd.Meteo4)
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.Meteo4;
                            TimerResetNext = 1.5f;
                            TimerWaitAtk = 0.4f;
                        }
                        else
                        {
                            if (indexNextAttck != (int)EnAtkInd.MeteoB)
                                indexNextAttck = (int)EnAtkInd.MeteoB;
                            else
                                indexNextAttck = (int)EnAtkInd.MeteoN;
                            TimerResetNext = 1f;
                            TimerWaitAtk = 0.1f;
                        }
                        SetTactics(EnTactics.B_Passive);
                    }
                    else
                    {
                        if (!ChackActCS())
                        {
                            indexNextAttck = (int)EnAtkInd.Chainsaw;
                            TimerResetNext = 0.5f;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Maid;
                            TimerResetNext = 2f;
                            SetTactics(EnTactics.B_Active);
                        }
                    }
                }
                else if (val < 80)
                {
                    indexNextAttck = (int)EnAtkInd.MeteoN;
                    TimerResetNext = 1.5f;
                    TimerWaitAtk = 0.1f;
                    SetTactics(EnTactics.B_Active);
                }
                else if (val < 90)
                {
                    indexNextAttck = (int)EnAtkInd.MeteoB;
                    TimerResetNext = 1.5f;
                    TimerWaitAtk = 0.2f;
                }
                else
                {
                    if (!ChackActCS())
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                        SetTactics(EnTactics.B_Active);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Chainsaw;
                        TimerResetNext = 0.5f;
                    }
                }
            }
            /* 近接射程時 */
            else if (objPLSeek.Distance > 2f)
            {
                // From 2 up to 3.8, the tactic is 60% Leave, 10% Passive and 30% Active before the
                // second roll.
                if (val < 60)
                {
                    /* stg離れる */
                    SetTactics(EnTactics.B_Leave);
                }
                else if (val < 70)
                {
                    /* stgその場で待機 */
                    SetTactics(EnTactics.B_Passive);
                }
                else
                {   /* stg近づく */
                    SetTactics(EnTactics.B_Active);
                }
                val = Random.Range(0, 100);
                if (val < 35)
                {
                    if (!ChackActCS())
                    {
                        indexNextAttck = (int)EnAtkInd.Chainsaw;
                        TimerResetNext = 0.4f;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                        SetTactics(EnTactics.B_Active);
                    }
                }
                else if (val < 40)
                {
                    // Outside the Chainsaw window and when the previous pick was not Meteo4, this
                    // gives Meteo4 with FlagOVTreat or else Maid, with TimerResetNext 1. In every
                    // other case it gives Maid with Active tactics.
                    if (!ChackActCS() && (indexNextAttck != (int)EnAtkInd.Meteo4))
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.Meteo4;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Maid;
                        }
                        TimerResetNext = 1f;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                        SetTactics(EnTactics.B_Active);
                    }
                }
                else if (val < 50)
                {
                    if (ChackActCS())
                    {
                        indexNextAttck = (int)EnAtkInd.MeteoN;
                        TimerResetNext = 1f;
                        SetTactics(EnTactics.B_Active);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Chainsaw;
                        TimerResetNext = 0.4f;
                    }
                }
                else if (val < 60)
                {
                    if (!ChackActCS())
                    {
                        indexNextAttck = (int)EnAtkInd.Chainsaw;
                        TimerResetNext = 0.4f;
                    }
                    else
                    {
                        // Inside the Chainsaw window, the boss takes a forward dodge unless the
                        // last move was already a dodge, in which case it picks Maid.
                        if (memoFlagAB == EnBeforeExAct.DOG)
                        {
                            indexNextAttck = (int)EnAtkInd.Maid;
                            TimerResetNext = 2f;
                            SetTactics(EnTactics.B_Active);
                        }
                        else
                        {
                            SetDog(EnTypeDog.FRONT);
                        }
                    }
                }
                else if (val < 70)
                {
                    if (!ChackActCS())
                    {
                        if (!objPLSeek.CheckCTW(transform.position.x))
                            SetCrg(EnTypeCrg.FRONT);
                        else
                            SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetDog(EnTypeDog.FRONT);
                    }
                }
                else
                {
                    if (!ChackActCS())
                    {
                        // Outside the window, Chainsaw and Maid alternate depending on the
                        // previous pick.
                        if (indexNextAttck == (int)EnAtkInd.Maid)
                        {
                            indexNextAttck = (int)EnAtkInd.Chainsaw;
                            TimerResetNext = 0.5f;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Maid;
                            TimerResetNext = 2f;
                            SetTactics(EnTactics.B_Active);
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                        SetTactics(EnTactics.B_Active);
                    }
                }
            }
            /* 超近接時 */
            else
            {
                // Within 2 the tactic ends up Active. This band reuses the first roll: 20% dodge
                // or steered charge, 10% back charge or back dodge, 30% front dodge, 10% back
                // dodge, 20% Maid or Meteo, and 10% a meteor variant.
                if (GetTactics() != SpcCtrl.EnTactics.B_Active)
                {
                    SetTactics(EnTactics.B_Active);
                }
                if (val < 20)
                {
                    if (ChackActCS())
                    {
                        SetDog(EnTypeDog.FRONT);
                    }
                    else
                    {
                        if (objPLSeek.CheckCTW(transform.position.x))
                            SetCrg(EnTypeCrg.BACK);
                        else
                            SetCrg(EnTypeCrg.FRONT);
                    }
                }
                else if (val < 30)
                {
                    if (!ChackActCS())
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetDog(EnTypeDog.BACK);
                    }
                }
                else if (val < 60)
                {
                    // In these two bands, a dodge is never followed by another dodge; Maid
                    // replaces it.
                    if (memoFlagAB != EnBeforeExAct.DOG)
                    {
                        /* 前の行動が回避ではない */
                        SetDog(EnTypeDog.FRONT);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                    }
                }
                else if (val < 70)
                {
                    if (memoFlagAB != EnBeforeExAct.DOG)
                    {
                        /* 前の行動が回避ではない */
                        SetDog(EnTypeDog.BACK);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                    }
                }
                else if (val < 90)
                {
                    if (ChackActCS())
                    {
                        indexNextAttck = (int)EnAtkInd.Maid;
                        TimerResetNext = 2f;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Meteo;
                        TimerResetNext = 0.5f;
                    }
                }
                else
                {
                    if (!ChackActCS())
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.Meteo4;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.MeteoB;
                        }
                        TimerResetNext = 0.5f;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.MeteoN;
                        TimerResetNext = 1.4f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts the chosen attack once TimerWaitAtk has run out and the player is within that
    /// attack's range. It looks up the range and the action time from the matching element and
    /// returns true when SetAtk ran.
    /// </summary>
    private bool CheckSetAtkCommon()
    {
        bool flagReturn = false;
        if (TimerWaitAtk <= 0f)
        {
            float chkSov;
            float actSt;

            /* 規定追尾範囲 */
            if ((indexNextAttck == (int)EnAtkInd.Meteo) || (indexNextAttck == (int)EnAtkInd.MeteoB) || (indexNextAttck == (int)EnAtkInd.Meteo4))
            {
                // All three large meteor variants share EA_01's range and action time.
                chkSov = EA_01.RangeMax;
                actSt = EA_01.TimeAll;
            }
            else if (indexNextAttck == (int)EnAtkInd.MeteoN)
            {
                chkSov = EA_01N.RangeMax;
                actSt = EA_01N.TimeAll;
            }
            else if (indexNextAttck == (int)EnAtkInd.Chainsaw)
            {
                chkSov = EA_02.RangeMax;
                actSt = EA_02.TimeAll;
            }
            else if (indexNextAttck == (int)EnAtkInd.Maid)
            {
                chkSov = EA_03.RangeMax;
                actSt = EA_03.TimeAll;
            }
            else
            {
                // Any other index means there is nothing to start, so the method returns false
                // with no side effects.
                return false;
            }

            if (objPLSeek.CheckPlayerFind(chkSov))
            {
                flagReturn = true;
            }
            // The second overload, described in the code as small rear tracking, also counts as a
            // hit and turns the boss toward the player first.
            if (objPLSeek.CheckPlayerFind(0f, chkSov))
            {
                /* 後方小追尾 */
                objPLSeek.OrientedPlayer();
                flagReturn = true;
            }

            if (flagReturn)
            {
                // The element's total time becomes TimerAct, which holds off the next draw.
                SetAtk(actSt);
            }
        }
        return flagReturn;
    }

    private void SetAtk(float timerVal)
    {
        // Prepares objWAtk and then switches the state to Attck, so UpdateBttle runs WorkAttck
        // from the next frame.
        objWAtk.WoakAtkPre();
        enemyCtrl.SetState(BasePECtrl.States.Attck);
        AiMove = EnMove.wait;
        TimerAct = timerVal;
        flagSetRun = true;

        if (enemyCtrl.flag2ndAI)
        {
            // Armor applies only in the second phase; UpdateBttle clears it when WorkAttck returns
            // true.
            enemyCtrl.SetFlagArmor(true);
        }

        if (indexNextAttck == (int)EnAtkInd.Chainsaw)
        {
            // Opens the Chainsaw window that ChackActCS reports during the next 4.2 s.
            TimerActCS = TIME_ACT_CS;
        }
    }


    /// <summary>
    /// Returns true when it started a dodge, which tells UpdateBttle to skip normal movement. A
    /// roll that does nothing disarms the check until a new draw or a stun re-arms it.
    /// </summary>
    private bool CheckMoveReAct()
    {
        /* 条件チェック */
        bool flagDontWork = true;
        // Rolls only while armed and while a player effect is within 1.25; otherwise the method
        // returns false without rolling.
        if ((flagMoveReAct) && (objPLSeek.CheckInRangePLEfc(1.25f)))
        {
            int val = Random.Range(0, 100);
            /* １回目 */
            if (!enemyCtrl.flag2ndAI)
            {
                // First phase: 5% back dodge, 10% NORMAL dodge, otherwise disarm.
                if (val < 5)
                {
                    SetDog(EnTypeDog.BACK);
                }
                else if (val < 15)
                {
                    SetDog(EnTypeDog.NORMAL);
                }
                else
                {
                    flagMoveReAct = false;
                    flagDontWork = false;
                }
            }
            /* ２回目 */
            else
            {
                // Second phase: the boss dodges 30% of the time (10% each for back, NORMAL and
                // front), otherwise it disarms. A dodge leaves the check armed.
                if (val < 10)
                {
                    SetDog(EnTypeDog.BACK);
                }
                else if (val < 20)
                {
                    SetDog(EnTypeDog.NORMAL);
                }
                else if (val < 30)
                {
                    SetDog(EnTypeDog.FRONT);
                }
                else
                {
                    flagMoveReAct = false;
                    flagDontWork = false;
                }
            }

        }
        else
        {
            flagDontWork = false;
        }

        return flagDontWork;

    }

    /// <summary>
    /// Returns to Normal after a charge or dodge. Because SetCrg and SetDog zeroed TimerResetNext,
    /// the next CheckAI call draws a fresh plan.
    /// </summary>
    private void EndAct(BasePECtrl.States actSt)
    {
        /* 終了処理 */
        enemyCtrl.SetState(BasePECtrl.States.Normal);
    }

    /// <summary>
    /// Starts a charge in the current facing after an optional turn, forces a redraw and records
    /// CRG for the next draw's checks.
    /// </summary>
    private void SetCrg(EnTypeCrg type)
    {
        if (type == EnTypeCrg.BACK)
        {
            objPLSeek.OrientedPlayerRe();
        }
        else if (type == EnTypeCrg.NO_CRG)
        {
            // NO_CRG only forces a redraw; the state and flagAftEx stay unchanged.
            TimerResetNext = 0f;
            return;
        }
        enemyCtrl.SetState(BasePECtrl.States.Charge);
        TimerResetNext = 0f;
        flagAftEx = SpcCtrl.EnBeforeExAct.CRG;
    }

    private void SetDog(EnTypeDog type)
    {
        // The key is reset first, so a NORMAL dodge always passes 0 to WorkDog.
        valDogKey = 0;
        if (type == EnTypeDog.FRONT)
        {
            objPLSeek.OrientedPlayer();
            // The key is read after turning, so it reflects the new facing: toward the player for
            // FRONT and away from the player for BACK.
            valDogKey = (int)objData.FlagLR;
        }
        else if (type == EnTypeDog.BACK)
        {
            objPLSeek.OrientedPlayerRe();
            valDogKey = (int)objData.FlagLR;
        }
        enemyCtrl.SetState(BasePECtrl.States.Dodge);
        TimerResetNext = 0f;
        flagAftEx = SpcCtrl.EnBeforeExAct.DOG;
    }

    /// <summary>
    /// Spawns one wave of four enemies above the boss under the same parent, each pointed back at
    /// the boss for its S_RTB target. It is called on the first draw of each AI phase.
    /// </summary>
    private void SetEnmIC()
    {
        /* flag2ndAIに応じて数を調整 */
        int numWave = 1;
        if (enemyCtrl.flag2ndAI)
        {
            numWave = 1;
        }

        // Four X offsets set symmetrically around the boss, 1.6 apart.
        float[] arry_OffsetX = new float[] { -2.4f, -0.8f, 0.8f, 2.4f };

        /* 召喚スケール分ループ */
        for (int i = 0; i < numWave; ++i)
        {
            /* １波の生成数 */
            for (int j = 0; j < 4; ++j)
            {
                GameObject tmp = Instantiate(goIC, transform.parent);
                EnemyCtrl ctrl = tmp.GetComponent<EnemyCtrl>();
                // Each spawn gets the next counter value, an X offset from the array and a Y of
                // 4.5 plus 0.6 for each wave after the first (4.5 for wave 0).
                ctrl.InitDataEnm(numLayerIC++,
                    transform.position.x + arry_OffsetX[j],
                    4.5f + i * 0.6f,
                    false,
                    false,
                    false,
                    EnEnm.ChTypes.COW);
                ctrl.SetLevelAI(2.5f);

                /* RTB移動先の設定 */
                tmp.GetComponent<IcCtrl>().SetPosRTBtoGO(gameObject);
                // Each spawn is registered with AreaEnms and kept in listGoIC, so SetBattleEnd can
                // destroy it after the boss's defeat.
                AreaEnms.AddEnmData(tmp);
                listGoIC.Add(tmp);
            }
        }
    }

    private bool ChackActCS()
    {
        return (TimerActCS > 0f);
    }

    /// <summary>
    /// Builds one ObjWAtk.AtkInfo for each EnAtkInd value and appends them in that order. Each info
    /// is an ordered action list: the element's animation value, timed waits, effect spawns,
    /// sounds, a -1 entry and a final rest.
    /// </summary>
    private void SetAtkInfo()
    {
        /* [0]トラブルメーカー通常メテオシャワー */
        ObjWAtk.AtkInfo _data = new ObjWAtk.AtkInfo();
        {
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
            ObjWAtk.AtkAction _action = new ObjWAtk.AtkAction(efcMto, new Vector2(World.SIZE_MAPMAX, 0.6f), EA_01.FEfcInfo);
            _action.SetEfcPosYConst();
            _data.ListAction.Add(_action);
            _data.ListAction.Add(new ObjWAtk.AtkAction(seMto));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc));
            _data.ListAction.Add(new ObjWAtk.AtkAction(-1));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeRest));

            objWAtk.ListAtkInfo.Add(_data);
        }

        /* [1]トラブルメーカー短い版メテオシャワー */
        _data = new ObjWAtk.AtkInfo();
        {
            // Identical to [0] except that it takes its timings and effect info from EA_01N.
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01N.AnmAtkInt));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01N.TimeSetEfc));
            ObjWAtk.AtkAction _action = new ObjWAtk.AtkAction(efcMto, new Vector2(World.SIZE_MAPMAX, 0.6f), EA_01N.FEfcInfo);
            _action.SetEfcPosYConst();
            _data.ListAction.Add(_action);
            _data.ListAction.Add(new ObjWAtk.AtkAction(seMto));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01N.TimeAftEfc));
            _data.ListAction.Add(new ObjWAtk.AtkAction(-1));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01N.TimeRest));

            objWAtk.ListAtkInfo.Add(_data);
        }

        /* [2]ボット魔術通常メテオシャワー ブロック */
        _data = new ObjWAtk.AtkInfo();
        {
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
            // The sound is queued before the two block effects, left and right, which are added
            // back to back.
            _data.ListAction.Add(new ObjWAtk.AtkAction(seMtoB));
            ObjWAtk.AtkAction _action = new ObjWAtk.AtkAction(efcMtoB_L, new Vector2(World.SIZE_MAPMAX, 0.6f), EA_01.FEfcInfo);
            _action.SetEfcPosYConst();
            _data.ListAction.Add(_action);
            _action = new ObjWAtk.AtkAction(efcMtoB_R, new Vector2(World.SIZE_MAPMAX, 0.6f), EA_01.FEfcInfo);
            _action.SetEfcPosYConst();
            _data.ListAction.Add(_action);
            // The post-effect wait here is 0.1 s shorter than in [0].
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc - 0.1f));
            _data.ListAction.Add(new ObjWAtk.AtkAction(-1));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeRest));

            objWAtk.ListAtkInfo.Add(_data);
        }

        /* [3]ダークボット事象の地平メテオシャワー × 4 */
        _data = new ObjWAtk.AtkInfo();
        {
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
            // Four effect and sound pairs, each followed by 0.45 s, add 4 × 0.45 = 1.8 s before
            // the usual post-effect wait.
            for (int i = 0; i < 4; ++i)
            {
                ObjWAtk.AtkAction _action = new ObjWAtk.AtkAction(efcMto, new Vector2(World.SIZE_MAPMAX, 0.6f), EA_01.FEfcInfo);
                _action.SetEfcPosYConst();
                _data.ListAction.Add(_action);
                _data.ListAction.Add(new ObjWAtk.AtkAction(seMto));
                _data.ListAction.Add(new ObjWAtk.AtkAction(0.45f));
            }
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc));
            _data.ListAction.Add(new ObjWAtk.AtkAction(-1));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeRest));

            objWAtk.ListAtkInfo.Add(_data);
        }

        /* [4]顧客第三の案件ストレートチェーンソー*/
        _data = new ObjWAtk.AtkInfo();
        {
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
            // Two chainsaw effects are spawned at mirrored offsets x = -3.5 and 3.5.
            _data.ListAction.Add(new ObjWAtk.AtkAction(efcCS, new Vector2(-3.5f, 2.2f), EA_02.FEfcInfo));
            _data.ListAction.Add(new ObjWAtk.AtkAction(efcCS, new Vector2(3.5f, 2.2f), EA_02.FEfcInfo));
            _data.ListAction.Add(new ObjWAtk.AtkAction(seCS));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc));
            _data.ListAction.Add(new ObjWAtk.AtkAction(-1));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeRest));

            objWAtk.ListAtkInfo.Add(_data);
        }

        /* [5]自我発見の自空型メイド*/
        _data = new ObjWAtk.AtkInfo();
        {
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
            // This 0.1 s wait and the TimeSetEfc − 0.1 wait below add up to EA_03.TimeSetEfc. The
            // first effect keeps its timing, and the through state is switched on between the two
            // waits.
            _data.ListAction.Add(new ObjWAtk.AtkAction(0.1f));//エフェクト合わせ&アニメーションブレンド対策
            _data.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));//エフェクト合わせ&アニメーションブレンド対策
            _data.ListAction.Add(new ObjWAtk.AtkAction(efcSpcAtk3, new Vector2(1.4f, 0f), EA_03.FEfcInfo));
            _data.ListAction.Add(new ObjWAtk.AtkAction(seMeido));
            // The second maid effect and sound follow the first after 0.466 s.
            _data.ListAction.Add(new ObjWAtk.AtkAction(0.466f));
            _data.ListAction.Add(new ObjWAtk.AtkAction(efcSpcAtk3, new Vector2(1.4f, 0f), EA_03.FEfcInfo));
            _data.ListAction.Add(new ObjWAtk.AtkAction(seMeido));
            _data.ListAction.Add(new ObjWAtk.AtkAction(0.1f));//終了調整
            _data.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
            // Subtracts the 0.466 s and 0.1 s waits added after the first effect, so the time from
            // the first effect to the end is still TimeAftEfc + TimeRest.
            _data.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest - 0.466f - 0.1f));

            objWAtk.ListAtkInfo.Add(_data);
        }

    }



    /// <summary>
    /// Sets up the event progression from the saved scenario value and picks the layer for the
    /// boss.
    /// </summary>
    private void SetEvent()
    {
        objEvent.Init(NameEObj.Spc, new Vector2(0, GUIDE_OFFSET_Y), 0);

        /* 最終値項設定 */
        List<ObjEvent.ScProgInfo> listData = new List<ObjEvent.ScProgInfo>();
        // One progress entry for each saved value from 0 to 5.
        ObjEvent.ScProgInfo item = new ObjEvent.ScProgInfo(0, 1, 1);
        listData.Add(item);
        item = new ObjEvent.ScProgInfo(1, 2, 2);
        listData.Add(item);
        item = new ObjEvent.ScProgInfo(2, 2, 2);
        listData.Add(item);
        item = new ObjEvent.ScProgInfo(3, 4, 4);
        listData.Add(item);
        item = new ObjEvent.ScProgInfo(4, 4, 4);
        listData.Add(item);
        item = new ObjEvent.ScProgInfo(5, 4, 4);
        listData.Add(item);

        // A saved value of 4 is raised to 5 only when the EventListSt02 Gry value equals
        // GryCtrl.EVTVAL_WAITCOM, which the code's comment ties to moving on to the boss fight.
        int num = EventListAll.GetSaveValSc(0);
        /* Som会話終了後であるかのチェック（条件満たしていればボス戦へ） */
        if ((num == 4)
            && (EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA01.Gry) == GryCtrl.EVTVAL_WAITCOM))
        {
            num = 5;
        }
        objEvent.SetScProgInfo(listData, num);

        /* Event中は「戦闘中」と認識されないレイヤーに変更 */
        if (num <= 2)
        {
            // Progress 0 to 2 keeps the Default layer; 3 and above, including the raised 5, use
            // the Picture layer.
            gameObject.layer = NameLyr.Default;
        }
        /* 立絵 */
        else
        {
            gameObject.layer = NameLyr.Picture;
        }
    }

}
