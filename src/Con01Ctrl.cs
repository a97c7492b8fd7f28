/*
 * Drives an enemy that throws one of two projectile effects, with a normal or a COW behaviour
 * chosen by enemyCtrl.ChType. Start fetches the sibling components and registers four attack
 * sequences. Update runs the AI only in the Normal state once TimerAct has run out; otherwise it
 * advances the current attack or back step. The AI methods pick a tactic and store an attack index
 * in indexNextAttck, and CheckSetAtk starts that attack when the player is within its range. When
 * an attack or back step ends, EndAct runs the AI again in the same frame.
 */
using UnityEngine;
using prj_com;

public class Con01Ctrl : EnemyBase
{
    public GameObject sdw;
    public GameObject efcYukiTama_E;
    public GameObject efcTamaUsa_E;

    //基本
    private static readonly float MAX_HP = 30;
    private static readonly float TIME_WARNING = 5.0f;

    private static readonly float TIME_ANM_DMG = 0.267f;
    private static readonly float SENSE_F = 9;
    private static readonly float SENSE_B = 1.5f;

    //敵攻撃
    private static readonly float ATK_OFFSET_Y = -0.1f;
    /// <summary>
    /// Movement vectors passed with the spawned effects in SetAtkInfo: the first for the yukitama
    /// attacks, the second, with a much larger y, for the tamaUsa attacks.
    /// </summary>
    private static readonly Vector2 MV_EFC_TamaY = new Vector2(7.0f, 0.8f);
    private static readonly Vector2 MV_EFC_TamaU = new Vector2(4.8f, 7.8f);

    //AIデータ
    private static readonly float RANGE_BST = 2.25f;
    /// <summary>
    /// Distance limit for the back-off-or-leave choice in AIAtkSelectNat; unlike the tuning values
    /// around it, it is a per-instance field rather than static.
    /// </summary>
    private float rangeGoBack = 3.0f;

    //特殊
    private static readonly float FORCE_RUN = 100;
    private static readonly float SPEED_MAX_RUN = 3;
    
    //ref
    private ObjENMSeek objENMSeek;
    private ObjWDogCrg objWDogCrg;

    //AI
    private float TimerResetNext;

    /// <summary>攻撃種類</summary>
    private enum EnAtkInd
    {
        /// <summary>
        /// SetAtkInfo adds the four attack sequences in this same order, 0 to 3, so the enum and
        /// that method must stay in step.
        /// </summary>
        yukitama_R = 0,
        yukitama_L,
        tamaUsa_R,
        tamaUsa_L,
    }//end: EnAtkInd

    /// <summary>エフェクト</summary>
    private static readonly ElemAtk EA_01_R= new ElemAtk(0,
            0.717f, 0.517f, 0.7f, 7.5f, 0,
            new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low,
            new Vector2(1, 0), 10));
    /// <summary>
    /// Same as EA_01_R except for the third constructor value; CheckSetAtk reads this entry for
    /// yukitama_L and for both tamaUsa attacks.
    /// </summary>
    private static readonly ElemAtk EA_01_L = new ElemAtk(0,
            0.717f, 0.617f, 0.7f, 7.5f, 0,
            new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low,
            new Vector2(1, 0), 10));

    /// <summary>
    /// 初期化
    /// </summary>
    void Start()
    {
        // enemyCtrl is fetched first because ChType is read from it just below.
        enemyCtrl = GetComponent<EnemyCtrl>();
        //基本
        BasicInfo basic = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
            new FindInfo(SENSE_F, SENSE_B, World.SIZE_1MAP * 1.5f, World.SIZE_MAP3P4));

        // Only the COW variant gets a SearchInfo; every other type passes null into Init.
        SearchInfo search = null;
        if (enemyCtrl.ChType == EnEnm.ChTypes.COW)
        {
            search = new SearchInfo(0.01f, 1.75f);
        }
        Init(basic, search);
        objENMSeek = GetComponent<ObjENMSeek>();
        objWDogCrg = GetComponent<ObjWDogCrg>();
        enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);
        objWAtk.Init();
        objWDogCrg.Init();
        objWDogCrg.SetElement(0.267f, 10.0f);
        objENMSeek.Init();
        // Runs after objWAtk.Init, so the attack sequences are added to an already initialised
        // component.
        SetAtkInfo();
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
        // When UpdateEx returns false, the AI and all state handling are skipped for this frame.
        if (UpdateEx() == false)
        {
            return;
        }
        //AI
        if (enemyCtrl.State == EnemyCtrl.States.Normal && TimerAct <= 0)
        {
            // The AI is consulted only while idle and once TimerAct, which CheckSetAtk sets to the
            // attack's total time, is zero or less.
            CheckAI();
        }
        //待機状態
        if (enemyCtrl.State == EnemyCtrl.States.Normal)
        {
            //動作
            WorkNormal();
        }
        //攻撃状態
        else if (enemyCtrl.State == EnemyCtrl.States.Attck)
        {//弱攻撃
            // WorkAttck returns true once the attack sequence has finished; EndAct then runs the
            // AI within the same frame.
            if (WorkAttck() == true)
            {
                EndAct(EnemyCtrl.States.Attck);
            }
        }
        //バックステップ状態
        else if (enemyCtrl.State == EnemyCtrl.States.BkStep)
        {
            //下がる
            if (objWDogCrg.WorkBst(true) == true)
            {
                // The state returns to Normal before EndAct, so the AI pass inside it can start a
                // new attack, because CheckSetAtk requires the Normal state.
                enemyCtrl.SetState(EnemyCtrl.States.Normal);
                EndAct(EnemyCtrl.States.BkStep);
            }
        }
    }//end: Update()

    /// <summary>
    /// AIチェック
    /// </summary>
    private void CheckAI()
    {
        if (enemyCtrl.ChType == EnEnm.ChTypes.COW)
        {
            AICow();
        }
        else
        {
            AINat();
        }
        //次回リセット
        if(0.0f < TimerResetNext)
        {
            // TimerResetNext counts down only on frames where CheckAI runs, so time spent
            // attacking or stepping back does not shorten it. For example, 2 s left with the AI
            // running every frame at 60 fps reaches zero after about 120 idle frames.
            TimerResetNext -= Time.deltaTime;
        }
    }//end: CheckAI()

    /// <summary>
    /// AI(ノーマル)
    /// </summary>
    private void AINat()
    {
        //戦略選択
        if (Situation == Situations.Find)
        {
            // While Situation stays Find, each pass sets B_Passive before any reselection. A
            // tactic picked with a nonzero TimerResetNext is therefore replaced by B_Passive on
            // the next pass.
            SetTactics(EnTactics.B_Passive);
        }
        else if(Situation == Situations.Lost && GetTactics()!= EnTactics.S_RTB)
        {//発見状態ではないのにRTB状態ではない
            // ReserveRTB(2f) repeats on every pass while the tactic is anything other than S_RTB.
            ReserveRTB(2f);
        }

        //プレイヤーを発見している時
        if (enemyCtrl.FlagFindPL == true)
        {
            //攻撃選択
            if (TimerResetNext <= 0)
            {
                AIAtkSelectNat();
            }

            //攻撃開始
            if (CheckSetAtk() == true)
            {//次回リセット
                // Clearing the timer makes the first AI pass after this attack pick a fresh tactic
                // and attack.
                TimerResetNext = 0f;
                return;
            }

            //待機状態
            else if( enemyCtrl.State == EnemyCtrl.States.Normal)
            {
                if(GetTactics() == EnTactics.B_Active)
                {
                    objPLSeek.OrientedPlayer();
                    AiMove = EnMove.move;
                }
                else if (GetTactics() == EnTactics.B_Leave)
                {
                    // B_Leave uses OrientedPlayerRe instead of OrientedPlayer and still moves.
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
    /// AI(COW)
    /// </summary>
    private void AICow()
    {
        //戦略選択
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Passive);
        }
        else if (Situation == Situations.Lost && GetTactics() != EnTactics.S_RTB)
        {//発見状態ではないのにRTB状態ではない
            ReserveRTB(3.0f);
        }

        //プレイヤーを発見している時
        if ( enemyCtrl.FlagFindPL == true)
        {
            //攻撃選択
            if (TimerResetNext <= 0)
            {
                AIAtkSelectCow();
            }

            //攻撃開始
            if (CheckSetAtk() == true)
            {//次回リセット
                TimerResetNext = 0f;
                return;
            }

            //待機状態
            if (enemyCtrl.State == EnemyCtrl.States.Normal)
            {
                // The COW variant never walks toward the player: when no attack starts, it faces
                // the player and waits.
                objPLSeek.OrientedPlayer();
                AiMove = EnMove.wait;
            }
        }
        //プレイヤーを発見していない時
        else
        {
            // The nearby-enemy check runs only while the enemy is moving; once AiMove is wait, it
            // is skipped until something else changes AiMove.
            if (AiMove != EnMove.wait)
            {
                //近くに敵がいたらプレイヤーの方を向いて待機
                if (objENMSeek.CheckEnmRange(SENSE_F, SENSE_B) == true)
                {
                    // Another enemy within SENSE_F ahead or SENSE_B behind makes this enemy stop
                    // and face the player.
                    objPLSeek.OrientedPlayer();
                    AiMove = EnMove.wait;
                }
            }
        }
    }//end: AICow()

    /// <summary>
    /// 攻撃選択(ノーマル)
    /// </summary>
    private void AIAtkSelectNat()
    {
        // ratio is an integer from 0 to 99 and is redrawn below for the attack choice.
        int ratio = Random.Range(0, 100);
        // With int arguments the upper bound 5 is excluded, so timeNext is a whole 2, 3 or 4
        // seconds unless a branch overrides it.
        float timeNext = Random.Range(2, 5);

        //基本的に下がる
        if (ratio < 95 && Situation == Situations.Find && objPLSeek.CheckPlayerFind() == false)
        {
            //強制的に下がりたい
            objData.SetTurn();
            // Reached when ratio is under 95, Situation is Find and the player is not found in
            // front; after the turn above, the enemy steps back with a zero timer. Ratio 95–99 in
            // the same situation fails this test and also the under-85 test, so it ends in
            // B_Active instead.
            SetTactics(EnTactics.S_Wait);
            enemyCtrl.SetState(EnemyCtrl.States.BkStep);
            timeNext = 0f;
        }
        else if (ratio < 85)
        {
            //待機() 下がる or 前進(距離離れてる時。但し下がれないのは除く)
            if (objPLSeek.Distance <= rangeGoBack && GetTactics() != EnTactics.B_Leave
                && objPLSeek.CheckOOO(transform.position.x) == false)
            {
                // Example at distance 2.5, not leaving, with CheckOOO false: ratio 20 with the
                // player within RANGE_BST 2.25 steps back; ratio 50, or ratio 20 with the player
                // farther away, gives B_Leave for 1 to 1.6 s.
                if (ratio < 30 && objPLSeek.CheckPlayerFind(RANGE_BST) == true)
                {//下がる
                    SetTactics(EnTactics.S_Wait);
                    enemyCtrl.SetState(EnemyCtrl.States.BkStep);
                    timeNext = 0f;
                }
                else
                {//進む
                    SetTactics(EnTactics.B_Leave);
                    timeNext = Random.Range(1f, 1.6f);
                }
            }
            else
            {//様子見
                // Chosen when the player is beyond rangeGoBack, the tactic is already B_Leave, or
                // CheckOOO is true; timeNext keeps its 2–4 s draw.
                SetTactics(EnTactics.B_Passive);
            }
        }
        else
        {//進む
            SetTactics(EnTactics.B_Active);
            timeNext = Random.Range(0.75f, 1.5f);
        }

        //攻撃選択
        ratio = Random.Range(0, 100);
        // 70 % yukitama and 30 % tamaUsa. The side follows objData.FlagLeft as it stands after any
        // SetTurn earlier in this method.
        if (ratio < 70)
        {
            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.yukitama_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.yukitama_R;
            }
        }
        else
        {
            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.tamaUsa_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.tamaUsa_R;
            }
        }

        TimerResetNext = timeNext;
    }//end: AIAtkSelectNat()

    /// <summary>
    /// 攻撃選択(COW)
    /// </summary>
    private void AIAtkSelectCow()
    {
        int ratio = Random.Range(0, 100);
        float timeNext = Random.Range(2, 5);

        SetTactics(EnTactics.B_Passive);
        // The COW variant reverses the weights: 30 % yukitama and 70 % tamaUsa. Its tactic is
        // always B_Passive, and timeNext is always 2, 3 or 4 s.
        if (ratio < 30)
        {//遅い上がり
            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.yukitama_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.yukitama_R;
            }
        }
        else
        {//速い遅い
            if (objData.FlagLeft)
            {
                indexNextAttck = (int)EnAtkInd.tamaUsa_L;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.tamaUsa_R;
            }
        }
        TimerResetNext = timeNext;
    }//end: AIAtkSelectCow()

    /// <summary>
    /// 攻撃開始？
    /// </summary>
    private bool CheckSetAtk()
    {
        bool act = false;

        // No attack starts outside the Normal state or while the tactic is B_Leave.
        if (enemyCtrl.State == EnemyCtrl.States.Normal
            && GetTactics() != EnTactics.B_Leave
            )
        {//攻撃可能状態

            //攻撃情報
            float range = 0;
            float TimerAll = 0;
            if (indexNextAttck == (int)EnAtkInd.yukitama_R)
            {//右攻撃
                range = EA_01_R.RangeMax;
                TimerAll = EA_01_R.TimeAll;
            }
            else if (indexNextAttck == (int)EnAtkInd.yukitama_L)
            {//左攻撃
                range = EA_01_L.RangeMax;
                TimerAll = EA_01_L.TimeAll;
            }
            else if (indexNextAttck == (int)EnAtkInd.tamaUsa_R)
            {
                // Both tamaUsa indices take their range and time from EA_01_L.
                range = EA_01_L.RangeMax;
                TimerAll = EA_01_L.TimeAll;
            }
            else if (indexNextAttck == (int)EnAtkInd.tamaUsa_L)
            {
                range = EA_01_L.RangeMax;
                TimerAll = EA_01_L.TimeAll;
            }
            else
            {//攻撃なし
                // Any index outside 0–3 starts nothing.
                return(false);
            }
            // With float arguments this adds a continuous 0 to 0.5 s to the attack's total time.
            TimerAll += UnityEngine.Random.Range(0, 0.5f);

            //射程範囲にプレイヤーがいる時攻撃
            if (objPLSeek.CheckPlayerFind(range) == true)
            {
                objWAtk.WoakAtkPre();
                enemyCtrl.SetState(EnemyCtrl.States.Attck);
                AiMove = EnMove.wait;
                // Until TimerAct runs down, Update does not call CheckAI.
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
        if (enemyCtrl.FlagFindPL == false)
        {//RTB予約
            // A return is reserved only when the player is no longer found; CheckAI then runs
            // right away, so there is no idle frame between actions.
            ReserveRTB(0.5f);
        }

        //AIチェック
        CheckAI();
    }//end: EndAct()

    /// <summary>
    /// 攻撃情報初期化
    /// </summary>
    private void SetAtkInfo()
    {
        //右攻撃1
        ObjWAtk.AtkInfo info = new ObjWAtk.AtkInfo();
        // Each sequence has four actions, in this order: the AnmAtkInt value, TimeSetEfc, the
        // effect spawn with offset (0, ATK_OFFSET_Y), FEfcInfo and a movement vector, and finally
        // TimeAftEfc plus TimeRest.
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_R.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_R.TimeSetEfc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(0, ATK_OFFSET_Y),EA_01_R.FEfcInfo,
            new Vector2(MV_EFC_TamaY.x,MV_EFC_TamaY.y)));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_R.TimeAftEfc + EA_01_R.TimeRest));
        objWAtk.ListAtkInfo.Add(info);
        //左攻撃1
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_L.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_L.TimeSetEfc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(0, ATK_OFFSET_Y),EA_01_L.FEfcInfo,
            new Vector2(MV_EFC_TamaY.x, MV_EFC_TamaY.y)));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_L.TimeAftEfc + EA_01_L.TimeRest));
        objWAtk.ListAtkInfo.Add(info);
        //右攻撃2
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_R.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_R.TimeSetEfc));
        // The tamaUsa sequences reuse the same ElemAtk timings and differ only in the effect
        // object and the movement vector.
        info.ListAction.Add(new ObjWAtk.AtkAction(efcTamaUsa_E, new Vector2(0, ATK_OFFSET_Y),EA_01_R.FEfcInfo,
            new Vector2(MV_EFC_TamaU.x, MV_EFC_TamaU.y)));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_R.TimeAftEfc + EA_01_R.TimeRest));
        objWAtk.ListAtkInfo.Add(info);
        //左攻撃2
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_L.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_L.TimeSetEfc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcTamaUsa_E, new Vector2(0, ATK_OFFSET_Y),EA_01_L.FEfcInfo,
            new Vector2(MV_EFC_TamaU.x, MV_EFC_TamaU.y)));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01_L.TimeAftEfc + EA_01_L.TimeRest));
        objWAtk.ListAtkInfo.Add(info);
    }//end: SetAtkInfo()
}//end of class: Con01Ctrl
