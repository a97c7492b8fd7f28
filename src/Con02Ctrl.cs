/*
 * Drives an enemy with one attack and a charge, with a normal or a BSK behaviour chosen by
 * enemyCtrl.ChType. Start fetches the sibling components and registers one attack sequence. Update
 * runs the AI only in the Normal state once TimerAct has run out; otherwise it advances the
 * attack, or the charge through objWDogCrg. The selection methods choose a tactic, may switch
 * straight into the Charge state, and always leave batAtk in indexNextAttck for CheckSetAtk.
 * EndAct tells the next AI pass whether an attack just ended, and that flag selects a different
 * set of odds.
 */
using UnityEngine;

using prj_com;

public class Con02Ctrl : EnemyBase
{
    public GameObject sdw;
    public GameObject efcBat;

    //基本
    private static readonly float MAX_HP = 30;
    private static readonly float TIME_WARNING = 5.0f;

    private static readonly float TIME_ANM_DMG = 0.267f;
    /// <summary>
    /// Distance at or under which the selection methods may choose a charge.
    /// </summary>
    private static readonly float POS_CRG_MAX = 3.5f;
    /// <summary>
    /// How far ahead the BSK variant looks for another enemy before charging.
    /// </summary>
    private static readonly float RANGE_PASSING = 2.75f;//ぶつかるか

    //特殊
    private static readonly float FORCE_RUN = 100;
    private static readonly float SPEED_MAX_RUN = 3;

    //ref
    private ObjENMSeek objENMSeek;
    private ObjWDogCrg objWDogCrg;

    //用待機
    private float TimerResetNext;

    private enum EnAtkInd
    {
        /// <summary>
        /// The only entry, so both selection methods always set indexNextAttck to 0; it matches the
        /// single sequence that SetAtkInfo adds.
        /// </summary>
        batAtk = 0,
    }//end: EnAtkInd

    /// <summary>エフェクト</summary>
    private static readonly ElemAtk EA_01 = new ElemAtk(0,
            0.617f, 0.317f, 0.3f, 2, 0,
            new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid,
            new Vector2(3, 0), 10,EfcData.StopPwrs.light,true));

    /// <summary>
    /// 初期化
    /// </summary>
    void Start()
    {
        enemyCtrl = GetComponent<EnemyCtrl>();
        //基本
        BasicInfo basic = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
            new FindInfo(7, 3, World.SIZE_1MAP * 1.5f, World.SIZE_MAP3P4));

        SearchInfo search = null;
        // Here the NAT type, not BSK, receives a SearchInfo; every other type passes null.
        if (enemyCtrl.ChType == EnEnm.ChTypes.NAT)
        {
            search = new SearchInfo(2f, 2f);
        }
        Init(basic, search);
        objENMSeek = GetComponent<ObjENMSeek>();
        objWDogCrg = GetComponent<ObjWDogCrg>();
        enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);
        objWDogCrg.Init();
        objWDogCrg.SetElement(0.517f, 0, 8.2f);
        objENMSeek.Init();
        objWAtk.Init();
        SetAtkInfo();
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
        if(UpdateEx()==false)
        {
            return;
        }
        //AI
        if (enemyCtrl.State == EnemyCtrl.States.Normal && TimerAct <= 0)
        {
            // Regular AI passes report false and so use the non-attack-end odds; only EndAct after
            // an attack passes true.
            CheckAI(false);
        }
        //待機状態
        if (enemyCtrl.State == EnemyCtrl.States.Normal)
        {
            //動作
            WorkNormal();
        }
        //攻撃状態
        else if (enemyCtrl.State == EnemyCtrl.States.Attck)
        {//攻撃
            if (WorkAttck() == true)
            {//行動終了
                EndAct(EnemyCtrl.States.Attck);
            }
        }
        //溜状態
        else if (enemyCtrl.State == EnemyCtrl.States.Charge)
        {
            // WorkCrg returns true when the charge completes. The state returns to Normal before
            // EndAct, so its AI pass can start an attack.
            if (objWDogCrg.WorkCrg(false) == true)
            {
                enemyCtrl.SetState(EnemyCtrl.States.Normal);
                EndAct(EnemyCtrl.States.Charge);
            }
        }
    }//end: Update()

    /// <summary>
    /// AIチェック
    /// </summary>
    private void CheckAI(bool flagAtkEnd)
    {
        if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
        {
            AIBsk(flagAtkEnd);
        }
        else
        {
            AINat(flagAtkEnd);
        }
        //次回リセット
        if(0.0f < TimerResetNext)
        {
            // Counts down only on frames where CheckAI runs, so time spent attacking or charging
            // does not shorten it.
            TimerResetNext -= Time.deltaTime;
        }
    }//end: CheckAI()

    /// <summary>
    /// AI(ノーマル)
    /// </summary>
    private void AINat(bool flagAtkEnd)
    {
        //戦略選択
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Active);
        }
        else if (Situation == Situations.Lost && GetTactics() != EnTactics.S_RTB)
        {//発見状態ではないのにRTB状態ではない
            // The normal variant calls ReserveRTB(1.5f) on each pass until the tactic is S_RTB;
            // BSK skips the reservation and sets S_RTB at once.
            ReserveRTB(1.5f);
        }

        //プレイヤーを発見している時
        if (enemyCtrl.FlagFindPL)
        {
            //選択
            if(TimerResetNext <= 0)
            {
                AIAtkSelectNat(flagAtkEnd);
            }

            //攻撃開始
            if (CheckSetAtk() == true)
            {//次回リセット
                // Clearing the timer forces a fresh selection on the first AI pass after this
                // attack.
                TimerResetNext = 0f;
                return;
            }

            //待機状態
            else if (enemyCtrl.State == EnemyCtrl.States.Normal)
            {
                if (GetTactics() == EnTactics.B_Active)
                {//プレイヤーの方向に進む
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
    }//end: AINat()

    /// <summary>
    /// AI(BSK)
    /// </summary>
    private void AIBsk(bool flagAtkEnd)
    {
        //戦略選択
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Active);
        }
        else if (Situation == Situations.Lost && GetTactics()!= EnTactics.S_RTB)
        {//発見状態ではないのにRTB状態ではない
            SetTactics(EnTactics.S_RTB);
        }

        //プレイヤーを発見している時
        if (enemyCtrl.FlagFindPL)
        {
            //選択
            if (TimerResetNext <= 0)
            {
                AIAtkSelectBsk(flagAtkEnd);
            }

            //攻撃開始
            if (CheckSetAtk() == true)
            {//次回リセット
                TimerResetNext = 0f;
                return;
            }

            //待機状態
            else if (enemyCtrl.State == EnemyCtrl.States.Normal)
            {
                if (GetTactics() == EnTactics.B_Active)
                {//プレイヤーの方向に進む
                    objPLSeek.OrientedPlayer();
                    // After turning toward the player, BSK looks for another enemy within
                    // RANGE_PASSING in front. If one is there, it switches to Charge and clears
                    // TimerResetNext, so a fresh selection follows the charge.
                    AiMove = EnMove.move;

                    //向きの前方に敵がいた時
                    if( objENMSeek.CheckEnmFront(RANGE_PASSING, true) == true)
                    {
                        //攻撃開始
                        enemyCtrl.SetState(EnemyCtrl.States.Charge);
                        TimerResetNext = 0f;
                        return;
                    }
                }
                else if (GetTactics() == EnTactics.B_Leave)
                {//反対向き
                    objPLSeek.OrientedPlayerRe();
                    AiMove = EnMove.move;
                }
                else
                {//待機
                    objPLSeek.OrientedPlayer();
                    AiMove = EnMove.wait;
                }
            }
        }
    }//end: AIBsk()

    /// <summary>
    /// 攻撃選択(ノーマル)
    /// </summary>
    private void AIAtkSelectNat(bool flagAtkEnd)
    {
        int ratio = Random.Range(0, 100);
        // With float arguments this is a continuous 0.9–4 s default, which some branches below
        // replace or zero.
        float timeNext = Random.Range(0.9f, 4f);

        // Read once before branching; only the after-attack path uses it.
        bool flagPMF= objPLSeek.CheckPlayerMeet();
        //攻撃終了時
        if (flagAtkEnd == true)
        {
            //プレイヤーが触れていたら、離れる
            if(flagPMF == true)
            {
                // Example after an attack with the player touching: ratio 10 at distance 3 charges
                // again with a zero timer. Ratio 10 at distance 5, or ratio 60, leaves for 0.9–1.5
                // s. Ratio 95 advances.
                if (ratio < 25 && objPLSeek.Distance <= POS_CRG_MAX)
                {//次も当たるかも
                    SetTactics(EnTactics.S_Wait);
                    enemyCtrl.SetState(EnemyCtrl.States.Charge);
                    timeNext = 0f;
                }
                else if (ratio < 90)
                {//離れる
                    SetTactics(EnTactics.B_Leave);
                    timeNext = Random.Range(0.9f, 1.5f);
                }
                else
                {//進む
                    SetTactics(EnTactics.B_Active);
                }
            }
            //プレイヤーが触れていないとき
            else
            {
                //ラトルスネーク
                if (ratio < 10 && objPLSeek.Distance <= POS_CRG_MAX
                    && objPLSeek.CheckPlayerFind() == true)
                {//すこし溜める
                    // With the player not touching, a ratio under 10 charges only when the player
                    // is within POS_CRG_MAX and found in front; ratios up to 39 leave for 0.5–1 s,
                    // and the rest advance.
                    SetTactics(EnTactics.S_Wait);
                    enemyCtrl.SetState(EnemyCtrl.States.Charge);
                    timeNext = 0f;
                }
                else if(ratio < 40)
                {//離れる
                    SetTactics(EnTactics.B_Leave);
                    timeNext = Random.Range(0.5f, 1f);
                }
                else
                {//進む
                    SetTactics(EnTactics.B_Active);
                }
            }
        }
        else
        {//ラトルスネーク
            if (ratio < 10)
            {
                if (objPLSeek.Distance <= POS_CRG_MAX
                    && objPLSeek.CheckPlayerFind() == true)
                {//溜める
                    SetTactics(EnTactics.S_Wait);
                    // This charge keeps the 0.9–4 s timeNext drawn above, while both after-attack
                    // charges set it to zero.
                    enemyCtrl.SetState(EnemyCtrl.States.Charge);
                }
                else
                {//進む
                    SetTactics(EnTactics.B_Active);
                }
            }
            else if (ratio < 20)
            {//様子見
                // Passive is entered only from another tactic; if already passive, the enemy
                // advances instead, so two selections in a row never both wait.
                if (GetTactics() != EnTactics.B_Passive)
                {
                    SetTactics(EnTactics.B_Passive);
                    timeNext = Random.Range(0.3f, 1.1f);
                }
                else
                {//進む
                    SetTactics(EnTactics.B_Active);
                }
            }
            else
            {//進む
                if (GetTactics() != EnTactics.B_Active)
                {
                    SetTactics(EnTactics.B_Active);
                }
            }
        }

        //攻撃選択
        indexNextAttck = (int)EnAtkInd.batAtk;
        TimerResetNext = timeNext;
    }//end: AIAtkSelectNat()

    /// <summary>
    /// 攻撃選択
    /// </summary>
    private void AIAtkSelectBsk(bool flagAtkEnd)
    {
        int ratio = Random.Range(0, 100);
        float timeNext = Random.Range(0.9f, 4f);

        //攻撃終了時
        if (flagAtkEnd == true)
        {
            //ラトルスネーク
            if (ratio < 25 && objPLSeek.Distance <= POS_CRG_MAX
                && IsTurnStartPos() == false)
            {//溜める
                // Example after an attack: ratio 15 at distance 3 with IsTurnStartPos false
                // charges. Ratio 5 at distance 5 fails here and reaches the next test, which
                // charges when CheckOOO is false and the player is found in front. Ratio 27 leaves
                // for 0.3–1.1 s. Ratio 40 advances.
                SetTactics(EnTactics.S_Wait);
                enemyCtrl.SetState(EnemyCtrl.States.Charge);
                timeNext = 0f;
            }
            //背中ていな時
            else if (ratio < 10 && objPLSeek.CheckOOO(transform.position.x) == false
                && objPLSeek.CheckPlayerFind() == true)
            {//プレイヤーが正面
                //攻撃開始
                SetTactics(EnTactics.S_Wait);
                enemyCtrl.SetState(EnemyCtrl.States.Charge);
                timeNext = 0f;
            }
            else if (ratio < 30)
            {//離れる
                SetTactics(EnTactics.B_Leave);
                timeNext = Random.Range(0.3f, 1.1f);
            }
            else
            {//進む
                SetTactics(EnTactics.B_Active);
            }
        }
        else
        {//ラトルスネーク
            if (ratio < 10)
            {
                // Close and facing: charge. Otherwise fall back to passive, or advance if already
                // passive.
                if (objPLSeek.Distance <= POS_CRG_MAX
                    && objPLSeek.CheckPlayerFind() == true)
                {//溜める
                    SetTactics(EnTactics.S_Wait);
                    enemyCtrl.SetState(EnemyCtrl.States.Charge);
                }
                else if (GetTactics() != EnTactics.B_Passive)
                {//様子見
                    SetTactics(EnTactics.B_Passive);
                    timeNext = Random.Range(0.3f, 1.1f);
                }
                else
                {//進む
                    SetTactics(EnTactics.B_Active);
                }
            }
            else
            {//進む
                if (GetTactics() != EnTactics.B_Active)
                {
                    SetTactics(EnTactics.B_Active);
                }
            }
        }

        //攻撃選択
        indexNextAttck = (int)EnAtkInd.batAtk;
        TimerResetNext = timeNext;
    }//end: AIAtkSelectBsk()

    /// <summary>
    /// 攻撃開始？
    /// </summary>
    private bool CheckSetAtk()
    {
        bool act = false;

        // Only the state is checked here, so unlike the leave check in other selection logic, an
        // attack can start while the tactic is B_Leave.
        if (enemyCtrl.State == EnemyCtrl.States.Normal)
        {//攻撃可能状態
            //攻撃情報
            float range = 0;
            float TimerAll = 0;
            if (indexNextAttck == (int)EnAtkInd.batAtk)
            {
                range = EA_01.RangeMax;
                TimerAll = EA_01.TimeAll;
            }
            else
            {//攻撃なし
                return (false);
            }

            //射程範囲にプレイヤーがいる時攻撃
            if (objPLSeek.CheckPlayerFind(range) == true)
            {
                objWAtk.WoakAtkPre();
                enemyCtrl.SetState(EnemyCtrl.States.Attck);
                AiMove = EnMove.wait;
                // TimerAct gets EA_01's TimeAll with no added random time, which holds off CheckAI
                // in Update until it runs down.
                TimerAct = TimerAll;

                flagSetRun = true;

                act = true;
            }
        }
        return (act);
    }//end: CheckSetAtk()

    /// <summary>
    /// 行動終了
    /// </summary>
    private void EndAct(EnemyCtrl.States actSt)
    {
        bool flagAtkEnd = false;

        // Only an ended attack sets flagAtkEnd, which switches the next selection to its
        // after-attack odds; an ended charge passes false.
        if (actSt == EnemyCtrl.States.Attck)
        {
            //攻撃
            flagAtkEnd = true;
        }
        else if (actSt == EnemyCtrl.States.Charge)
        {//溜
            // After a charge, the enemy turns when the player is not found in front.
            if(objPLSeek.CheckPlayerFind() == false)
            {
                objData.SetTurn();
            }
        }

        if (enemyCtrl.FlagFindPL == false)
        {//RTB予約
            ReserveRTB(0.5f);
        }

        //AIチェック
        CheckAI(flagAtkEnd);
    }//end: EndAct()

    /// <summary>
    /// 攻撃情報初期化
    /// </summary>
    private void SetAtkInfo()
    {
        //前攻撃
        ObjWAtk.AtkInfo info = new ObjWAtk.AtkInfo();
        // One sequence: AnmAtkInt, then TimeSetEfc, then efcBat spawned at offset (1.28, -0.33)
        // with FEfcInfo and no movement vector, then TimeAftEfc plus TimeRest.
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcBat, new Vector2(1.28f, -0.33f),EA_01.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(info);
    }//end: SetAtkInfo()
}//end of class: Con02Ctrl
