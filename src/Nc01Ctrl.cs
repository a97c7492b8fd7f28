/*
 * Runs one small enemy whose behaviour depends on enemyCtrl.ChType: COW, BSK and SCM get their own
 * routines, and any other value uses the NAT ones. Update dispatches on enemyCtrl.State. While the
 * state is Normal and TimerAct has run out it calls CheckAI; in the dodge, attack and charge
 * states it drives a worker until the worker reports completion, and then EndAct records the
 * action in befAct and restores Normal. Each AI routine sets a tactic from Situation and, once
 * TimerResetNext has expired, rerolls by distance band to queue a kick or hat in indexNextAttck,
 * charge, dodge or wait. CheckSetAtk launches the queued attack when the player is in reach, and
 * CheckMoveReAct, about every 0.1 s, may answer objPLSeek.CheckInRangePLEfc with a dodge or
 * charge.
 */
using UnityEngine;

/*
 * nc01コントローラクラス
 */

public class Nc01Ctrl : EnemyBase
{
    //行動前の行動
    private enum EnBefAct
    {
        /// <summary>
        /// The last completed action, stored in befAct by EndAct or SetWait. The selectors read it
        /// so they do not repeat a charge, dodge or wait twice in a row.
        /// </summary>
        NONE,   //無し
        ATK,    //攻撃
        CRG,    //チャージ
        DOG,    //回避
        WAIT    //待機
    }

    //攻撃の種類
    private enum EnAtkInd
    {
        /// <summary>
        /// These values double as attack indexes: Kick is 0 and Hat is 1, matching the literals
        /// assigned to indexNextAttck and the order in which SetAtkInfo adds entries to
        /// objWAtk.ListAtkInfo. None, which is 2, means no attack is queued, and CheckSetAtk then
        /// returns false.
        /// </summary>
        Kick,   //キック
        Hat,    //帽子コイン
        None    //不定
    }

    //チャージ
    private enum EnTypeCrg
    {
        /// <summary>
        /// Selects the turn SetCrg makes before entering Charge. BACK turns when the player is
        /// found in front, NORMAL turns when they are not, and NO_CRG makes no turn but still
        /// enters Charge.
        /// </summary>
        BACK,   //バック後攻撃
        NORMAL, //フロント攻撃
        NO_CRG  //攻撃しない
    }

    private static readonly float MAX_HP = 50.0f;           //最大HP
    private static readonly float TIME_WARNING = 5.0f;      //ピンチ時間
    private static readonly float TIME_ANM_DMG = 0.267f;    //被ダメージアニメ時間

    #region クラス内定数

    private static readonly float FORCE_RUN = 98.0f;   //走る力の大きさ
    private static readonly float SPEED_MAX_RUN = 3.0f;   //走る速度最大

    private static readonly float TIME_DOG = 0.417f; //回避時間　移動は0.25秒
    private static readonly float TIME_CRG = 0.350f;   //突進時間
    private static readonly float SPEED_IV_CRG = 18.0f; //突進速度

    /// <summary>
    /// Uses the Kick index. CheckSetAtk reads its RangeMax and TimeAll, and SetAtkInfo builds the
    /// kick action list from its animation and timing fields.
    /// </summary>
    private static readonly ElemAtk EA_01
        = new ElemAtk((int)EnAtkInd.Kick, 0.717f, 0.317f, 0.700f, 2.1f, 0.0f,
                    new EfcData.EfcInfo(
                        EfcData.attribute.blow,     //打で
                        ObjShake.Impacts.mid,       //中くらいの衝撃
                        new Vector2(5.0f, 0.0f),    //ノックバック力
                        30.0f,                      //空中ブロックで相殺
                        EfcData.StopPwrs.heavy,     //ブロック硬直は重い
                        true));                     //吸収値+1

    /// <summary>
    /// The hat counterpart of EA_01. AIAtkSelectNat also compares its RangeMax with the player
    /// distance to queue a hat when the player is not in front.
    /// </summary>
    private static readonly ElemAtk EA_02
        = new ElemAtk((int)EnAtkInd.Hat, 0.617f, 0.317f, 0.850f, 2.1f, 0.0f,
                    new EfcData.EfcInfo(
                        EfcData.attribute.slash,    //斬で
                        ObjShake.Impacts.low,       //弱い衝撃
                        new Vector2(0.0f, 0.0f),    //ノックバック力なし
                        20.0f,                      //空中ブロックで相殺
                        EfcData.StopPwrs.light,     //ブロック硬直は軽い
                        true));                     //吸収値+1

    #endregion

    //攻撃エフェクトのオブジェクトデータ
    public GameObject sdw;
    public GameObject efcNc01;
    public GameObject efcNc02;

    /// <summary>
    /// Lets CheckMoveReAct react. That check clears it when it lets the enemy move on, and Update
    /// sets it again on any frame where enemyCtrl.FlagStan is true.
    /// </summary>
    private bool       flagMoveReAct = true;
    private ObjWDogCrg objWDogCrg;
    /// <summary>
    /// Set by SetDog and passed to objWDogCrg.WorkDog on every dodge frame.
    /// </summary>
    private int        valDogKey;
    /// <summary>
    /// Seconds until the selectors may reroll; zero lets the next AI tick choose again.
    /// </summary>
    private float      TimerResetNext;
    /// <summary>
    /// A one-shot latch so the DontFight setup in Update runs once.
    /// </summary>
    private bool       flagDNFInit;
    /// <summary>
    /// Accumulates frame time so CheckMoveReAct runs about every 0.1 s while the state is Normal.
    /// </summary>
    private float      TimerMoveReAct;
    /// <summary>
    /// The remaining wait time set by SetWait; while it is positive, CheckMoveReAct reacts more
    /// often. It is counted down at the end of every Update that does not return early.
    /// </summary>
    private float      TimerAR;
    private EnBefAct   befAct;

    #region Startメソッド

    // Start is called before the first frame update
    void Start()
    {
        //EnemyCtrl初期化
        enemyCtrl = GetComponent<EnemyCtrl>();

        //エリア遷移に必要な情報を取得する
        BasicInfo bi = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
                                     new FindInfo(5.0f, 2.5f,
                                                  World.SIZE_1MAP, 7.5f));
        // Only COW and BSK get SearchInfo values; every other type passes null to Init.
        SearchInfo si = null;
        if (enemyCtrl.ChType == EnEnm.ChTypes.COW)
        {
            si = new SearchInfo(0.75f, 1.0f);
        }
        else if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
        {
            si = new SearchInfo(1.5f, 0.25f);
        }
        Init(bi, si);

        //独自コンポーネントの設定
        objWDogCrg = GetComponent<ObjWDogCrg>();

        //EnemyCtrlの追加初期化
        enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);

        //インスタンスの初期化
        objWDogCrg.Init();

        //値の初期化
        objWDogCrg.SetElement(TIME_DOG, TIME_CRG, 0.0f, SPEED_IV_CRG, 1.5f);
        // SetAtkInfo appends the kick and hat action lists to objWAtk.ListAtkInfo after
        // objWAtk.Init has run.
        objWAtk.Init();
        SetAtkInfo();
    }

    #endregion

    #region Updateメソッド

    // Update is called once per frame
    void Update()
    {
        //Dont_Fight戦闘
        if (enemyCtrl.State == BasePECtrl.States.DontFight && !flagDNFInit)
        {
            // Returning here skips the rest of this frame, including the TimerAR countdown. Later
            // DontFight frames fall through to UpdateEx.
            flagDNFInit = true;

            //DONTFIGHT時の処理
            objWStdRun.SetRunOff();
            AiMove = EnMove.wait;
            return;
        }

        //PC戦闘で、且つ有効時間内
        if (UpdateEx())
        {
            //通常状態なら戦闘AIチェック＆一定時間経過後実行
            if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0.0f)
            {
                // CheckSetAtk sets TimerAct to the launched attack's TimeAll, so CheckAI is
                // skipped until TimerAct is back at or below zero.
                CheckAI();
            }

            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                //スタンを攻撃されたら
                bool  resMR = false;
                // The move reaction check runs once each time 0.1 s of Normal-state time has built
                // up, and the timer goes back to zero when it fires.
                if (TimerMoveReAct < 0.1f)
                {
                    TimerMoveReAct += Time.deltaTime;
                    if (TimerMoveReAct >= 0.1f)
                    {
                        TimerMoveReAct = 0.0f;
                        // A true result means a dodge or charge was just started, so WorkNormal is
                        // skipped for this frame.
                        resMR = CheckMoveReAct();
                    }
                }

                //スタンを攻撃されたら
                if (!resMR)
                {
                    //スタン or スタンからの復帰を取得
                    if (enemyCtrl.FlagStan) flagMoveReAct = true;

                    WorkNormal();
                }
            }
            else if (enemyCtrl.State == BasePECtrl.States.Dodge)
            {
                //回避処理
                if (objWDogCrg.WorkDog(valDogKey)) EndAct(EnBefAct.DOG);
            }
            else if (enemyCtrl.State == BasePECtrl.States.Attck)
            {
                //攻撃処理
                if (WorkAttck()) EndAct(EnBefAct.ATK);
            }
            else if (enemyCtrl.State == BasePECtrl.States.Charge)
            {
                //チャージ処理
                if (objWDogCrg.WorkCrg(false)) EndAct(EnBefAct.CRG);
            }
        }

        //待機終了タイマーを進める
        if (TimerAR > 0.0f) TimerAR -= Time.deltaTime;
    }

    #endregion

    //戦闘AI選択処理
    private void CheckAI()
    {
        // Any ChType other than COW, BSK or SCM falls through to AINat.
        if (enemyCtrl.ChType == EnEnm.ChTypes.COW)
        {
            AICow();
        }
        else if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
        {
            AIBsk();
        }
        else if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            AIScm();
        }
        else
        {
            AINat();
        }

        // TimerResetNext drops only here, after the routine has run, so it counts down only on
        // frames where CheckAI is called.
        if (TimerResetNext > 0.0f)
        {
            TimerResetNext -= Time.deltaTime;
        }
    }

    //戦闘AIここから（nat）
    private void AINat()
    {
        //視覚探知範囲に入っているかどうかで、方向タクティクスを替える
        if (Situation == Situations.Find)
        {
            // On Find the NAT routine switches to B_Active. On Lost it calls ReserveRTB with 1.0
            // unless S_RTB is already the tactic. The other three routines follow the same shape:
            // BSK uses B_Active with 0.5, SCM B_Passive with 0.1, and COW B_Passive with 3.0.
            SetTactics(EnTactics.B_Active);
        }
        else if (Situation == Situations.Lost)
        {
            if (GetTactics() != EnTactics.S_RTB) ReserveRTB(1.0f);
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0.0f) AIAtkSelectNat();

            // This check runs on every AI tick, not only after a reroll. A queued attack therefore
            // keeps being retried until the player is in reach or the next reroll replaces it.
            if (CheckSetAtk())
            {
                //攻撃を選択した際はタイマーリセット
                TimerResetNext = 0.0f;
            }
            else
            {
                //通常処理
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    // After OrientedPlayer, B_Active moves; B_Leave also calls OrientedPlayerRe
                    // and then moves; any other tactic waits.
                    objPLSeek.OrientedPlayer();
                    if (GetTactics() == EnTactics.B_Active)
                    {
                        AiMove = EnMove.move;
                    }
                    else if (GetTactics() == EnTactics.B_Leave)
                    {
                        objPLSeek.OrientedPlayerRe();
                        AiMove = EnMove.move;
                    }
                    else AiMove = EnMove.wait;
                }
            }
        }
    }

    //戦闘AIここから（bsk）
    private void AIBsk()
    {
        //視覚探知範囲に入っているかどうかで、方向タクティクスを替える
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Active);
        }
        else if (Situation == Situations.Lost)
        {
            if (GetTactics() != EnTactics.S_RTB)
            {
                // Random.Range(0, 3) yields 0, 1 or 2. So when the player is still found in front,
                // two times in three the lost case enters Charge directly, without the turn or the
                // reset of queued attack and timer that SetCrg would do.
                ReserveRTB(0.5f);

                //探知見失ったので、一定確率でチャージ攻撃
                if (objPLSeek.CheckPlayerFind() && Random.Range(0, 3) <= 1)
                {
                    enemyCtrl.SetState(BasePECtrl.States.Charge);
                }
            }
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0.0f) AIAtkSelectBsk();

            if (CheckSetAtk())
            {
                //攻撃を選択した際はタイマーリセット
                TimerResetNext = 0.0f;
            }
            else
            {
                //通常処理
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    objPLSeek.OrientedPlayer();
                    if (GetTactics() == EnTactics.B_Active)
                    {
                        AiMove = EnMove.move;
                    }
                    else if (GetTactics() == EnTactics.B_Leave)
                    {
                        objPLSeek.OrientedPlayerRe();
                        AiMove = EnMove.move;
                    }
                    else AiMove = EnMove.wait;
                }
            }
        }
    }

    //戦闘AIここから（scm）
    private void AIScm()
    {
        //視覚探知範囲に入っているかどうかで、方向タクティクスを替える
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Passive);
        }
        else if (Situation == Situations.Lost)
        {
            if (GetTactics() != EnTactics.S_RTB) ReserveRTB(0.1f);
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0.0f) AIAtkSelectScm();

            if (CheckSetAtk())
            {
                //攻撃を選択した際はタイマーリセット
                TimerResetNext = 0.0f;
            }
            else
            {
                //前を向くだけ
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    // In this routine SCM never moves: it only calls OrientedPlayer and waits, so
                    // all its motion comes from dodges.
                    objPLSeek.OrientedPlayer();
                    AiMove = EnMove.wait;
                }
            }
        }
    }

    //戦闘AIここから（cow）
    private void AICow()
    {
        //視覚探知範囲に入っているかどうかで、方向タクティクスを替える
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Passive);
        }
        else if (Situation == Situations.Lost)
        {
            if (GetTactics() != EnTactics.S_RTB) ReserveRTB(3.0f);
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0.0f) AIAtkSelectCow();

            if (CheckSetAtk())
            {
                //攻撃を選択した際はタイマーリセット
                TimerResetNext = 0.0f;
            }
            else
            {
                //通常処理
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    // Here B_Leave calls only OrientedPlayerRe, without the OrientedPlayer call
                    // that precedes it in the NAT and BSK routines.
                    if (GetTactics() == EnTactics.B_Leave)
                    {
                        objPLSeek.OrientedPlayerRe();
                        AiMove = EnMove.move;
                    }
                    else
                    {
                        objPLSeek.OrientedPlayer();
                        if (GetTactics() == EnTactics.B_Active)
                        {
                            AiMove = EnMove.move;
                        }
                        else AiMove = EnMove.wait;
                    }
                }
            }
        }
    }

    #region 戦闘AI selectここから

    //戦闘AI selectここから（nat）
    private void AIAtkSelectNat()
    {
        // When this is set, the tactic roll has already queued an attack, and the distance-band
        // roll below is skipped.
        bool flagSkippedMove = false;

        //プレイヤーが後ろに回った際の前後に対する個人差
        bool isBackToWarld = objPLSeek.CheckCTW(transform.position.x);
        bool isOutOfOriginalPlace = objPLSeek.CheckOOO(transform.position.x);

        // Random.Range(0, 100) gives 0 to 99, so each lot < n test covers n percent. On the first
        // roll, lots 0–9 advance if isOutOfOriginalPlace or CheckCTW holds; otherwise the enemy
        // retreats with a hat queued and a 0.5–0.7 s reroll delay. Lots 10–99 advance.
        int lot = Random.Range(0, 100);

        if (lot < 10)
        {
            //原則前進しない
            if (isOutOfOriginalPlace || objPLSeek.CheckCTW(transform.position.x))
            {
                SetTactics(EnTactics.B_Active);
            }
            else
            {
                //後退
                SetTactics(EnTactics.B_Leave);
                TimerResetNext = Random.Range(0.5f, 0.7f);
                indexNextAttck = 1;

                flagSkippedMove = true;
            }
        }
        else
        {
            //前進
            SetTactics(EnTactics.B_Active);

            // When the player is not in front, lots 10–39 queue a hat if the distance is within
            // EA_02.RangeMax; otherwise the enemy turns around.
            if (!objPLSeek.CheckPlayerFind())
            {
                if (objPLSeek.Distance <= EA_02.RangeMax && lot < 40)
                {
                    //攻撃が届くなら？
                    indexNextAttck = 1;

                    // TimerResetNext is not set on this path. It is still at or below zero, so the
                    // next tick rerolls unless the hat fires first.
                    flagSkippedMove = true;
                }
                else
                {
                    //プレイヤーが後ろなら、一定確率でターンして攻撃
                    objData.SetTurn();
                }
            }
        }

        //攻撃選択
        lot = Random.Range(0, 100);
        // A fresh roll picks the action by distance band: over 4.1, over 2.1, or 2.1 and below.
        // Each band sets its own reroll delay first, but SetCrg and SetDog then zero it and
        // SetWait replaces it with the wait length, so the band delay stands only when an attack
        // is queued.
        if (!flagSkippedMove)
        {
            if (objPLSeek.Distance > 4.1f)
            {
                //距離が遠いなら
                TimerResetNext = Random.Range(1.5f, 2.0f);

                // Far band: 0–29 charge. 30–49 wait 0.4–0.9 s, or kick if the last action was a
                // wait. 50–89 keep a queued kick, otherwise charge. 90–99 hat.
                if (lot < 30)
                {
                    //チャージ
                    SetCrg(EnTypeCrg.NORMAL);
                }
                else if (lot < 50)
                {
                    //連続で待機しない
                    if (befAct != EnBefAct.WAIT)
                    {
                        SetWait(Random.Range(0.4f, 0.9f));
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 90)
                {
                    //連続で蹴らない
                    if (indexNextAttck == 0)
                    {
                        indexNextAttck = 0;
                    }
                    else
                    {
                        //またはチャージ
                        SetCrg(EnTypeCrg.NORMAL);
                    }
                }
                else
                {
                    //見た目重視で振り回し
                    indexNextAttck = 1;
                }
            }
            else if (objPLSeek.Distance > 2.1f)
            {
                //距離が中くらいなら
                TimerResetNext = Random.Range(1.2f, 1.6f);

                // Middle band: 0–14 charge, or kick if the last action was a charge. 15–19 wait
                // 0.4–0.7 s, or kick right after a wait. 20–59 kick. 60–89 hat. 90–99 dodge with
                // goFront.
                if (lot < 15)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        //チャージ
                        SetCrg(EnTypeCrg.NORMAL);
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 20)
                {
                    //連続で待機しない
                    if (befAct != EnBefAct.WAIT)
                    {
                        SetWait(Random.Range(0.4f, 0.7f));
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 60)
                {
                    //蹴る
                    indexNextAttck = 0;
                }
                else if (lot < 90)
                {
                    //見た目重視で振り回し
                    indexNextAttck = 1;
                }
                else
                {
                    //怖いので回避（プレイヤーに向き合う）
                    SetDog(true);
                }
            }
            else
            {
                //距離が近いなら
                TimerResetNext = Random.Range(1.0f, 1.4f);

                // Near band, 0–9: charge NORMAL, or BACK when isBackToWarld holds. 10–19: charge
                // BACK unless isOutOfOriginalPlace. Both fall back to a kick when the last action
                // was a charge.
                if (lot < 10)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        if (!isBackToWarld)
                        {
                            //前進
                            SetCrg(EnTypeCrg.NORMAL);
                        }
                        else
                        {
                            //後退
                            SetCrg(EnTypeCrg.BACK);
                        }
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 20)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        if (!isOutOfOriginalPlace)
                        {
                            //プレイヤーが何処にいても後退
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            //前進
                            SetCrg(EnTypeCrg.NORMAL);
                        }
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 50)
                {
                    //連続で帽子攻撃しない
                    if (indexNextAttck != 0)
                    {
                        // 20–49: any index other than a queued kick becomes a kick, and a queued
                        // kick becomes a hat. 50–79 does the mirror image toward the hat.
                        indexNextAttck = 0;
                    }
                    else
                    {
                        //またはキック
                        indexNextAttck = 1;
                    }
                }
                else if (lot < 80)
                {
                    //連続で蹴らない
                    if (indexNextAttck != 1)
                    {
                        // 80–89 dodge without goFront and 90–99 dodge with goFront, unless the
                        // last action was a dodge or isBackToWarld holds; in that case a hat is
                        // queued.
                        indexNextAttck = 1;
                    }
                    else
                    {
                        //またはハット
                        indexNextAttck = 0;
                    }
                }
                else if (lot < 90)
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG && !isBackToWarld)
                    {
                        //プレイヤーが前にいるなら
                        SetDog(false);
                    }
                    else indexNextAttck = 1;
                }
                else
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG && !isBackToWarld)
                    {
                        //前面から攻撃
                        SetDog(true);
                    }
                    else indexNextAttck = 1;
                }
            }
        }
    }

    //戦闘AI selectここから（bsk）
    private void AIAtkSelectBsk()
    {
        int addLot = 0;

        //プレイヤーが後ろに回った際の前後に対する個人差
        bool isBackToWarld = objPLSeek.CheckCTW(transform.position.x);
        bool isOutOfOriginalPlace = objPLSeek.CheckOOO(transform.position.x);

        // A single roll, 0 to 99, picks the action. The near band uses the same table as
        // AIAtkSelectNat, while the far and middle bands differ.
        int lot = Random.Range(0, 100);

        //常に前進
        if (GetTactics() != EnTactics.B_Active)
        {
            // BSK has no tactic roll and always advances.
            SetTactics(EnTactics.B_Active);
        }

        //攻撃選択
        if (addLot == 0)
        {
            if (objPLSeek.Distance > 4.1f)
            {
                //距離が遠いなら
                TimerResetNext = Random.Range(1.5f, 2.0f);

                // Far band: 0–49 charge. 50–59 dodge with goFront, or kick right after a dodge.
                // 60–89 keep a queued kick, otherwise charge. 90–99 hat.
                if (lot < 50)
                {
                    //チャージ
                    SetCrg(EnTypeCrg.NORMAL);
                }
                else if (lot < 60)
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG)
                    {
                        //プレイヤーが前にいるなら
                        SetDog(true);
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 90)
                {
                    //連続で蹴らない
                    if (indexNextAttck == 0)
                    {
                        indexNextAttck = 0;
                    }
                    else
                    {
                        //またはチャージ
                        SetCrg(EnTypeCrg.NORMAL);
                    }
                }
                else
                {
                    //見た目重視で振り回し
                    indexNextAttck = 1;
                }
            }
            else if (objPLSeek.Distance > 2.1f)
            {
                //距離が中くらいなら
                TimerResetNext = Random.Range(1.2f, 1.6f);

                // Middle band: 0–9 charge, or kick right after a charge. 10–49 kick. 50–79 hat.
                // 80–99 dodge with goFront. There is no wait option.
                if (lot < 10)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        //チャージ
                        SetCrg(EnTypeCrg.NORMAL);
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 50)
                {
                    //蹴る
                    indexNextAttck = 0;
                }
                else if (lot < 80)
                {
                    //見た目重視で振り回し
                    indexNextAttck = 1;
                }
                else
                {
                    //怖いので回避（プレイヤーに向き合う）
                    SetDog(true);
                }
            }
            else
            {
                //距離が近いなら
                TimerResetNext = Random.Range(1.0f, 1.4f);

                // Same near-band table as AIAtkSelectNat.
                if (lot < 10)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        if (!isBackToWarld)
                        {
                            //前進
                            SetCrg(EnTypeCrg.NORMAL);
                        }
                        else
                        {
                            //後退
                            SetCrg(EnTypeCrg.BACK);
                        }
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 20)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        if (!isOutOfOriginalPlace)
                        {
                            //プレイヤーが何処にいても後退
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            //前進
                            SetCrg(EnTypeCrg.NORMAL);
                        }
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 50)
                {
                    //連続で帽子攻撃しない
                    if (indexNextAttck != 0)
                    {
                        indexNextAttck = 0;
                    }
                    else
                    {
                        //またはキック
                        indexNextAttck = 1;
                    }
                }
                else if (lot < 80)
                {
                    //連続で蹴らない
                    if (indexNextAttck != 1)
                    {
                        indexNextAttck = 1;
                    }
                    else
                    {
                        //またはハット
                        indexNextAttck = 0;
                    }
                }
                else if (lot < 90)
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG && !isBackToWarld)
                    {
                        //プレイヤーが前にいるなら
                        SetDog(false);
                    }
                    else indexNextAttck = 1;
                }
                else
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG && !isBackToWarld)
                    {
                        //前面から攻撃
                        SetDog(true);
                    }
                    else indexNextAttck = 1;
                }
            }
        }
    }

    //戦闘AI selectここから（scm）
    private void AIAtkSelectScm()
    {
        int addLot = 0;

        // SCM stays B_Passive and splits its choice only at a distance of 2.1.
        int lot = Random.Range(0, 100);

        //PASSIVE（前を向くだけ）へ
        if (GetTactics() != EnTactics.B_Passive)
        {
            SetTactics(EnTactics.B_Passive);
        }

        //攻撃選択
        if (addLot == 0)
        {
            if (objPLSeek.Distance > 2.1f)
            {
                //距離が中くらいなら
                TimerResetNext = Random.Range(1.0f, 1.5f);

                // Beyond 2.1: 0–14 wait 0.7–1.4 s, otherwise dodge without goFront. This selector
                // never charges.
                if (lot < 15)
                {
                    //待機して様子見
                    SetWait(Random.Range(0.7f, 1.4f));
                }
                else
                {
                    //怖いので回避
                    SetDog(false);
                }
            }
            else
            {
                //距離が近いなら
                TimerResetNext = Random.Range(1.0f, 1.4f);

                // Within 2.1: 0–9 dodge, or kick right after a dodge. 10–19 kick unless a kick is
                // queued, in which case hat. 20–99 hat unless a hat is queued, in which case
                // dodge.
                if (lot < 10)
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG)
                    {
                        //怖いので回避
                        SetDog(false);
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 20)
                {
                    //連続で帽子攻撃しない
                    if (indexNextAttck != 0)
                    {
                        indexNextAttck = 0;
                    }
                    else
                    {
                        //またはキック
                        indexNextAttck = 1;
                    }
                }
                else
                {
                    //連続で蹴らない
                    if (indexNextAttck != 1)
                    {
                        indexNextAttck = 1;
                    }
                    else
                    {
                        //怖いので回避
                        SetDog(false);
                    }
                }
            }
        }
    }

    //戦闘AI selectここから（cow）
    private void AIAtkSelectCow()
    {
        bool flagSkippedMove = false;

        //プレイヤーが後ろに回った際の前後に対する個人差
        bool isBackToWarld = objPLSeek.CheckCTW(transform.position.x);
        bool isOutOfOriginalPlace = objPLSeek.CheckOOO(transform.position.x);

        // First roll, for the tactic. When isOutOfOriginalPlace or CheckCTW holds: if
        // isOutOfOriginalPlace is true and CheckPlayerFind(3.0f) succeeds, the enemy charges and
        // skips the second roll. Otherwise 0–9 advance, 10–39 retreat, and 40–99 hold B_Passive.
        int lot = Random.Range(0, 100);

        //プレイヤーが後ろに回った際の前後に対する個人差
        if (isOutOfOriginalPlace || objPLSeek.CheckCTW(transform.position.x))
        {
            if (isOutOfOriginalPlace && objPLSeek.CheckPlayerFind(3.0f))
            {
                //プレイヤーが近いならチャージ攻撃
                SetCrg(EnTypeCrg.NORMAL);

                // SetCrg has already zeroed TimerResetNext, so the first AI tick after the charge
                // rerolls.
                flagSkippedMove = true;
            }
            else if (lot < 10)
            {
                //原則逃げない
                SetTactics(EnTactics.B_Active);
            }
            else if (lot < 40)
            {
                //逃げる
                SetTactics(EnTactics.B_Leave);
            }
            else
            {
                //不動
                SetTactics(EnTactics.B_Passive);
            }
        }
        else if (lot < 20)
        {
            //逃げてたら不動、前進してたら逃げる
            if (GetTactics() == EnTactics.B_Leave)
            {
                // In the other case, 0–19 turns B_Leave into B_Passive and any other tactic into
                // B_Leave. 20–29 turns B_Leave into B_Active and any other tactic into B_Leave.
                // 30–99 always leaves.
                SetTactics(EnTactics.B_Passive);
            }
            else
            {
                SetTactics(EnTactics.B_Leave);
            }
        }
        else if (lot < 30)
        {
            //逃げてたら前進、前進してたら逃げる
            if (GetTactics() == EnTactics.B_Leave)
            {
                SetTactics(EnTactics.B_Active);
            }
            else
            {
                SetTactics(EnTactics.B_Leave);
            }
        }
        else
        {
            //前進してたら逃げる
            SetTactics(EnTactics.B_Leave);
        }

        //攻撃選択
        lot = Random.Range(0, 100);
        if (!flagSkippedMove)
        {
            if (objPLSeek.Distance > 4.1f)
            {
                //距離が遠いなら
                TimerResetNext = Random.Range(1.5f, 2.0f);

                // Far band: 0–19 charge. 20–39 wait 0.4–0.9 s, or kick right after a wait. 40–69
                // kick. 70–99 hat.
                if (lot < 20)
                {
                    //チャージ
                    SetCrg(EnTypeCrg.NORMAL);
                }
                else if (lot < 40)
                {
                    //連続で待機しない
                    if (befAct != EnBefAct.WAIT)
                    {
                        SetWait(Random.Range(0.4f, 0.9f));
                    }
                    else
                    {
                        //蹴る
                        indexNextAttck = 0;
                    }
                }
                else if (lot < 70)
                {
                    //蹴る
                    indexNextAttck = 0;
                }
                else
                {
                    //見た目重視で振り回し
                    indexNextAttck = 1;
                }
            }
            else if (objPLSeek.Distance > 2.1f)
            {
                //距離が中くらいなら
                TimerResetNext = Random.Range(1.2f, 1.6f);

                // Middle band: 0–19 charge, or kick right after a charge. 20–59 kick. 60–89 hat.
                // 90–99 dodge without goFront.
                if (lot < 20)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        //チャージ
                        SetCrg(EnTypeCrg.NORMAL);
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 60)
                {
                    //蹴る
                    indexNextAttck = 0;
                }
                else if (lot < 90)
                {
                    //見た目重視で振り回し
                    indexNextAttck = 1;
                }
                else
                {
                    //怖いので後退
                    SetDog(false);
                }
            }
            else
            {
                //距離が近いなら
                TimerResetNext = Random.Range(1.0f, 1.4f);

                // Near band: like AIAtkSelectNat but with wider charge bands at 0–19 and 20–39,
                // and the kick and hat alternation at 40–59 and 60–79.
                if (lot < 20)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        if (!isBackToWarld)
                        {
                            //前進
                            SetCrg(EnTypeCrg.NORMAL);
                        }
                        else
                        {
                            //後退
                            SetCrg(EnTypeCrg.BACK);
                        }
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 40)
                {
                    //連続でチャージしない
                    if (befAct != EnBefAct.CRG)
                    {
                        if (!isOutOfOriginalPlace)
                        {
                            //プレイヤーが何処にいても後退
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            //前進
                            SetCrg(EnTypeCrg.NORMAL);
                        }
                    }
                    else indexNextAttck = 0;
                }
                else if (lot < 60)
                {
                    //連続で帽子攻撃しない
                    if (indexNextAttck != 0)
                    {
                        indexNextAttck = 0;
                    }
                    else
                    {
                        //またはキック
                        indexNextAttck = 1;
                    }
                }
                else if (lot < 80)
                {
                    //連続で蹴らない
                    if (indexNextAttck != 1)
                    {
                        indexNextAttck = 1;
                    }
                    else
                    {
                        //またはハット
                        indexNextAttck = 0;
                    }
                }
                else if (lot < 90)
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG && !isBackToWarld)
                    {
                        //プレイヤーが前にいるなら
                        SetDog(false);
                    }
                    else indexNextAttck = 1;
                }
                else
                {
                    //連続で回避しない
                    if (befAct != EnBefAct.DOG && !isBackToWarld)
                    {
                        //前面から攻撃
                        SetDog(true);
                    }
                    else indexNextAttck = 1;
                }
            }
        }
    }

    #endregion

    #region AI共通メソッド

    //攻撃を選択した場合は、座標移動を中止する処理を行う
    private bool CheckSetAtk()
    {
        // Reach and duration come from the queued attack's ElemAtk. With None, or any other index,
        // the method returns false without starting anything.
        float AtkRangeMax = 0.0f;
        float AtkTimeAll = 0.0f;
        bool res = false;
        bool flagIgnoreLR = false;

        //ヒットボックスが届くか判定して攻撃
        if (indexNextAttck == (int)EnAtkInd.Kick)
        {
            AtkRangeMax = EA_01.RangeMax;
            AtkTimeAll = EA_01.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.Hat)
        {
            AtkRangeMax = EA_02.RangeMax;
            AtkTimeAll = EA_02.TimeAll;
            flagIgnoreLR = true;
        }
        else return res;

        if (flagIgnoreLR)
        {
            // flagIgnoreLR picks the overload: the hat passes RangeMax twice to CheckPlayerFind,
            // while the kick passes it once.
            if (objPLSeek.CheckPlayerFind(AtkRangeMax, AtkRangeMax))
            {
                res = true;
            }
        }
        else
        {
            //プレイヤーがこちらが向いている方向にいれば攻撃を選択する
            if (objPLSeek.CheckPlayerFind(AtkRangeMax))
            {
                res = true;
            }
        }

        if (res)
        {
            //攻撃アニメ事前処理呼び出し
            objWAtk.WoakAtkPre();

            //チャージ攻撃へ　到達時間だけTimer処理しない
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;
            // TimerAct holds the attack's TimeAll, which keeps Update from calling CheckAI until
            // it has run down.
            TimerAct = AtkTimeAll;

            //アイドル状態とスタン時になる処理を行わない
            flagSetRun = true;
        }

        // indexNextAttck is not cleared here, so the selectors' repeat checks compare against the
        // attack just launched unless something else resets it.
        return res;
    }

    //移動再行動処理
    private bool CheckMoveReAct()
    {
        //移動方向を反対にしない
        bool res = true;

        //残機と反対がわにいるならば一定確率で'F'
        if (flagMoveReAct && objPLSeek.CheckInRangePLEfc(1.25f))
        {
            //攻撃対象を見た状態で反応させる
            if (!objPLSeek.CheckPlayerFind()) objData.SetTurn();

            //一定確率で移動抑制
            int lot = Random.Range(0, 100);
            // The turn above happens before the roll. While a SetWait wait is running: 0–29 dodge
            // without goFront; 30–39 dodge with goFront (SCM without it); 40–49 charge (SCM
            // suppresses instead); 50–99 suppress. With no wait running, only 0–9 dodge.
            // Suppressing clears flagMoveReAct, so no further reactions happen until
            // enemyCtrl.FlagStan sets it again.
            if (TimerAR > 0.0f)
            {
                if (lot < 30)
                {
                    //Fへ移動のみ
                    SetDog(false);
                }
                else if (lot < 40)
                {
                    //スキュラかキリン以外は、プレイヤーに向き合って回避
                    if (enemyCtrl.ChType != EnEnm.ChTypes.SCM)
                    {
                        SetDog(true);
                    }
                    else SetDog(false);
                }
                else if (lot < 50)
                {
                    //スキュラかキリン以外は、さらに攻撃
                    if (enemyCtrl.ChType != EnEnm.ChTypes.SCM)
                    {
                        SetCrg(EnTypeCrg.NORMAL);
                    }
                    else
                    {
                        //処理として抑制だが、移動する
                        flagMoveReAct = false;
                        res = false;
                    }
                }
                else
                {
                    //処理として抑制だが、移動する
                    flagMoveReAct = false;
                    res = false;
                }
            }
            else
            {
                //Fへ移動のみ
                if (lot < 10)
                {
                    SetDog(false);
                }
                else
                {
                    //処理として抑制だが、移動する
                    flagMoveReAct = false;
                    res = false;
                }
            }
        }
        else res = false;

        // Returns true only when a dodge or charge was started. It returns false when
        // flagMoveReAct is off, the range check fails, or the reaction is suppressed, and Update
        // then runs WorkNormal.
        return res;
    }

    //行動終了処理
    void EndAct(EnBefAct ba)
    {
        //一つ前の動作を記録して、通常状態に戻る
        befAct = ba;

        // befAct feeds the selectors' repeat checks. An action that ends while the player is not
        // found also calls ReserveRTB with 0.5 before Normal is restored.
        if (!enemyCtrl.FlagFindPL) ReserveRTB(0.5f);

        enemyCtrl.SetState(BasePECtrl.States.Normal);
    }

    //回避に変更する
    private void SetDog(bool goFront)
    {
        valDogKey = 0;
        // With goFront the key is objData.FlagLR cast to int; otherwise it stays 0.
        if(goFront)valDogKey = (int)objData.FlagLR;

        enemyCtrl.SetState(BasePECtrl.States.Dodge);

        indexNextAttck = (int)EnAtkInd.None;
        // Clearing the queued attack and the reroll timer makes the first AI tick after the dodge
        // pick a new action.
        TimerResetNext = 0.0f;
    }

    //チャージ攻撃に変更する
    private void SetCrg(EnTypeCrg type)
    {
        //攻撃対象を見る
        if (type == EnTypeCrg.NORMAL)
        {
            // NORMAL turns when the player is not found in front, and BACK turns when they are, so
            // the enemy faces toward or away from the player before charging.
            if (!objPLSeek.CheckPlayerFind()) objData.SetTurn();
        }
        else if (type == EnTypeCrg.BACK)
        {
            if (objPLSeek.CheckPlayerFind()) objData.SetTurn();
        }

        enemyCtrl.SetState(BasePECtrl.States.Charge);

        indexNextAttck = (int)EnAtkInd.None;
        // Same reset as SetDog: the first AI tick after the charge rerolls.
        TimerResetNext = 0.0f;
    }

    //待機に変更する
    private void SetWait(float time)
    {
        SetTactics(EnTactics.B_Passive);

        indexNextAttck = (int)EnAtkInd.None;
        // The wait consists of holding B_Passive and holding off rerolls for the given number of
        // seconds. TimerAR gets the same length, so CheckMoveReAct reacts more often for that
        // time. befAct is set here because a wait never passes through EndAct.
        TimerResetNext = time;
        TimerAR = time;

        //連続で待機しない用
        befAct = EnBefAct.WAIT;
    }

    #endregion

    private void SetAtkInfo()
    {
        //kick
        ObjWAtk.AtkInfo ai = new ObjWAtk.AtkInfo();
        // Entries run in list order. efcNc01 is the kick's single effect, and the last entry sums
        // TimeAftEfc and TimeRest.
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        ai.ListAction.Add(new ObjWAtk.AtkAction(efcNc01,
                                                new Vector2(0.72f, -0.6f),
                                                EA_01.FEfcInfo));
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));

        // Added first, so the kick is entry 0, matching EnAtkInd.Kick; the hat is added second as
        // entry 1.
        objWAtk.ListAtkInfo.Add(ai);

        //hat
        ai = new ObjWAtk.AtkInfo();
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
        // The hat spawns efcNc02 twice, at x offsets -0.7 and then 0.8, with a 0.1 entry between
        // them, so it produces one effect on each side of the enemy.
        ai.ListAction.Add(new ObjWAtk.AtkAction(efcNc02,
                                                new Vector2(-0.7f, -0.6f),
                                                EA_02.FEfcInfo)); //左
        ai.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        ai.ListAction.Add(new ObjWAtk.AtkAction(efcNc02,
                                                new Vector2(0.8f, -0.6f),
                                                EA_02.FEfcInfo)); //右
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));

        objWAtk.ListAtkInfo.Add(ai);
    }
}
