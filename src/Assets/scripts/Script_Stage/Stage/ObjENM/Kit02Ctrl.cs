/*
 * Runs one enemy type on top of EnemyBase. Each frame UpdateBttle dispatches on enemyCtrl.State
 * between idle decision-making, a charge move run by ObjWDogCrg, and a scripted attack run through
 * objWAtk. While the enemy is idle and TimerAct has run out, CheckAI rolls the next attack into
 * indexNextAttck every TimerResetNext seconds, using AIAttckSelect1st or, once enemyCtrl.flag2ndAI
 * is set, AIAttckSelect2nd. CheckSetAtkCommon then starts that attack through SetAtk when the
 * player is within its reach, while SetCrg instead enters the Charge state and records the charge
 * kind in flagAftCrg, which the next roll reads. Start must call Init(bi) before the other
 * components are set up, and SetAtkInfo registers eleven attack scripts in EnAtkInd order.
 */
using UnityEngine;

public class Kit02Ctrl : EnemyBase
{
    /// <summary>
    /// Attack identifiers held in indexNextAttck. The eleven values run in the same order as the
    /// scripts SetAtkInfo adds, Swing first and IttD last.
    /// </summary>
    private enum EnAtkInd
    {
        Swing = 0,
        SwingF = 1,
        SwingSP = 2,

        Step = 3,
        StepK = 4,
        StepSP = 5,

        Cutter = 6,
        CutterT = 7,
        CutterSP = 8,

        Itt = 9,
        IttD = 10
    }

    /// <summary>
    /// Kinds of charge move passed to SetCrg. AROUND and AROUND_L set the seek flags that the
    /// Charge branch of UpdateBttle tests, and BACK arms the TimerCcl countdown. NO_CRG starts no
    /// charge and also marks "no charge last time" in flagAftCrg.
    /// </summary>
    private enum EnTypeCrg
    {
        BACK = 0,
        AROUND,

        AROUND_L,
        NO_CRG
    }

    // My Component
    public GameObject sdw;
    /// <summary>
    /// Effect prefabs spawned by the attack scripts: efcKitAtk1_A for both hits of the Swing
    /// scripts, efcKitAtk2 for the Step scripts, efcCutter for every Cutter hit, and efcSB_R with
    /// efcSB_L as the mirrored pair of the Itt scripts.
    /// </summary>
    public GameObject efcKitAtk1_A;
    public GameObject efcKitAtk1_B;
    public GameObject efcKitAtk2;
    public GameObject efcCutter;
    public GameObject efcSB_R;
    public GameObject efcSB_L;

    /// <summary>
    /// SetCrg instantiates pictCrg at the start of every charge. pictItt and pictGain02 are queued
    /// by attack scripts, and SetAtk also spawns pictGain02 directly when a second-phase Step gets
    /// its replaced timer.
    /// </summary>
    public GameObject pictCrg;
    public GameObject pictItt;
    public GameObject pictGain02;

    /// <summary>
    /// Sound objects queued as attack actions: seKitAtk1 by the Swing scripts, seKitAtk2 by the
    /// Step scripts, and seHSG by the Itt scripts (twice in IttD).
    /// </summary>
    public GameObject seKitAtk1;
    public GameObject seKitAtk2;
    public GameObject seHSG;

    /// <summary>
    /// Start activates exactly one of these three, chosen by the spawn x position.
    /// </summary>
    public GameObject goNum1;
    public GameObject goNum2;
    public GameObject goNum3;

    /// <summary>
    /// objWDogCrg drives the charge move. Apart from its Init, objENMSeek is used only for the
    /// CheckEnmFront crowding test in AINormal.
    /// </summary>
    private ObjWDogCrg objWDogCrg;
    /// <summary>
    /// Taken from the sdw object, which is also handed to enemyCtrl.Init. SetCrg hides the shadow
    /// when a charge begins, and EndAct shows it again once the charge has ended.
    /// </summary>
    private SdwCtrl scSdwCtrl;
    private ObjENMSeek objENMSeek;

    // My Fields
    private static readonly float MAX_HP = 140f;

    /// <summary>
    /// TIME_CRG and TIME_CCL go to objWDogCrg.SetElement in Start together with SPEED_IV_CRG;
    /// TIME_DMG goes into BasicInfo instead.
    /// </summary>
    private static readonly float TIME_CRG = 0.517f;            // 溜め動作時間
    private static readonly float TIME_CCL = 0.267f;            // 溜めキャンセル受付時間
    private static readonly float TIME_DMG = 0.267f;            // のけぞり時間

    /// <summary>
    /// TIME_WARNING is passed to enemyCtrl.Init; FORCE_RUN and SPEED_MAX_RUN go into BasicInfo.
    /// </summary>
    private static readonly float TIME_WARNING = 7f;
    private static readonly float FORCE_RUN = 125f;
    private static readonly float SPEED_MAX_RUN = 5.6f;

    private static readonly float SPEED_IV_CRG = 30f;           // 減速初速度

    /// <summary>
    /// Run-speed threshold for the reach bonus: 5.6 - 0.25 = 5.35. The enemy must run within 0.25
    /// of its top speed before CheckSetAtkCommon adds PLUS_X_MOVEATK to an attack's range.
    /// </summary>
    private static readonly float SPEED_X_MOVEATK = SPEED_MAX_RUN - 0.25f;
    /// <summary>
    /// Extra reach while running. It is also part of the distance bands in both selection methods,
    /// for example EA_02K.RangeMax + 1.4 + 0.45 for the far band.
    /// </summary>
    private static readonly float PLUS_X_MOVEATK = 1.4f;

    /// <summary>
    /// Loaded into TimerCcl by a BACK charge. When the countdown ends, flagCclStart is set, and on
    /// the next frame the Charge branch turns it into a cancel request for WorkCrg.
    /// </summary>
    private static readonly float TIME_RSV_CCL = 0.12f;         // 溜めキャンセル受付時間

    /// <summary>
    /// Distance handed to objENMSeek.CheckEnmFront in AINormal. If that check is true while a Swing
    /// or Step variant is queued, the enemy charges AROUND or BACK instead of walking on.
    /// </summary>
    private static readonly float RANGE_PASSING = 2.75f;

    // [Utility]Attack
    private static readonly ElemAtk EA_01 = new ElemAtk(
        (int)EnAtkInd.Swing, 0.917f,
        0.417f, 0.9f, 2.7f, 0f,
        new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(10f, 0f), 17f,
            EfcData.StopPwrs.light, true));

    /// <summary>
    /// EA_01F carries no effect info, and its script ai1F only plays the animation and holds for
    /// TimeAll, so SwingF spawns no effect of its own.
    /// </summary>
    private static readonly ElemAtk EA_01F = new ElemAtk(
        (int)EnAtkInd.SwingF, 0.417f,
        0f, 0.25f, 2.7f, 0f,
        null);

    /// <summary>
    /// Second hit of the Swing and SwingSP scripts. It uses mid impact and heavy stop, with 30f
    /// where the first hit's EA_01 has 17f.
    /// </summary>
    private static readonly EfcData.EfcInfo EFC_INFO_ATK1_B = new EfcData.EfcInfo(
        EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(7f, 0f), 30f, EfcData.StopPwrs.heavy, true);

    /// <summary>
    /// EA_02 and EA_02K differ only in the fifth argument, 3.25 versus 3.45. The far distance band
    /// of both selection methods is measured from EA_02K.RangeMax.
    /// </summary>
    private static readonly ElemAtk EA_02 = new ElemAtk(
        2, 0.517f,
        0.230f, 1.2f, 3.25f, 0f,
        new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(7f, 0f), 14f, EfcData.StopPwrs.light, true));

    private static readonly ElemAtk EA_02K = new ElemAtk(
        2, 0.517f,
        0.230f, 1.2f, 3.45f, 0f,
        new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(7f, 0f), 14f, EfcData.StopPwrs.light, true));

    /// <summary>
    /// EA_03 serves all three Cutter variants; CheckSetAtkCommon reads its range and duration for
    /// Cutter, CutterT and CutterSP alike.
    /// </summary>
    private static readonly ElemAtk EA_03 = new ElemAtk(
        3, 0.55f,
        0.35f, 1.4f, 8f, 0f,
        new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(0.5f, 0f), 7f, EfcData.StopPwrs.light, false));

    /// <summary>
    /// EA_04 and EA_04D differ in the second and fourth arguments. CheckSetAtkCommon uses EA_04D
    /// only when IttD is already queued; an Itt upgraded inside SetAtk keeps EA_04's timer.
    /// </summary>
    private static readonly ElemAtk EA_04 = new ElemAtk(
        4, 0.817f,
        0.517f, 1.7f, 14f, 0f,
        new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(3f, 0f), 40f, EfcData.StopPwrs.heavy, false));

    private static readonly ElemAtk EA_04D = new ElemAtk(
        4, 1.317f,
        0.517f, 1.9f, 14f, 0f,
        new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(3f, 0f), 40f, EfcData.StopPwrs.heavy, false));

    /// <summary>
    /// Filled by SetPictInfo in Start. PI_ZAN is also re-based on the enemy's current position by
    /// every SetCrg call before the charge picture is spawned.
    /// </summary>
    private PictData.PictInfo PI_ZAN = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();
    private PictData.PictInfo PI_ITT = new PictData.PictInfo();

    /// <summary>
    /// Seconds until the AI rolls a new indexNextAttck. Each distance band sets its own value, and
    /// starting an attack or a charge zeroes it so a fresh pick follows. It is decremented only
    /// inside CheckAI, so it does not run down while the enemy attacks or charges.
    /// </summary>
    private float TimerResetNext;
    /// <summary>
    /// Set by the first second-phase selection after it raises the hit-move resistance and queues
    /// IttD, so that setup runs once even though flag2ndAI stays set.
    /// </summary>
    private bool flag2ndAIInit;
    /// <summary>
    /// Gate for CheckMoveReAct. It starts true, is cleared when a first-phase reaction roll decides
    /// not to react, and is set again after every selection and whenever enemyCtrl.FlagStan is
    /// seen.
    /// </summary>
    private bool flagMoveReAct = true;

    /// <summary>
    /// flagCcl is the cancel request passed to WorkCrg. flagCclStart is the delayed permission from
    /// a BACK charge, and the two seek flags mark AROUND and AROUND_L charges. All four are cleared
    /// together when WorkCrg reports the charge finished.
    /// </summary>
    private bool flagCcl;
    private bool flagCclStart;
    private bool flagCrgPLSeek;
    private bool flagCrgPLSeekL;
    /// <summary>
    /// Kind of the last charge started. Each selection reads it into af and resets it to NO_CRG, so
    /// several mid-range rolls can avoid two charges in a row.
    /// </summary>
    private EnTypeCrg flagAftCrg = EnTypeCrg.NO_CRG;

    /// <summary>
    /// TimerCcl counts down at the end of UpdateBttle. TimerMoveReAct accumulates idle, undamaged
    /// time and triggers CheckMoveReAct each time it reaches 0.1 s.
    /// </summary>
    private float TimerCcl;
    private float TimerMoveReAct;

    // ゲーム開始時の処理
    private void Start()
    {
        // 初期アタッチ
        this.enemyCtrl = GetComponent<EnemyCtrl>();

        // 情報を作る
        BasicInfo bi = new BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);

        // 情報をセットする
        Init(bi);

        // 初期アタッチ(情報をセットしてから行うこと)
        this.objWDogCrg = GetComponent<ObjWDogCrg>();
        this.scSdwCtrl = this.sdw.GetComponent<SdwCtrl>();
        this.objENMSeek = GetComponent<ObjENMSeek>();

        // 機能インスタンス初期化
        this.enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.None, this.sdw);
        // Order here: objWDogCrg.Init before SetElement, and objWAtk.Init before SetAtkInfo adds
        // entries to its ListAtkInfo.
        this.objWDogCrg.Init();
        this.objWDogCrg.SetElement(TIME_CRG, TIME_CCL, SPEED_IV_CRG);
        this.objWAtk.Init();
        this.objENMSeek.Init();

        // アタック情報設定
        SetPictInfo();
        // SetPictInfo has already run on the line above, so PI_GAIN02 and PI_ITT hold their
        // settings when SetAtkInfo hands them to attack actions.
        SetAtkInfo();

        // The thresholds are strict: x = 20 shows goNum2, x = 10 shows goNum1, and x = 25 shows
        // goNum3.
        if (gameObject.transform.position.x > 20)
        {
            this.goNum3.SetActive(true);
        }
        else if (gameObject.transform.position.x > 10)
        {
            this.goNum2.SetActive(true);
        }
        else
        {
            this.goNum1.SetActive(true);
        }
    }

    // 1フレーム毎の処理
    private void Update()
    {
        // All per-frame work happens in UpdateBttle.
        UpdateBttle();
    }

    // メインの処理
    private void UpdateBttle()
    {
        // UpdateEx comes from EnemyBase. When it returns false, the rest of the frame is skipped,
        // including the TimerAct and TimerCcl countdowns.
        if (!UpdateEx())
        {
            return;
        }

        // AI処理
        if ((this.enemyCtrl.State == BasePECtrl.States.Normal) && (TimerAct <= 0f))
        {
            // CheckAI can start an attack or a charge itself. Because the state is tested again
            // below, the branch for the new state runs in this same frame.
            CheckAI();
        }

        // 通常時の処理
        if (this.enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // Becomes true when CheckMoveReAct started a reaction charge; that replaces WorkNormal
            // for this frame.
            bool flagReAct = false;

            // リアクションを取る処理
            if ((TimerDmg <= 0f) && (this.TimerMoveReAct < 0.1f))
            {
                // 0.1秒待つ
                this.TimerMoveReAct += Time.deltaTime;
                // Reaction checks happen only while no damage timer runs and at most once per 0.1
                // s of such time, roughly every sixth frame at 60 fps. The counter then restarts
                // from zero.
                if (this.TimerMoveReAct >= 0.1f)
                {
                    // タイマー初期化
                    this.TimerMoveReAct = 0f;
                    // A true result means the enemy is now in the Charge state, so WorkNormal is
                    // skipped.
                    flagReAct = CheckMoveReAct();
                }
            }

            // リアクションがなければ通常動作
            if (!flagReAct)
            {
                // 弱ったらリアクションが出る
                if (this.enemyCtrl.FlagStan)
                {
                    // A stunned enemy regains permission to react, even if an earlier roll cleared
                    // it.
                    this.flagMoveReAct = true;
                }

                // 通常時の動作
                WorkNormal();
            }
        }
        else if (this.enemyCtrl.State == BasePECtrl.States.Charge)
        {
            // The cancel request latches: once flagCcl is true, it stays true until WorkCrg
            // finishes the charge and the flags are reset.
            if (!this.flagCcl)
            {
                if (this.flagCclStart)
                {
                    // Nothing sets flagCclStart except the TimerCcl countdown, which only a BACK
                    // charge starts, so this path belongs to BACK charges.
                    this.flagCcl = true;    // 溜め動作アニメ終了でキャンセル可能に
                }

                if (this.flagCrgPLSeek)
                {
                    // An AROUND charge cancels as soon as CheckPlayerFind() is false and
                    // CheckInRange(2.4) is also false.
                    if ((!this.objPLSeek.CheckPlayerFind())
                     && (!this.objPLSeek.CheckInRange(2.4f)))
                    {
                        // 回り込みで、追いついたらキャンセル
                        this.flagCcl = true;
                    }
                }
                else if (this.flagCrgPLSeekL)
                {
                    // AROUND_L uses the same test with the wider range of 4.1.
                    if ((!this.objPLSeek.CheckPlayerFind())
                     && (!this.objPLSeek.CheckInRange(4.1f)))
                    {
                        // 回り込みＬで、追いついたらキャンセル
                        this.flagCcl = true;
                    }
                }
            }

            // WorkCrg receives the current cancel request every frame and returns true when the
            // charge is over. EndAct then shows the shadow again and restores the Normal state.
            if (this.objWDogCrg.WorkCrg(false, this.flagCcl))
            {
                // 攻撃終了動作準備
                EndAct(BasePECtrl.States.Charge);

                // フラグ等初期化
                this.flagCcl = false;
                // If a stale flagCcl or seek flag survived, the next charge would be cancelled at
                // once or by the wrong rule.
                this.flagCclStart = false;
                this.flagCrgPLSeek = false;
                this.flagCrgPLSeekL = false;
            }
        }
        // 攻撃時の処理
        else if (this.enemyCtrl.State == BasePECtrl.States.Attck)
        {
            // When the attack reports it has finished, armor is dropped and the state returns to
            // Normal.
            if (WorkAttck())
            {
                // 攻撃終了動作
                if (this.enemyCtrl.FlagArmor)
                {
                    // In the second phase, SetAtk switches armor on for every attack; it is
                    // switched off here when the attack ends.
                    this.enemyCtrl.SetFlagArmor(false);
                }
                EndAct(BasePECtrl.States.Attck);
            }
        }

        // TimerAct counts down in every state. A new roll can therefore follow as soon as the
        // enemy is back in Normal with the timer spent.
        if (TimerAct > 0)
        {
            TimerAct -= Time.deltaTime;
        }

        if (this.TimerCcl > 0)
        {
            this.TimerCcl -= Time.deltaTime;

            // Crossing zero sets flagCclStart, and the Charge branch turns it into flagCcl on the
            // next frame. A 0.12 s countdown at 60 fps ends after about eight frames.
            if (this.TimerCcl <= 0)
            {
                this.flagCclStart = true;
            }
        }
    }

    // AIの処理
    private void CheckAI()
    {
        // 通常時の思考
        AINormal();

        // Decremented after AINormal has used it, and only on frames where CheckAI runs (Normal
        // state and TimerAct spent).
        if (TimerResetNext > 0)
        {
            TimerResetNext -= Time.deltaTime;
        }
    }

    // AIの処理/通常時の思考
    private void AINormal()
    {
        // A new attack is rolled only when the reselect timer has run out. Otherwise the
        // previously queued indexNextAttck is kept and keeps waiting for range.
        if (TimerResetNext <= 0f)
        {
            // enemyCtrl.flag2ndAI decides which selection table is used.
            if(!this.enemyCtrl.flag2ndAI)
            {
                AIAttckSelect1st();
            }
            else
            {
                AIAttckSelect2nd();
            }
            // 攻撃選択の後にリアクション許可
            this.flagMoveReAct = true;
        }

        // 攻撃していないのなら
        if (this.enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // アクションを起こすかどうか調べる
            if (CheckSetAtkCommon())
            {
                // Zeroing the timer makes the first idle moment after this attack roll a fresh
                // choice.
                TimerResetNext = 0f;
                return;
            }

            // In B_Active the enemy faces and walks toward the player while the queued attack is
            // still out of range.
            if (GetTactics() == EnTactics.B_Active)
            {
                this.objPLSeek.OrientedPlayer();
                // プレイヤーに向かって移動
                this.AiMove = EnMove.move;

                // 攻撃を調べてから、前方に敵がいれば回り込むか後ろに移動
                if (((indexNextAttck == (int)EnAtkInd.Swing)
                  || (indexNextAttck == (int)EnAtkInd.SwingF)
                  || (indexNextAttck == (int)EnAtkInd.SwingSP)
                  || (indexNextAttck == (int)EnAtkInd.StepK)
                  || (indexNextAttck == (int)EnAtkInd.Step)
                  || (indexNextAttck == (int)EnAtkInd.StepSP))
                 && this.objENMSeek.CheckEnmFront(RANGE_PASSING, true))
                {
                    // Random.Range over ints excludes the upper bound, so 0–5 of 0–9 give a 60%
                    // chance of AROUND and 40% of BACK.
                    if (Random.Range(0, 10) < 6)
                    {
                        // 回り込む
                        SetCrg(EnTypeCrg.AROUND);
                        TimerResetNext = 0f;
                        return;
                    }
                    else
                    {
                        // 後ろに下がる
                        SetCrg(EnTypeCrg.BACK);
                        TimerResetNext = 0f;
                        return;
                    }
                }
            }
            else
            {
                // 適当に真っ直ぐ立つ
                this.objPLSeek.OrientedPlayer();
                // Outside B_Active the enemy only faces the player and waits.
                this.AiMove = EnMove.wait;
            }
        }
    } 

    // 攻撃判定/通常時1ndAI
    private void AIAttckSelect1st()
    {
        // 行動分岐 1
        if (GetTactics() != EnTactics.B_Active)
        {
            // Every first-phase selection forces B_Active tactics.
            SetTactics(EnTactics.B_Active);
        }
        // SetTurn is called whenever CheckPlayerFind() fails, before any roll.
        if(!this.objPLSeek.CheckPlayerFind())
        {
            this.objData.SetTurn();
        }

        // 溜めキャンセル攻撃かどうか検査して初期か
        EnTypeCrg af = this.flagAftCrg;
        // The previous charge kind is consumed here and survives only in af for this roll.
        this.flagAftCrg = EnTypeCrg.NO_CRG;

        // 行動分岐 2
        int af2 = 0;

        // 攻撃選択
        int rd = Random.Range(0, 100);
        if (af2 == 0)
        {
            // Far band, beyond EA_02K.RangeMax + 1.85. Rolls 0–49 charge AROUND, 50–69 charge
            // AROUND_L, 70–89 pick StepK and 90–99 pick Step. When CheckCTW is true for the
            // current x, both charge rolls fall back to StepK, and af is not consulted.
            if (this.objPLSeek.Distance > (EA_02K.RangeMax + PLUS_X_MOVEATK + 0.45f))
            {
                // First-phase reselect intervals by band, from far to close: 2.2, 1.8, 1.5 and 0.7
                // s.
                this.TimerResetNext = 2.2f;

                if (rd < 50)
                {
                    // 回り込む
                    if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (rd < 70)
                {
                    // 回り込む
                    if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.StepK;
                    }

                }
                else if (rd < 90)
                {
                    // 真っ直ぐ攻撃
                    this.indexNextAttck = (int)EnAtkInd.StepK;
                }
                else
                {
                    this.indexNextAttck = (int)EnAtkInd.Step;
                }
            }
            else if (this.objPLSeek.Distance > (EA_01.RangeMax + PLUS_X_MOVEATK - 0.1f))
            {
                // Mid band, beyond EA_01.RangeMax + 1.3. Rolls 0–19 charge (AROUND or AROUND_L),
                // or Cutter when CheckCTW is true; if the last decision was a charge, they give
                // SwingF or StepK instead. The rest: 20–39 Step, 40–64 StepK, 65–74 Swing, 75–94
                // SwingF and 95–99 Cutter.
                this.TimerResetNext = 1.8f;

                if (rd < 10)
                {
                    // 回り込む(溜め攻撃風キャンセル可能のため)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                    else
                    {
                        // 前進攻撃
                        this.indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (rd < 20)
                {
                    // 回り込む(溜め攻撃風キャンセル可能のため)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                            return;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                    else
                    {
                        // 次攻撃
                        this.indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (rd < 40)
                {
                    this.indexNextAttck = (int)EnAtkInd.Step;
                }
                else if (rd < 65)
                {
                    this.indexNextAttck = (int)EnAtkInd.StepK;
                }
                else if (rd < 75)
                {
                    this.indexNextAttck = (int)EnAtkInd.Swing;
                }
                else if (rd < 95)
                {
                    this.indexNextAttck = (int)EnAtkInd.SwingF;
                }
                else
                {
                    // indexNextAttck still holds the previous pick, so a Cutter is not repeated; a
                    // second Cutter roll becomes Swing.
                    if(this.indexNextAttck != (int)EnAtkInd.Cutter)
                    {
                        this.indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
            }
            else if (this.objPLSeek.Distance > 2.3f)
            {
                // Near band, from just above 2.3 up to the mid threshold.
                this.TimerResetNext = 1.5f;

                // Rolls 0–4 charge BACK (AROUND_L if CheckCTW is true) and rolls 5–9 charge AROUND
                // (BACK if CheckCTW is true). Right after a charge, they give Cutter or Swing
                // instead.
                if (rd < 5)
                {
                    // 回り込む(溜め攻撃風)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                            return;
                        }
                    }
                    else
                    {
                        // 突進攻撃
                        this.indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else if (rd < 10)
                {
                    // 回り込む(溜め攻撃風キャンセル可能のため/バリエーション乏しい)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }
                    }
                    else
                    {
                        // 斬りつけ
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (rd < 30)
                {
                    // Rolls 10–29 give Cutter unless the previous pick was Cutter, which gives
                    // Swing. If CheckOOO reports true, the roll charges AROUND instead.
                    if (this.indexNextAttck != (int)EnAtkInd.Cutter)
                    {
                        // 経路上に障害物がなし
                        if (!this.objPLSeek.CheckOOO(gameObject.transform.position.x))
                        {
                            this.indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                        else
                        {
                            // 回り込む
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                    }
                    else
                    {
                        // 斬りつけ
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (rd < 50)
                {
                    // Rolls 30–49 give Step unless the previous pick was Step or StepK, which
                    // gives Swing. Rolls 50–74 alternate Swing and Cutter the same way, and 75–99
                    // give SwingF.
                    if ((this.indexNextAttck != (int)EnAtkInd.Step)
                     && (this.indexNextAttck != (int)EnAtkInd.StepK))
                    {
                        this.indexNextAttck = (int)EnAtkInd.Step;
                    }
                    else
                    {
                        // 斬りつけ
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (rd < 75)
                {
                    if (this.indexNextAttck != (int)EnAtkInd.Swing)
                    {
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else
                {
                    this.indexNextAttck = (int)EnAtkInd.SwingF;
                }
            }
            else
            {
                // Close band, 2.3 or nearer, with no flagAftCrg check, so charges can follow each
                // other. Rolls 0–14 always charge (BACK, or AROUND if CheckCTW is true). Rolls
                // 15–29 charge AROUND or AROUND_L, or give Cutter when CheckCTW is true. Rolls
                // 30–69 give Cutter unless CheckOOO turns them into AROUND_L, and 70–99 give
                // SwingF.
                this.TimerResetNext = 0.7f;

                if (rd < 15)
                {
                    if (!this.objPLSeek.CheckCTW(this.gameObject.transform.position.x))
                    {
                        // 後ろに下がる
                        SetCrg(EnTypeCrg.BACK);
                        return;
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                }
                else if (rd < 25)
                {
                    if (!this.objPLSeek.CheckCTW(this.gameObject.transform.position.x))
                    {
                        // 回り込む
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else if (rd < 30)
                {
                    if (!this.objPLSeek.CheckCTW(this.gameObject.transform.position.x))
                    {
                        // 回り込む
                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else if (rd < 70)
                {
                    // CheckOOO reporting true replaces the Cutter with an AROUND_L charge.
                    if (!this.objPLSeek.CheckOOO(this.gameObject.transform.position.x))
                    {
                        this.indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                }
                else
                {
                    this.indexNextAttck = (int)EnAtkInd.SwingF;
                }
            }
        }
    }

    // 攻撃判定/通常時2ndAI
    private void AIAttckSelect2nd()
    {
        // Second-phase selection forces B_Active tactics in the same way.
        if (GetTactics() != EnTactics.B_Active)
        {
            SetTactics(EnTactics.B_Active);
        }

        // Consumes flagAftCrg just as the first-phase selection does.
        EnTypeCrg af = this.flagAftCrg;
        this.flagAftCrg = EnTypeCrg.NO_CRG;
        // Becomes true only on the first second-phase call, which then skips the roll so the
        // queued IttD stands.
        bool flagWarpCrg = false;
        if ((!this.flag2ndAIInit)
         && (this.enemyCtrl.flag2ndAI))
        {
            // 防御力を引き上げる
            this.enemyCtrl.SetAntiHitMove(EnemyCtrl.AHMPows.Half);
            // Makes the hit-move resistance raise and the IttD opener happen once.
            this.flag2ndAIInit = true;
            // IttD is the two-stage Itt, queued as the opening move of the second phase.
            this.indexNextAttck = (int)EnAtkInd.IttD;
            flagWarpCrg = true;
        }

        // 攻撃選択
        int rd = Random.Range(0, 100);
        // The roll is drawn even on the call that skips it.
        if (!flagWarpCrg)
        {
            // Far band. Rolls 0–39 give Cutter, or StepK if CheckCTW is true; 40–59 charge
            // AROUND_L, or give StepK; 60–69 StepK; 70–79 CutterSP; 80–99 Itt. There is no
            // flagAftCrg check here.
            if (this.objPLSeek.Distance > (EA_02K.RangeMax + PLUS_X_MOVEATK + 0.45f))
            {
                // Second-phase reselect intervals, from far to close: 2, 1.4, 1 and 0.6 s, each
                // shorter than in the first phase.
                this.TimerResetNext = 2f;
                if (rd < 40)
                {
                    // 経路上に障害物がなし
                    if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                    {
                        this.indexNextAttck = (int)EnAtkInd.Cutter;
                        return;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.StepK;
                        return;
                    }
                }
                else if (rd < 60)
                {
                    if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                    {
                        // 回り込む
                        SetCrg(EnTypeCrg.AROUND_L);
                        return;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (rd < 70)
                {
                    // 真っ直ぐ攻撃
                    this.indexNextAttck = (int)EnAtkInd.StepK;
                }
                else if (rd < 80)
                {
                    // CutterSP maps to the seven-hit Cutter script.
                    this.indexNextAttck = (int)EnAtkInd.CutterSP;
                }
                else
                {
                    this.indexNextAttck = (int)EnAtkInd.Itt;
                }
            }
            else if (this.objPLSeek.Distance > (EA_01.RangeMax + PLUS_X_MOVEATK - 0.1f))
            {
                // Mid band. Rolls 0–9 charge AROUND or give CutterT, and 10–19 charge AROUND_L or
                // give Itt; right after a charge, these give SwingF or StepK. Rolls 20–39 give Itt
                // unless it was the previous pick, 40–59 StepK and 60–79 Swing. Rolls 80–99 charge
                // again, or after a charge give Cutter or CutterT.
                this.TimerResetNext = 1.4f;
                if (rd < 10)
                {
                    // 回り込む(溜め攻撃風キャンセル可能のため)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                    }
                    else
                    {
                        // 前進攻撃
                        this.indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (rd < 20)
                {
                    // 回り込む(溜め攻撃風キャンセル可能のため)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                            return;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.Itt;
                        }
                    }
                    else
                    {
                        // 次攻撃
                        this.indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (rd < 40)
                {
                    // A previous Itt pick turns this roll into SwingF, so Itt is not chosen twice
                    // running here.
                    if (this.indexNextAttck != (int)EnAtkInd.Itt)
                    {
                        this.indexNextAttck = (int)EnAtkInd.Itt;
                    }
                    else
                    {
                        this.indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (rd < 60)
                {
                    this.indexNextAttck = (int)EnAtkInd.StepK;
                }
                else if (rd < 80)
                {
                    this.indexNextAttck = (int)EnAtkInd.Swing;
                }
                else
                {
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                            return;
                        }
                    }
                    else
                    {
                        // Option.FlagOVTreat selects the three-hit CutterT over the single Cutter;
                        // the same switch recurs below.
                        if (Option.FlagOVTreat)
                        {
                            this.indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                }
            }
            else if (this.objPLSeek.Distance > 2.3f)
            {
                // Near band. Rolls 0–14 charge BACK or AROUND_L, and 15–19 charge AROUND or BACK;
                // right after a charge, they give Cutter/CutterT or Swing. Rolls 40–59 give Step
                // unless a Step or StepK came last, then SwingF; 60–74 give SwingF; 75–99 give Itt
                // unless Itt came last, then a Cutter variant.
                this.TimerResetNext = 1f;
                if (rd < 15)
                {
                    // 回り込む(溜め攻撃風)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                            return;
                        }
                    }
                    else
                    {
                        if (Option.FlagOVTreat)
                        {
                            this.indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                }
                else if (rd < 20)
                {
                    // 回り込む(溜め攻撃風キャンセル可能のため/バリエーション乏しい)
                    if (af == EnTypeCrg.NO_CRG)
                    {
                        if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.BACK);
                            return;
                        }
                    }
                    else
                    {
                        // 斬りつけ
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (rd < 40)
                {
                    // Only a previous Cutter pick enters here. If CheckOOO is false, it becomes
                    // CutterSP when Option.FlagOVTreat is set and CutterT otherwise; if CheckOOO
                    // is true, the roll charges AROUND. Any other previous pick gives Swing.
                    if ((this.indexNextAttck != (int)EnAtkInd.CutterT)
                     && (this.indexNextAttck == (int)EnAtkInd.Cutter))
                    {
                        // 経路上に障害物がなし
                        if (!this.objPLSeek.CheckOOO(gameObject.transform.position.x))
                        {
                            if (Option.FlagOVTreat)
                            {
                                this.indexNextAttck = (int)EnAtkInd.CutterSP;
                            }
                            else
                            {
                                this.indexNextAttck = (int)EnAtkInd.CutterT;
                            }
                        }
                        else
                        {
                            // 回り込む
                            SetCrg(EnTypeCrg.AROUND);
                            return;
                        }
                    }
                    else
                    {
                        // 斬りつけ
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (rd < 60)
                {
                    if ((this.indexNextAttck != (int)EnAtkInd.Step)
                     && (this.indexNextAttck != (int)EnAtkInd.StepK))
                    {
                        this.indexNextAttck = (int)EnAtkInd.Step;
                    }
                    else
                    {
                        // 前進攻撃
                        this.indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (rd < 75)
                {
                    this.indexNextAttck = (int)EnAtkInd.SwingF;
                }
                else
                {
                    // Repeating Itt is avoided by switching to a Cutter variant.
                    if (this.indexNextAttck != (int)EnAtkInd.Itt)
                    {
                        this.indexNextAttck = (int)EnAtkInd.Itt;
                    }
                    else
                    {
                        if (Option.FlagOVTreat)
                        {
                            this.indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                }
            }
            else
            {
                // Close band. Rolls 0–49 always charge (BACK or AROUND). Rolls 50–79 charge
                // AROUND, or give a Cutter variant when CheckCTW is true. Rolls 80–99 give SwingF,
                // so at least half of close rolls start a charge.
                this.TimerResetNext = 0.6f;

                if (rd < 50)
                {
                    if (!this.objPLSeek.CheckCTW(this.gameObject.transform.position.x))
                    {
                        // 後ろに下がる
                        SetCrg(EnTypeCrg.BACK);
                        return;
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                }
                else if (rd < 80)
                {
                    if (!this.objPLSeek.CheckCTW(this.gameObject.transform.position.x))
                    {
                        // 回り込む
                        SetCrg(EnTypeCrg.AROUND);
                        return;
                    }
                    else
                    {
                        if (Option.FlagOVTreat)
                        {
                            this.indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            this.indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                }
                else
                {
                    this.indexNextAttck = (int)EnAtkInd.SwingF;
                }
            }
        }
    }

    // 直近でアクションを起こすかどうか
    private bool CheckSetAtkCommon()
    {
        // 近い間に攻撃するかどうかチェックする
        bool flag = false;
        // range and TimerVal come from the ElemAtk of the queued attack. The SP variants reuse
        // their base attack's data, so SwingSP checks against EA_01 and StepSP against EA_02.
        float range = 0f;
        float TimerVal = 0f;
        if ((this.indexNextAttck == (int)EnAtkInd.Swing)
         || (this.indexNextAttck == (int)EnAtkInd.SwingSP))
        {
            range = EA_01.RangeMax;
            TimerVal = EA_01.TimeAll;
        }
        else if (this.indexNextAttck == (int)EnAtkInd.SwingF)
        {
            range = EA_01F.RangeMax;
            TimerVal = EA_01F.TimeAll;
        }
        else if ((this.indexNextAttck == (int)EnAtkInd.Step)
              || (this.indexNextAttck == (int)EnAtkInd.StepSP))
        {
            range = EA_02.RangeMax;
            TimerVal = EA_02.TimeAll;
        }
        else if (this.indexNextAttck == (int)EnAtkInd.StepK)
        {
            // StepK reaches 1.5 beyond EA_02K.RangeMax. While running, this grows to RangeMax +
            // 1.5 + 1.4 = RangeMax + 2.9.
            range = EA_02K.RangeMax + 1.5f;
            TimerVal = EA_02K.TimeAll;
        }
        else if ((this.indexNextAttck == (int)EnAtkInd.Cutter)
              || (this.indexNextAttck == (int)EnAtkInd.CutterT)
              || (this.indexNextAttck == (int)EnAtkInd.CutterSP))
        {
            // All three Cutter variants share EA_03's reach and duration.
            range = EA_03.RangeMax;
            TimerVal = EA_03.TimeAll;
        }
        else if (this.indexNextAttck == (int)EnAtkInd.Itt)
        {
            range = EA_04.RangeMax;
            TimerVal = EA_04.TimeAll;
        }
        else if (this.indexNextAttck == (int)EnAtkInd.IttD)
        {
            range = EA_04D.RangeMax;
            TimerVal = EA_04D.TimeAll;
        }
        else
        {
            // An index outside the table starts nothing and returns false.
            return false;
        }

        // 走っていたのなら攻撃範囲を拡張
        if (this.objWStdRun.GetRunSpeed() >= SPEED_X_MOVEATK)
        {
            // A Swing at a run speed of 5.4 (at least 5.35) checks for the player within
            // EA_01.RangeMax + 1.4.
            range += PLUS_X_MOVEATK;
        }

        // プレイヤーが攻撃範囲内にいるか
        if (this.objPLSeek.CheckPlayerFind(range))
        {
            flag = true;
        }

        if (flag)
        {
            // TimerVal becomes TimerAct, so CheckAI stays idle for the attack's duration, and 10%
            // longer in the first phase.
            SetAtk(TimerVal);
        }

        return flag;
    }

    // 攻撃動作に入る初期処理
    private void SetAtk(float timerVal)
    {
        // 攻撃動作初期化
        this.objWAtk.WoakAtkPre();

        // 攻撃時の状態に変更
        this.enemyCtrl.SetState(BasePECtrl.States.Attck);
        // The enemy stops walking for the attack.
        this.AiMove = EnMove.wait;

        // タイマースタート
        this.TimerAct = timerVal;
        this.flagSetRun = true;

        // A queued SwingF is often swapped for the standing Swing right here. TimerAct keeps the
        // value already taken from EA_01F.
        if(this.indexNextAttck == (int)EnAtkInd.SwingF)
        {
            // 間合い調整
            int rd = Random.Range(0, 100);

            // With the player not charging, SwingF survives only when CheckPlayerFindMe() is true
            // and rd is 90 or more, 10% of rolls. Every other case becomes Swing.
            if (this.objPLSeek.GetPLState() != BasePECtrl.States.Charge)
            {
                if (this.objPLSeek.GetPLState() == BasePECtrl.States.Dodge)
                {
                    if (rd < 70)
                    {
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }

                if (this.objPLSeek.CheckPlayerFindMe() == true)
                {
                    if (rd < 90)
                    {
                        this.indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else
                {
                    this.indexNextAttck = (int)EnAtkInd.Swing;
                }
            }
            else
            {
                // With the player charging, Swing replaces SwingF only when CheckPlayerFindMe() is
                // false and rd is below 70.
                if ((this.objPLSeek.CheckPlayerFindMe() == false)
                 && (rd < 70))
                {
                    this.indexNextAttck = (int)EnAtkInd.Swing;
                }
            }
        }

        // Second phase: every attack gets armor, cleared again in UpdateBttle when it ends. The
        // first phase instead stretches TimerAct by 10%, for example 1.0 s becomes 1.1 s.
        if (this.enemyCtrl.flag2ndAI)
        {
            this.enemyCtrl.SetFlagArmor(true);

            if ((this.indexNextAttck == (int)EnAtkInd.Step)
             || (this.indexNextAttck == (int)EnAtkInd.StepK))
            {
                // 66 of 100 rolls (0–65) take this path for Step and StepK alike.
                if (Random.Range(0, 100) < 66)
                {
                    // TimerAct is replaced with EA_02.TimeAll - EA_02.TimeRest + 0.3, using
                    // EA_02's values even for StepK.
                    this.TimerAct = EA_02.TimeAll - EA_02.TimeRest + 0.3f;
                    // This Gain picture is spawned as a child of the enemy, unlike the charge
                    // picture in SetCrg.
                    Instantiate(this.pictGain02, transform).GetComponent<PictData>().Init(PI_GAIN02, false);
                }
            }
            else if (this.indexNextAttck == (int)EnAtkInd.Itt)
            {
                // 33 of 100 rolls (0–32) turn Itt into the two-stage IttD. TimerAct still holds
                // EA_04's duration, not EA_04D's.
                if (Random.Range(0, 100) < 33)
                {
                    this.indexNextAttck = (int)EnAtkInd.IttD;
                }
            }
        }
        else
        {
            // 長い時間攻撃をすることに
            this.TimerAct *= 1.1f;
        }
    }

    // リアクション攻撃のチェック
    private bool CheckMoveReAct()
    {
        // Starts true and is cleared on the paths that decide not to react.
        bool flagReAct = true;

        // As in selection, SetTurn is called when CheckPlayerFind() fails, even if no reaction
        // follows.
        if (!this.objPLSeek.CheckPlayerFind())
        {
            this.objData.SetTurn();
        }

        // A reaction is considered only while it is permitted and CheckInRangePLEfc(1.25) reports
        // true.
        if (this.flagMoveReAct && this.objPLSeek.CheckInRangePLEfc(1.25f))
        {
            // A single roll of 0–99 decides the whole reaction.
            int rd = Random.Range(0, 100);
            // First phase: 25% of rolls charge. Rolls 0–9 charge AROUND, or BACK if CheckCTW is
            // true; rolls 10–24 charge BACK, or AROUND if CheckOOO is true.
            if (!this.enemyCtrl.flag2ndAI)
            {
                // 通常状態
                if (rd < 10)
                {
                    if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                }
                else if (rd < 15)
                {
                    // 経路上に障害物がない
                    if (!this.objPLSeek.CheckOOO(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                }
                else if (rd < 25)
                {
                    // 経路上に障害物がない
                    if (!this.objPLSeek.CheckOOO(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                }
                else
                {
                    // The other 75% withdraw permission, so no further reaction happens until the
                    // next selection or a stun sets flagMoveReAct again.
                    this.flagMoveReAct = false;
                    flagReAct = false;
                }
            }
            else
            {
                // 2ndAI状態
                if (rd < 20)
                {
                    // Second phase: rolls 0–34 charge with the same CheckCTW and CheckOOO choices,
                    // 35% instead of 25%.
                    if (!this.objPLSeek.CheckCTW(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                }
                else if (rd < 25)
                {
                    // 経路上に障害物がない
                    if (!this.objPLSeek.CheckOOO(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }

                }
                else if (rd < 35)
                {
                    // 経路上に障害物がない
                    if (!this.objPLSeek.CheckOOO(gameObject.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                }
            }
        }
        else
        {
            // Not permitted or not in range: no reaction, and WorkNormal runs this frame.
            flagReAct = false;
        }

        // A true result tells UpdateBttle to skip WorkNormal.
        return flagReAct;
    }
 
    // 溜め以外の動作の終了
    private void EndAct(BasePECtrl.States actSt)
    {
        // 行動終了の初期動作
        if(actSt == BasePECtrl.States.Charge)
        {
            // 影
            this.scSdwCtrl.SetOnOff(true);
        }

        // 通常の状態に戻す
        this.enemyCtrl.SetState(BasePECtrl.States.Normal);
    }

    /// <summary>
    /// Starts a charge of the given kind, or with NO_CRG only clears the reselect timer. For a real
    /// charge it sets the flags the Charge branch reads, enters the Charge state, spawns the charge
    /// picture, hides the shadow and stores the kind in flagAftCrg.
    /// </summary>
    private void SetCrg(EnTypeCrg type)
    {
        if (type == EnTypeCrg.AROUND)
        {
            this.flagCrgPLSeek = true;
        }
        else if(type == EnTypeCrg.AROUND_L)
        {
            this.flagCrgPLSeekL = true;
        }
        else if (type == EnTypeCrg.BACK)
        {
            // BACK turns the enemy through OrientedPlayerRe and arms the cancel countdown, so the
            // charge becomes cancelable TIME_RSV_CCL (0.12 s) later.
            this.objPLSeek.OrientedPlayerRe();
            this.TimerCcl = TIME_RSV_CCL;
        }
        else if (type == EnTypeCrg.NO_CRG)
        {
            this.TimerResetNext = 0f;
            return;
        }

        // 溜め動作に変更
        this.enemyCtrl.SetState(BasePECtrl.States.Charge);
        // A fresh choice is rolled once the charge is over.
        this.TimerResetNext = 0f;

        // The picture offset is re-based on the current position before every spawn.
        PI_ZAN.SetOffsetInit(gameObject.transform.position);
        // Parented to the enemy's parent rather than the enemy, so the picture does not follow the
        // enemy's transform during the charge.
        GameObject goPict = Instantiate(this.pictCrg, gameObject.transform.parent);
        // Mirrored when the enemy faces ObjData.FLAG_LEFT.
        goPict.GetComponent<PictData>().Init(PI_ZAN, (this.objData.FlagLR == ObjData.FLAG_LEFT));

        // 影
        this.scSdwCtrl.SetOnOff(false);

        // The next selection reads this and resets it to NO_CRG.
        this.flagAftCrg = type;
    }

    // アタック情報記述
    private void SetAtkInfo()
    {
        // 斬撃１Ａ
        ObjWAtk.AtkInfo ai1A = new ObjWAtk.AtkInfo();

        // Swing script, the first of the eleven added in EnAtkInd order. It spawns two slash
        // effects 0.1 apart, the first with EA_01's info and the second with the heavier
        // EFC_INFO_ATK1_B.
        ai1A.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));                        // アニメーション移行\到達時間込み
        ai1A.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk1));
        ai1A.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));                       // アクションまで待つ

        // 振り攻撃(1A)(BackPart) 軌跡
        ai1A.ListAction.Add(new ObjWAtk.AtkAction(this.efcKitAtk1_A, new Vector2(1.30f, 0.5f), EA_01.FEfcInfo));    // エフェクト
        // The trailing float step subtracts this 0.1 again, so the float steps total
        // EA_01.TimeSetEfc + TimeAftEfc + TimeRest.
        ai1A.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        // 振り攻撃(1A)(BackPart) 軌跡
        ai1A.ListAction.Add(new ObjWAtk.AtkAction(this.efcKitAtk1_A, new Vector2(2f, -0.5f), EFC_INFO_ATK1_B));
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai1A.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest - 0.1f));               // つぎの状態に移行するまで待つ

        // アタック/-- 斬撃１Ａ --/登録
        this.objWAtk.ListAtkInfo.Add(ai1A);

        // --------------------------------------------------------------

        // 斬撃１Ａ立ち
        ObjWAtk.AtkInfo ai1F = new ObjWAtk.AtkInfo();

        // SwingF script: only the animation and one float step of EA_01F.TimeAll, with no sound or
        // effect.
        ai1F.ListAction.Add(new ObjWAtk.AtkAction(EA_01F.AnmAtkInt));                       // アニメーション移行\到達時間込み
        ai1F.ListAction.Add(new ObjWAtk.AtkAction(EA_01F.TimeAll));                         // つぎの状態に移行するまで待つ

        // アタック/-- 斬撃１Ａ立ち --/登録
        this.objWAtk.ListAtkInfo.Add(ai1F);

        // --------------------------------------------------------------

        // 斬撃１Ａ垂直
        ObjWAtk.AtkInfo ai1B = new ObjWAtk.AtkInfo();

        // SwingSP script: the same two hits as Swing plus the Gain picture. It ends after
        // EA_01.TimeAftEfc alone, since the +0.1 and -0.1 cancel and no TimeRest is added.
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));                        // アニメーション移行\到達時間込み
        // The Gain picture is queued before the sound, right after the animation starts.
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk1));
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));                       // アクションまで待つ

        // 振り攻撃(1A)(BackPart) 軌跡
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(this.efcKitAtk1_A, new Vector2(1.30f, 0.5f), EA_01.FEfcInfo));    // エフェクト
        // The same 0.1 gap between the two hits as in Swing.
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        // 振り攻撃(1A)(BackPart) 軌跡
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(this.efcKitAtk1_A, new Vector2(2f, -0.5f), EFC_INFO_ATK1_B));
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai1B.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + 0.1f - 0.1f));             // つぎの状態に移行するまで待つ

        // アタック/-- 斬撃１Ａ --/登録
        this.objWAtk.ListAtkInfo.Add(ai1B);

        // --------------------------------------------------------------

        // 斬撃２
        ObjWAtk.AtkInfo ai2A = new ObjWAtk.AtkInfo();

        // Step script: sound and a forward move come 0.117 after the animation, then the slash
        // effect.
        ai2A.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));                        // アニメーション移行\到達時間込み
        ai2A.ListAction.Add(new ObjWAtk.AtkAction(0.117f));                                 // 攻撃判定発生時間
        ai2A.ListAction.Add(new ObjWAtk.AtkAction(this.seKitAtk2));
        // A move action of (12.5, 0) is queued before the effect.
        ai2A.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(12.5f, 0f), ObjWAtk.Kinds.move));
        // Subtracting the 0.117 lead keeps the effect at EA_02.TimeSetEfc after the animation
        // action. The float steps total TimeSetEfc + TimeAftEfc + TimeRest.
        ai2A.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc - 0.117f));              // アクションまで待つ

        // 振り攻撃(2)(FinalPart)
        ai2A.ListAction.Add(new ObjWAtk.AtkAction(this.efcKitAtk2, new Vector2(1f, -0.5f), EA_02.FEfcInfo));    // エフェクト
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai2A.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));  // つぎの状態に移行するまで待つ

        // アタック/-- 斬撃２ --/登録
        this.objWAtk.ListAtkInfo.Add(ai2A);

        // --------------------------------------------------------------
        
        // 斬撃Ａ
        ObjWAtk.AtkInfo ai2K = new ObjWAtk.AtkInfo();

        // StepK script: identical to Step except that every timing and effect value comes from
        // EA_02K.
        ai2K.ListAction.Add(new ObjWAtk.AtkAction(EA_02K.AnmAtkInt));                       // アニメーション移行\到達時間込み
        ai2K.ListAction.Add(new ObjWAtk.AtkAction(0.117f));                                 // 攻撃判定発生時間
        ai2K.ListAction.Add(new ObjWAtk.AtkAction(this.seKitAtk2));
        ai2K.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(12.5f, 0f), ObjWAtk.Kinds.move));
        ai2K.ListAction.Add(new ObjWAtk.AtkAction(EA_02K.TimeSetEfc - 0.117f));             // アクションまで待つ

        // 振り攻撃(2)(FinalPart)
        ai2K.ListAction.Add(new ObjWAtk.AtkAction(this.efcKitAtk2, new Vector2(1f, -0.5f), EA_02K.FEfcInfo));  // エフェクト
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai2K.ListAction.Add(new ObjWAtk.AtkAction(EA_02K.TimeAftEfc + EA_02K.TimeRest));    // つぎの状態に移行するまで待つ

        // アタック/-- 斬撃Ａ --/登録
        this.objWAtk.ListAtkInfo.Add(ai2K);

        // --------------------------------------------------------------

        // 斬撃ＡＡ
        ObjWAtk.AtkInfo ai2A2 = new ObjWAtk.AtkInfo();

        // StepSP script: Step with the Gain picture and a 0.1 tail in place of TimeRest.
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));                       // アニメーション移行\到達時間込み
        // This Gain picture is queued as an action here, independently of the one SetAtk may spawn
        // for second-phase Steps.
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(0.117f));                                // 攻撃判定発生時間
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(this.seKitAtk2));
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(12.5f, 0f), ObjWAtk.Kinds.move));
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc - 0.117f));             // アクションまで待つ

        // 振り攻撃(2)(FinalPart)
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(this.efcKitAtk2, new Vector2(1f, -0.5f), EA_02.FEfcInfo));    // エフェクト
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai2A2.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + 0.1f));               // つぎの状態に移行するまで待つ

        // アタック/-- 斬撃Ａ --/登録
        this.objWAtk.ListAtkInfo.Add(ai2A2);

        // --------------------------------------------------------------

        // 突進攻撃
        ObjWAtk.AtkInfo ai3 = new ObjWAtk.AtkInfo();

        // Cutter script: a single cutter effect with an extra Vector2(8, 0) argument, placed
        // between switching ObjWAtk.State.through on and off.
        ai3.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));                         // アニメーション移行\到達時間込み
        ai3.ListAction.Add(new ObjWAtk.AtkAction(0.1f));                                    // 攻撃判定発生時間
        // The move vector is negative in x, unlike the +12.5 of the Step scripts.
        ai3.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-9.5f, 0f), ObjWAtk.Kinds.move));
        // through is switched on before the wait and off right after the effects; the other Cutter
        // and Itt scripts follow the same pattern.
        ai3.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        ai3.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));                 // アクションまで待つ

        // 突進攻撃(3)(CutterPart)
        ai3.ListAction.Add(new ObjWAtk.AtkAction(this.efcCutter, new Vector2(1f, -0.5f), EA_03.FEfcInfo, new Vector2(8f, 0f)));    // エフェクト
        // Switched off immediately after the single effect, before the tail.
        ai3.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai3.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest));       // つぎの状態に移行するまで待つ

        // アタック/-- 突進 --/登録
        this.objWAtk.ListAtkInfo.Add(ai3);

        // --------------------------------------------------------------

        // 突進攻撃
        ObjWAtk.AtkInfo ai3SP = new ObjWAtk.AtkInfo();

        // CutterT script: the Cutter opening followed by three cutter effects.
        ai3SP.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));                       // アニメーション移行\到達時間込み
        ai3SP.ListAction.Add(new ObjWAtk.AtkAction(0.1f));                                  // 攻撃判定発生時間
        ai3SP.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-9.5f, 0f), ObjWAtk.Kinds.move));
        ai3SP.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        ai3SP.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));               // アクションまで待つ

        // 突進攻撃(3)(CutterPart)
        for (int ind = 0; ind < 3; ind++)
        {
            // The extra vector's x is 9 - 1.2 × ind: 9, 7.8 and 6.6 for the three effects.
            ai3SP.ListAction.Add(new ObjWAtk.AtkAction(
                this.efcCutter, new Vector2(1f, -0.5f), EA_03.FEfcInfo, new Vector2(9f - (0.6f * 2 * ind), 0f)));    // エフェクト
        }
        // through is switched off after all three effects.
        ai3SP.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai3SP.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest));     // つぎの状態に移行するまで待つ

        // アタック/-- 突進 --/登録
        this.objWAtk.ListAtkInfo.Add(ai3SP);

        // --------------------------------------------------------------

        // 突進攻撃
        ObjWAtk.AtkInfo ai3F = new ObjWAtk.AtkInfo();

        // CutterSP script: seven cutter effects, ending with a 0.3 tail in place of
        // EA_03.TimeRest.
        ai3F.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));                        // アニメーション移行\到達時間込み
        ai3F.ListAction.Add(new ObjWAtk.AtkAction(0.1f));                                   // 攻撃判定発生時間
        ai3F.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-9.5f, 0f), ObjWAtk.Kinds.move));
        ai3F.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        ai3F.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));                // アクションまで待つ

        // 突進攻撃(3)(CutterPart)
        for (int ind = 0; ind < 7; ind++)
        {
            // The extra vector's x is 13 - 1.1 × ind: 13, 11.9, 10.8, 9.7, 8.6, 7.5 and 6.4.
            ai3F.ListAction.Add(
                new ObjWAtk.AtkAction(this.efcCutter, new Vector2(1f, -0.5f), EA_03.FEfcInfo,
                new Vector2(13f - (0.55f * 2 * ind), 0f)));    // エフェクト
        }
        // through is switched off after the seventh effect.
        ai3F.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        // リズムをとるためのタイマー設定/アクションとほぼ同等の時間にすること
        ai3F.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + 0.3f));                // つぎの状態に移行するまで待つ

        // アタック/-- 突進 --/登録
        this.objWAtk.ListAtkInfo.Add(ai3F);

        // --------------------------------------------------------------

        // 一閃攻撃旧
        ObjWAtk.AtkInfo ai4 = new ObjWAtk.AtkInfo();

        // Itt script: sound, then 0.117 later the Itt picture and through on, and at
        // EA_04.TimeSetEfc a mirrored pair of effects at x ±0.7.
        ai4.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));                         // アニメーション移行\到達時間込み
        ai4.ListAction.Add(new ObjWAtk.AtkAction(this.seHSG));
        ai4.ListAction.Add(new ObjWAtk.AtkAction(0.117f));                                  // 攻撃判定発生時間
        ai4.ListAction.Add(new ObjWAtk.AtkAction(pictItt, PI_ITT));
        ai4.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        ai4.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc - 0.117f));               // アクションまで待つ

        // 一閃
        ai4.ListAction.Add(new ObjWAtk.AtkAction(this.efcSB_R, new Vector2(0.7f, -0.1f), EA_04.FEfcInfo));
        // The left effect mirrors the right one at x -0.7 with the same EA_04 info.
        ai4.ListAction.Add(new ObjWAtk.AtkAction(this.efcSB_L, new Vector2(-0.7f, -0.1f), EA_04.FEfcInfo));
        // through off and ObjWAtk.State.armor off come right after the pair, before the final
        // float step.
        ai4.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        ai4.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, false));
        // つぎの状態に移行するまで待つ
        ai4.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest));       

        // アタック/-- 一閃 --/登録
        this.objWAtk.ListAtkInfo.Add(ai4);

        // --------------------------------------------------------------

        // 一閃攻撃(二段)
        ObjWAtk.AtkInfo ai4D = new ObjWAtk.AtkInfo();

        // IttD script: the Itt opening with EA_04D values, then a second sound, picture and effect
        // pair.
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(EA_04D.AnmAtkInt));                       // アニメーション移行\到達時間込み
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(this.seHSG));
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(0.117f));                                 // 攻撃判定発生時間
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(pictItt, PI_ITT));
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(EA_04D.TimeSetEfc - 0.117f));             // アクションまで待つ

        // 一閃
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(this.efcSB_R, new Vector2(0.7f, -0.1f), EA_04D.FEfcInfo));
        // Left half of the first pair, mirroring efcSB_R at x -0.7.
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(this.efcSB_L, new Vector2(-0.7f, -0.1f), EA_04D.FEfcInfo));

        // The second stage starts right after the first pair.
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(this.seHSG));
        // 0.1 + 0.4 = 0.5 s separate the two pairs.
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        // The Itt picture appears again for the second stage.
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(pictItt, PI_ITT));
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(0.4f));

        // 一閃（終了）
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(this.efcSB_R, new Vector2(0.7f, -0.3f), EA_04D.FEfcInfo));
        // The second pair sits at y -0.3 instead of -0.1.
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(this.efcSB_L, new Vector2(-0.7f, -0.3f), EA_04D.FEfcInfo));
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        // The tail that follows subtracts the 0.5 gap, so the float steps total EA_04D.TimeSetEfc
        // + TimeAftEfc + TimeRest, as Itt does with EA_04.
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, false));
        // つぎの状態に移行するまで待つ
        ai4D.ListAction.Add(new ObjWAtk.AtkAction(EA_04D.TimeAftEfc + EA_04D.TimeRest - 0.5f));       

        // アタック/-- 一閃(二段) --/登録
        this.objWAtk.ListAtkInfo.Add(ai4D);
    }

    /// <summary>
    /// Fills the three PictInfo instances once from Start, before SetAtkInfo queues PI_GAIN02 and
    /// PI_ITT and before any SetCrg call uses PI_ZAN.
    /// </summary>
    private void SetPictInfo()
    {
        this.PI_ZAN.Init(new Vector2(0f, 0f), 0f,
            0.283f, true);
        this.PI_GAIN02.Init(new Vector2(0f, -0.2f), 0f,
            0.283f, false);
        this.PI_ITT.Init(new Vector2(0f, 1f), 0f,
            0.617f, false);
    }
}
