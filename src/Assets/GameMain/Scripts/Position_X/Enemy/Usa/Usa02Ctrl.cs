/*
 * Configures and runs an enemy built on EnemyBase. Start sets its hit points, search ranges and
 * charge and step-on helpers, and registers four attack timelines with objWAtk. Each frame, Update
 * first lets objWStep check whether the enemy is stepped on. When no step is in progress and
 * UpdateEx() allows, Update runs the state machine: Normal chooses behaviour through CheckAI,
 * Attck plays the queued attack, and Charge runs the charge until it reports completion. CheckAI
 * routes by enemyCtrl.ChType to one of four AI variants, which set tactics, may queue a return or
 * start a charge, and periodically roll the next attack index for CheckSetAtk to start. TimerAct
 * and TimerResetNext are the shared timers that gate when behaviour and attack choice are
 * re-evaluated.
 */
using UnityEngine;

public class Usa02Ctrl : EnemyBase
{
    private static readonly float MAX_HP = 38f;                      // 最大ＨＰ
    private static readonly float ADD_RAND_HP = 10f;                 // ランダム加算
    private static readonly float TIME_WARNING = 5f;                  // 最初の誘導封じ時間
    private static readonly float TIME_ANM_DMG = 0.267f;      // ダメージ時のアニメーション再生時間

    /// <summary>
    /// Effect spawn offset from the enemy. SetAtkInfo multiplies both components by
    /// transform.localScale.y, so a scale of 2 gives (2.1, -1.6).
    /// </summary>
    private static readonly Vector2 FFSET_EFC1 = new Vector2(1.05f, -0.8f);// 生成基点
    /// <summary>
    /// Collider height and Y offset handed to objWStep.Init for the stepped-on check.
    /// </summary>
    private static readonly float COLSIZEY_STEP_ON = 0.72f;       // 踏まれ時処理（ＹＳＩＺＥ）
    private static readonly float COLOFFSY_STEP_ON = -1.03f;      // 踏まれ時処理（ＹＯＦＦＳＥＴ）

    /// <summary>
    /// Movement force and top speed, passed into BasicInfo in Start.
    /// </summary>
    private static readonly float FORCE_RUN = 96f;         // 移動用の力
    private static readonly float SPEED_MAX_RUN = 2.2f;       // 移動時の最大速度

    /// <summary>
    /// Both times are below the 0.8 given as the roll attacks' effect time. SetAtkInfo waits
    /// TIME_TSTA, then the gap between the two (0.417 s), then the remainder up to
    /// EA_02.TimeSetEfc. That remainder goes negative if TimeSetEfc drops below 0.767.
    /// </summary>
    private static readonly float TIME_TSTA_EA_02 = 0.35f;               // 攻撃中＝＝移動開始時刻
    private static readonly float TIME_TEND_EA_02 = 0.767f;              // 攻撃中＝＝移動終了時刻
    /// <summary>
    /// Velocity given to the move action during both roll attacks.
    /// </summary>
    private static readonly Vector2 SPEED_ROLLI = new Vector2(6f, 6f);   // 移動時加算速度
    /// <summary>
    /// Vertical tolerance used by CheckSetAtk. An attack starts only when the enemy's y is within
    /// 1.7 of the player's. With the enemy at y 0 and the player at y 2, the attack is rejected
    /// because 0 &lt; 2 - 1.7.
    /// </summary>
    private static readonly float DISY_USE_ATK = 1.7f;          // 攻撃タイプ移行Ｙ差値

    // 各攻撃の情報
    // ミミ下げ
    private static readonly ElemAtk EA_01 = new ElemAtk
    (
        (int)ObjWAtk.Kinds.anm,             // 攻撃種類（前設定版）
        0.683f,                        //全体秒数

        0.5f,                        //止まる時刻（０で変更しない）
        0.4f,                        //効果発生時刻（０で変更しない）
        2.2f,                             //範囲

        0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3f, 0f), 11f, EfcData.StopPwrs.light, true)     // 設定をオーバーライド
    );

    // ミミ下げＪ
    private static readonly ElemAtk EA_01J = new ElemAtk
    (
        (int)ObjWAtk.Kinds.anm,             // 攻撃種類（前設定版）
        0.683f,                        //全体秒数

        0.5f,                        //止まる時刻（０で変更しない）
        0.4f,                        //効果発生時刻（０で変更しない）
        1.8f,                             //範囲

        0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3f, 0f), 11f, EfcData.StopPwrs.light, true)     // 設定をオーバーライド
    );
    // ロリミミ
    private static readonly ElemAtk EA_02 = new ElemAtk
    (
        (int)ObjWAtk.Kinds.move,            // 攻撃種類（前設定版）
        1.017f,                        //全体秒数

        0.85f,                        //止まる時刻（０で変更しない）
        0.8f,                        //効果発生時刻（０で変更しない）
        4.5f,                             //範囲

        0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3.5f, 0f), 20f, EfcData.StopPwrs.light, true)     // 設定をオーバーライド
    );

        // ロリミミ強化
        private static readonly ElemAtk EA_02F = new ElemAtk
    (
        (int)ObjWAtk.Kinds.move,            // 攻撃種類（前設定版）
        1.017f,                        //全体秒数

        0.85f,                        //止まる時刻（０で変更しない）
        0.8f,                        //効果発生時刻（０で変更しない）
        2.2f,                             //範囲

        0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3.5f, 0f), 20f, EfcData.StopPwrs.light, true)     // 設定をオーバーライド
    );
    /// <summary>
    /// Values stored in indexNextAttck. SetAtkInfo appends the four timelines to
    /// objWAtk.ListAtkInfo in this same order, 0 to 3, so reordering one requires reordering the
    /// other.
    /// </summary>
    private enum EnAtkInd
    {
        mimiAtk,                        // [0]ミミ下げ
        mimiAtkJ,                       // [1]ミミ下げぴょんぴょん
        roriMimi,                       // [2]ロリミミ
        roriMimiF,                      // [3]ロリミミ強化
    }

    /// <summary>
    /// Shadow object handed to enemyCtrl.Init in Start.
    /// </summary>
    public GameObject sdw;          // 影
    /// <summary>
    /// Effect object spawned by each of the four attack timelines at the scaled FFSET_EFC1 offset.
    /// </summary>
    public GameObject efcUsa01;     // 攻撃エフェクト１

    /// <summary>
    /// Charge helper; Update runs its WorkCrg while the state is Charge.
    /// </summary>
    private ObjWDogCrg objWDogCrg;
    /// <summary>
    /// Step-on helper; while its StateStep is not none, Update skips all AI and attack handling.
    /// </summary>
    private ObjWStep objWStep;

    /// <summary>
    /// Seconds until the attack choice is rolled again. It only counts down inside CheckAI, so it
    /// is frozen during attacks, charges and while TimerAct is positive. A successful CheckSetAtk
    /// sets it to 0 to force a fresh roll.
    /// </summary>
    private float TimerResetNext;               // 行動選択リセットまでの時間


    // Use this for initialization
    private void Start () {
        // enemyCtrl is fetched first because its ChType is read below, before Init runs.
        enemyCtrl = GetComponent<EnemyCtrl>();

        BasicInfo BInfo = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
            new FindInfo
            (5.2f,2f,
                World.SIZE_1MAP, World.SIZE_MAP3P4));
        // Only COW and SCM get a SearchInfo; every other type passes null to Init.
        SearchInfo SInfo = null;

        if(enemyCtrl.ChType == EnEnm.ChTypes.COW)
        {
            SInfo = new SearchInfo(1f, 0.7f);
        }
        else
        if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            SInfo = new SearchInfo(0.5f, 1.5f);
        }

        Init(BInfo,SInfo);

        objWDogCrg = GetComponent<ObjWDogCrg>();
        objWStep = GetComponent<ObjWStep>();

        // The float overload of Random.Range includes both ends, so hit points range from 38 to
        // 48.
        float maxhp = MAX_HP + Random.Range(0f, ADD_RAND_HP);
        enemyCtrl.Init(EnemyCtrl.Types.Normal, maxhp, TIME_WARNING, sdw);

        // Helper setup follows Init(BInfo, SInfo). SetAtkInfo runs last, so the attack list is
        // filled after objWAtk.Init().
        objWDogCrg.Init();
        objWDogCrg.SetElement(0.433f, 0f, 15f);
        objWAtk.Init();
        objWStep.Init(COLSIZEY_STEP_ON, COLOFFSY_STEP_ON);

        SetAtkInfo();
    }
	
	// Update is called once per frame
	private void Update () {
        {
            // Step detection runs only in these three states; the flag tells objWStep whether the
            // enemy is mid-attack.
            if (enemyCtrl.State == BasePECtrl.States.DontFight ||
                enemyCtrl.State == BasePECtrl.States.Normal ||
                enemyCtrl.State == BasePECtrl.States.Attck)
            {
                objWStep.WorkStep(enemyCtrl.State == BasePECtrl.States.Attck);
            }

            

            // All behaviour below is skipped while a step-on is being processed or when UpdateEx()
            // returns false.
            if (objWStep.StateStep == ObjWStep.EnStep.none &&   // 踏み判定中でない
                UpdateEx())
            {
                // StateStep is read again after UpdateEx() has run; the else branch handles a step
                // state other than none.
                if (objWStep.StateStep == ObjWStep.EnStep.none) // 踏み判定中でない時のみ
                {
                    // A new decision is made only in Normal once TimerAct has run out, so a
                    // running attack or damage animation is not interrupted.
                    if(enemyCtrl.State == BasePECtrl.States.Normal &&
                        TimerAct <= 0f)
                    {
                        CheckAI();
                    }

                    if (enemyCtrl.State == BasePECtrl.States.Normal)
                    {
                        WorkNormal();
                        return;
                    }
                    else
                    if (enemyCtrl.State == BasePECtrl.States.Attck)
                    {
                        // The attack counts as finished when WorkAttck returns true; EndAct then
                        // decides whether to queue a return.
                        if (WorkAttck())
                        {
                            EndAct();
                            return;
                        }
                    }
                    else
                    if (enemyCtrl.State == BasePECtrl.States.Charge)
                    {
                        // When the charge reports completion, the state returns to Normal before
                        // EndAct, so CheckAI can run again once TimerAct allows.
                        if(objWDogCrg.WorkCrg(false))
                        {
                            enemyCtrl.SetState(BasePECtrl.States.Normal);
                            EndAct();
                            return;
                        }
                    }
                }
                else
                if(enemyCtrl.FlagStan)                     // 踏み判定中ならスタン変更
                {
                    // Stun is cleared together with the step state, and TimerAct gets the damage
                    // animation time so CheckAI waits until that time has passed.
                    enemyCtrl.SetFlagStanOff();
                    objWStep.SetStepOff();                  // 解除

                    TimerAct = BasicData.TimeAnmDmg;
                }
            }
        }
    }

    /// <summary>
    /// Types other than COW, BSK and SCM all fall back to AINat. The reselect timer is decremented
    /// after the AI routine, so a value at or below 0 triggers a roll in that routine before any
    /// countdown.
    /// </summary>
    private void CheckAI()
    {
        if (enemyCtrl.ChType == EnEnm.ChTypes.COW)
        {
            AICow();
        }
        else
        if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
        {
            AIBsk();
        }
        else
        if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            AIScm();
        }
        else
        {
            AINat();
        }

        if(TimerResetNext > 0f)
        {
            TimerResetNext -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Advances when the player is found and calls ReserveRTB(1.5f) when lost, unless S_RTB is
    /// already the tactic. With the player found, it re-rolls the plan once TimerResetNext has
    /// expired and tries to start the chosen attack. Otherwise it faces the player and moves only
    /// under B_Active.
    /// </summary>
    private void AINat()
    {
        if(Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Active);
        }
        else
        if(Situation == Situations.Lost &&
            GetTactics() != EnTactics.S_RTB)
        {
            ReserveRTB(1.5f);
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0f)
            {
                AIAtkSelectNat();
            }

            if (CheckSetAtk())
            {
                // A started attack zeroes the timer, so a fresh plan and attack are rolled the
                // next time CheckAI runs.
                TimerResetNext = 0f;
            }
            else
            if(enemyCtrl.State == BasePECtrl.States.Normal)
            {
                objPLSeek.OrientedPlayer();

                if (GetTactics() == EnTactics.B_Active)
                {
                    AiMove = EnMove.move;
                }
                else
                {
                    AiMove = EnMove.wait;
                }
            }
        }
    }

    /// <summary>
    /// Holds back with B_Passive on finding the player and uses the largest ReserveRTB argument, 3.
    /// Under B_Leave it turns with OrientedPlayerRe instead of OrientedPlayer and keeps moving;
    /// otherwise it moves only under B_Active.
    /// </summary>
    private void AICow()
    {
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Passive);
        }
        else
        if (Situation == Situations.Lost &&
            GetTactics() != EnTactics.S_RTB)
        {
            ReserveRTB(3f);
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0f)
            {
                AIAtkSelectCow();
            }

            if (CheckSetAtk())
            {
                TimerResetNext = 0f;
            }
            else
            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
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
                    else
                    {
                        AiMove = EnMove.wait;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets B_Active on sight and calls ReserveRTB(0.5f) when lost. While lost, if CheckPlayerFind
    /// still succeeds, each call has a 50% chance to switch to Charge.
    /// </summary>
    private void AIBsk()
    {
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Active);
        }
        else
        if (Situation == Situations.Lost &&
            GetTactics() != EnTactics.S_RTB)
        {
            ReserveRTB(0.5f);
            // The integer overload Random.Range(0, 2) yields 0 or 1, giving even odds each time
            // this runs.
            if (objPLSeek.CheckPlayerFind() && Random.Range(0, 2) == 0)
            {
                enemyCtrl.SetState(BasePECtrl.States.Charge);
            }
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0f)
            {
                AIAtkSelectBsk();
            }

            if (CheckSetAtk())
            {
                TimerResetNext = 0f;
            }
            else
            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                objPLSeek.OrientedPlayer();

                if (GetTactics() == EnTactics.B_Active)
                {
                    AiMove = EnMove.move;
                }
                else
                {
                    AiMove = EnMove.wait;
                }
            }
        }
    }

    /// <summary>
    /// Sets B_Passive on sight. When lost and the player is not found, each call has a 50% chance
    /// to call objData.SetTurn().
    /// </summary>
    private void AIScm()
    {
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Passive);
        }
        else
        if (Situation == Situations.Lost &&
            GetTactics() != EnTactics.S_RTB)
        {
            ReserveRTB(1.5f);
            if (!objPLSeek.CheckPlayerFind() && Random.Range(0, 2) == 0)
            {
                objData.SetTurn();
            }
        }

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0f)
            {
                AIAtkSelectScm();
            }

            if (CheckSetAtk())
            {
                TimerResetNext = 0f;
            }
            else
            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                objPLSeek.OrientedPlayer();

                if (GetTactics() == EnTactics.B_Active)
                {
                    AiMove = EnMove.move;
                }
                else
                {
                    AiMove = EnMove.wait;
                }
            }
        }
    }

    /// <summary>
    /// 30% of rolls either start a charge or flip between B_Passive and B_Active. The charge needs
    /// the enemy more than half a map from its start with IsTurnStartPos() true. The other 70% set
    /// B_Active. The integer Random.Range(2, 5) at the end gives a reselect delay of 2, 3 or 4
    /// seconds.
    /// </summary>
    private void AIAtkSelectNat()
    {
        int rnd = Random.Range(0, 100);

        // ３０％
        if (rnd < 30)
        {
            // 最大距離指定なら、スタート地点へ戻る方針のとき
            // 距離を詰める可能性あり
            if (GetDiffPosXStart() > World.SIZE_HALFMAP &&
                IsTurnStartPos())
            {
                SetTactics(EnTactics.S_Wait);

                // 突進しようともする
                enemyCtrl.SetState(BasePECtrl.States.Charge);
            }
            else
            // 後退も可
            if (GetTactics() != EnTactics.B_Passive)
                {
                SetTactics(EnTactics.B_Passive);
            }
            else
            {
                SetTactics(EnTactics.B_Active);
            }
        }
        else
        {
            SetTactics(EnTactics.B_Active);
        }

        // 攻撃方法選択
        rnd = Random.Range(0, 100);
        // Far means beyond the roll attack's range less 0.25. Far odds are 40% mimiAtk, 10%
        // mimiAtkJ, 40% roriMimi and 10% roriMimiF; near odds are 30/50/10/10. For example, rnd 60
        // picks roriMimi when far and mimiAtkJ when near.
        if(objPLSeek.Distance > EA_02.RangeMax - 0.25f)     // 遠い時
        {
            if (rnd < 40)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else
            if (rnd < 50)       // ミミ下げぴょんぴょん
            {
                indexNextAttck = (int)EnAtkInd.mimiAtkJ;
            }
            else
            if (rnd < 90)       // ロリミミ
            {
                indexNextAttck = (int)EnAtkInd.roriMimi;
            }
            else                // ロリミミ強化
            {
                indexNextAttck = (int)EnAtkInd.roriMimiF;
            }
        }
        else
        {
            if (rnd < 30)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else
            if (rnd < 80)       // ミミ下げぴょんぴょん
            {
                indexNextAttck = (int)EnAtkInd.mimiAtkJ;
            }
            else
            if (rnd < 90)       // ロリミミ
            {
                indexNextAttck = (int)EnAtkInd.roriMimi;
            }
            else                // ロリミミ強化
            {
                indexNextAttck = (int)EnAtkInd.roriMimiF;
            }
        }

        // 選択リセットタイマー登録
        TimerResetNext = Random.Range(2, 5);
    }

    /// <summary>
    /// Rolls a default reselect delay of 2.5 to 3.8 s, which some branches shorten so the plan
    /// changes sooner.
    /// </summary>
    private void AIAtkSelectCow()
    {
        int rnd = Random.Range(0, 100);

        // 選択リセットタイマー登録
        float nextTimer = Random.Range(2.5f, 3.8f);

        // Applies when CheckOOO or CheckCTW holds at the current x. If CheckOOO holds and the
        // player is within 3, it waits and charges. Otherwise 10% set B_Active and 30% set
        // B_Leave, both with a 0.5–2 s delay, and 60% set B_Passive.
        bool flg1 = objPLSeek.CheckOOO(transform.position.x);
        if (flg1 || objPLSeek.CheckCTW(transform.position.x))
        {
            // 終了点独占
            if (flg1 && objPLSeek.CheckPlayerFind(3f)) // スタート位置：後退想定
            {
                // ターン後じゃない 終了点 ３ｍ以内にプレイヤーが居る場合

                SetTactics(EnTactics.S_Wait);
                enemyCtrl.SetState(BasePECtrl.States.Charge);
            }
            else
            if (rnd < 10)
            {
                SetTactics(EnTactics.B_Active);

                nextTimer = Random.Range(0.5f, 2f);

            }
            else
            if (rnd < 40)
            {
                SetTactics(EnTactics.B_Leave);

                nextTimer = Random.Range(0.5f, 2f);

            }
            else
            {
                SetTactics(EnTactics.B_Passive);
            }
        }
        else
        if (rnd < 20)
        {
            // Otherwise, 20% toggle from B_Leave to B_Passive (with a short delay) or into
            // B_Leave. Another 10% toggle from B_Leave to B_Active (with a 1–2 s delay) or into
            // B_Leave. The remaining 70% set B_Leave.
            if (GetTactics() == EnTactics.B_Leave)
            {
                SetTactics(EnTactics.B_Passive);

                nextTimer = Random.Range(0.5f, 2f);

            }
            else
            {
                SetTactics(EnTactics.B_Leave);
            }
        }
        else
        if (rnd < 30)
        {
            // 後退可

            if (GetTactics() == EnTactics.B_Leave)
            {
                SetTactics(EnTactics.B_Active);

                nextTimer = Random.Range(1f, 2f);

            }
            else
            {
                SetTactics(EnTactics.B_Leave);
            }
        }
        else
        {
            SetTactics(EnTactics.B_Leave);
        }



        // The far threshold is the mimi attack's range. Far gives 40% mimiAtk and 60% roriMimi;
        // near gives 80% mimiAtk and 20% roriMimiF. This variant never picks mimiAtkJ.
        rnd = Random.Range(0, 100);
        // 攻撃方法選択
        if (objPLSeek.Distance > EA_01.RangeMax)     // 遠い時
        {
            if (rnd < 40)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else                // ロリミミ
            {
                indexNextAttck = (int)EnAtkInd.roriMimi;
            }
        }
        else
        {
            if (rnd < 80)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else                // ロリミミ強化
            {
                indexNextAttck = (int)EnAtkInd.roriMimiF;
            }
        }

        // Unlike the Nat and Scm selectors, this delay comes from the float overload, so it can be
        // any value in its range.
        TimerResetNext = nextTimer;
    }

    /// <summary>
    /// 40% try to charge if the player is found but not within 3.5, and set B_Active otherwise. 10%
    /// set B_Passive with a 0.5–1 s delay. The other 50% set B_Active with the default 2–5 s delay.
    /// </summary>
    private void AIAtkSelectBsk()
    {
        int rnd = Random.Range(0, 100);

        // 選択リセットタイマー登録
        float nextTimer = Random.Range(2f, 5f);

        // プレイヤーが居る場合
        if (rnd < 40)
        {
            if(objPLSeek.CheckPlayerFind() && !objPLSeek.CheckInRange(3.5f))
            {
                SetTactics(EnTactics.S_Wait);
                enemyCtrl.SetState(BasePECtrl.States.Charge);

            }
            else
            {
                SetTactics(EnTactics.B_Active);
            }
        }
        else
        if (rnd < 50)
        {
            SetTactics(EnTactics.B_Passive);

            nextTimer = Random.Range(0.5f, 1f);
        }
        else
        {
            SetTactics(EnTactics.B_Active);
        }

        // A default index is set first: mimiAtk below 30, else mimiAtkJ. The distance-based chains
        // below then overwrite it. When near with rnd 90–99, none of their branches match, so the
        // default mimiAtkJ stays, making mimiAtkJ 60% of near choices.
        rnd = Random.Range(0, 100);
        // 攻撃方法選択
        if (rnd < 30)
            // ミミ下げ
        {
            indexNextAttck = (int)EnAtkInd.mimiAtk;
        }
        else
                                    // ミミ下げぴょんぴょん
        {
            indexNextAttck = (int)EnAtkInd.mimiAtkJ;
        }

        // Far odds are 10% mimiAtk, 20% mimiAtkJ and 70% roriMimi; this variant never picks
        // roriMimiF.
        if (objPLSeek.Distance > EA_02.RangeMax - 0.25f)     // 遠い時
        {
            if (rnd < 10)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else
            if (rnd < 30)       // ミミ下げぴょんぴょん
            {
                indexNextAttck = (int)EnAtkInd.mimiAtkJ;
            }
            else                // ロリミミ
            {
                indexNextAttck = (int)EnAtkInd.roriMimi;
            }
        }
        else
        {
            if (rnd < 30)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else
            if (rnd < 80)       // ミミ下げぴょんぴょん
            {
                indexNextAttck = (int)EnAtkInd.mimiAtkJ;
            }
            else
            if (rnd < 90)       // ロリミミ
            {
                indexNextAttck = (int)EnAtkInd.roriMimi;
            }
        }

        TimerResetNext = nextTimer;
    }

    /// <summary>
    /// 50% try a turn-and-charge when the player is found and IsTurnStartPos() is false, and set
    /// B_Passive otherwise. 10% set B_Passive, and 40% set B_Active.
    /// </summary>
    private void AIAtkSelectScm()
    {
        int rnd = Random.Range(0, 100);

        // プレイヤーが居る場合
        if (rnd < 50)
        {
            if (objPLSeek.CheckPlayerFind() && !IsTurnStartPos())
            {
                SetTactics(EnTactics.S_Wait);
                objData.SetTurn();
                enemyCtrl.SetState(BasePECtrl.States.Charge);

            }
            else
            {
                SetTactics(EnTactics.B_Passive);
            }
        }
        else
        if (rnd < 60)
        {
            SetTactics(EnTactics.B_Passive);
        }
        else
        {
            SetTactics(EnTactics.B_Active);
        }

        // Far odds are 20% mimiAtk, 10% mimiAtkJ, 20% roriMimi and 50% roriMimiF.
        rnd = Random.Range(0, 100);

        // 攻撃方法選択
        if (objPLSeek.Distance > EA_02.RangeMax - 0.25f)     // 遠い時
        {
            if (rnd < 20)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else
            if (rnd < 30)       // ミミ下げぴょんぴょん
            {
                indexNextAttck = (int)EnAtkInd.mimiAtkJ;
            }
            else
            if (rnd < 50)       // ロリミミ
            {
                indexNextAttck = (int)EnAtkInd.roriMimi;
            }
            else                // ロリミミ強化
            {
                indexNextAttck = (int)EnAtkInd.roriMimiF;
            }
        }
        else
        {
            // 積極前進か、近い時は突進を可能にする
            if(rnd < 15 &&
                GetTactics() != EnTactics.S_Wait &&
                !objPLSeek.CheckCTW(transform.position.x))
            {
                // When near and rnd is below 15, a charge starts unless the tactic is S_Wait or
                // CheckCTW holds at the current x. The chain after this block still assigns
                // indexNextAttck from rnd.
                enemyCtrl.SetState(BasePECtrl.States.Charge);

                indexNextAttck = (int)EnAtkInd.roriMimiF;      // ロリミミ強化
            }

            // Near odds from this chain are 60% mimiAtk, 20% mimiAtkJ and 20% roriMimiF.
            if (rnd < 60)       // ミミ下げ
            {
                indexNextAttck = (int)EnAtkInd.mimiAtk;
            }
            else
            if (rnd < 80)       // ミミ下げぴょんぴょん
            {
                indexNextAttck = (int)EnAtkInd.mimiAtkJ;
            }
            else                // ロリミミ強化
            {
                indexNextAttck = (int)EnAtkInd.roriMimiF;
            }
        }

        // The integer Random.Range(1, 4) gives a delay of 1, 2 or 3 seconds.
        TimerResetNext = Random.Range(1, 4);
    }


    /// <summary>
    /// Starts the queued attack when possible and reports whether it did. It looks up the range and
    /// total time for indexNextAttck and returns false for any other index. It then requires the
    /// player within that range and within DISY_USE_ATK vertically.
    /// </summary>
    private bool CheckSetAtk()
    {
        float ATK_RANGE_MAX = 0;
        float totalTime = 0;

        bool res = false;


        // ミミ下げ
        if (indexNextAttck == (int)EnAtkInd.mimiAtk)
        {
            ATK_RANGE_MAX = EA_01.RangeMax;
            totalTime = EA_01.TimeAll;
        }
        else
        // ミミ下げぴょんぴょん
        if (indexNextAttck == (int)EnAtkInd.mimiAtkJ)
        {
            ATK_RANGE_MAX = EA_01J.RangeMax;
            totalTime = EA_01J.TimeAll;
        }
        else
        // ロリミミ
        if (indexNextAttck == (int)EnAtkInd.roriMimi)
        {
            ATK_RANGE_MAX = EA_02.RangeMax;
            totalTime = EA_02.TimeAll;
        }
        else
        // ロリミミ強化
        if (indexNextAttck == (int)EnAtkInd.roriMimiF)
        {
            ATK_RANGE_MAX = EA_02F.RangeMax;
            totalTime = EA_02F.TimeAll;
        }
        else
        {
            return res;
        }
        //--------------------------------------------------------------=＞


        if (objPLSeek.CheckPlayerFind(ATK_RANGE_MAX))
        {
            res = true;
        }

        if (res)
        {
            // 高さの差が大きければ攻撃しない

            float plposy = objPLSeek.GetPLPos().y;
            if( transform.position.y > plposy + DISY_USE_ATK ||
                transform.position.y < plposy - DISY_USE_ATK)
            {
                res = false;
            }
            else
            {
                // On success the order is: prepare the attack, switch to Attck, stop movement,
                // then block CheckAI for the attack's full duration via TimerAct.
                objWAtk.WoakAtkPre();      // 攻撃準備アニメーション済
                enemyCtrl.SetState(BasePECtrl.States.Attck);         // 攻撃状態に切替
                AiMove = EnMove.wait;       // ＭＯＶＥ解除

                // 攻撃中に行動を選ばないようタイマー発動
                TimerAct = totalTime;

                flagSetRun = true;          // 移動用リセット済
            }
        }

        return res;
    }

    /// <summary> 攻撃終わったときに呼ます </summary>
    private void EndAct()
    {
        // Runs after an attack or charge; it calls ReserveRTB(0.5f) only if the player is no
        // longer detected.
        if (!enemyCtrl.FlagFindPL)  // プレイヤーが範囲内に居ない
        {
            ReserveRTB(0.5f);
        }
    }

    /// <summary>
    /// Builds one action timeline per attack and appends them to objWAtk.ListAtkInfo in EnAtkInd
    /// order. The effect offset is computed here once, from the scale at Start, so later scale
    /// changes are not reflected.
    /// </summary>
    private void SetAtkInfo()
    {
        // 攻撃情報を設定

        ObjWAtk.AtkInfo atkInfo;

        // ミミ下げ
        atkInfo = new ObjWAtk.AtkInfo();
        // The mimi timeline plays the attack animation and waits until the effect time. It then
        // spawns efcUsa01 with the attack's EfcInfo and waits out the remaining time.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));       // 攻撃準備アニメーション再生
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));      // エフェクト発生まで停止
        Vector2 pos = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, pos, EA_01.FEfcInfo));  // エフェクト発生

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));     // 攻撃終了まで停止
        objWAtk.ListAtkInfo.Add(atkInfo);

        // ミミ下げぴょんぴょん
        atkInfo = new ObjWAtk.AtkInfo();
        // Same steps as mimiAtk with EA_01J's values; the two differ only in range, 1.8 against
        // 2.2.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.AnmAtkInt));       // 攻撃準備アニメーション再生
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeSetEfc));      // エフェクト発生まで停止
        pos = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, pos, EA_01J.FEfcInfo));  // エフェクト発生

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeAftEfc + EA_01J.TimeRest));     // 攻撃終了まで停止
        objWAtk.ListAtkInfo.Add(atkInfo);

        // ロリミミ
        atkInfo = new ObjWAtk.AtkInfo();
        // The roll timeline plays the animation and waits 0.35 s, then starts moving at
        // SPEED_ROLLI with pass-through on. At 0.767 s it turns pass-through off and waits the
        // rest up to the effect time before spawning the effect.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));             // 攻撃準備アニメーション再生
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TSTA_EA_02));             // 移動開始までの時間待ち
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_ROLLI, ObjWAtk.Kinds.move));              // 動き移動
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));     // 貫通開始
        // Length of the moving window: 0.767 - 0.35 = 0.417 s.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_EA_02 - TIME_TSTA_EA_02));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));     // 貫通終了
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc - TIME_TEND_EA_02));      // エフェクト発生まで停止
        pos = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, pos, EA_02.FEfcInfo));  // エフェクト発生

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));     // 攻撃終了まで停止
        objWAtk.ListAtkInfo.Add(atkInfo);

        // ロリミミ強化
        atkInfo = new ObjWAtk.AtkInfo();
        // Identical to roriMimi except that it uses EA_02F's values, including its shorter range
        // of 2.2.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02F.AnmAtkInt));             // 攻撃準備アニメーション再生
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TSTA_EA_02));             // 移動開始までの時間待ち
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_ROLLI, ObjWAtk.Kinds.move));              // 動き移動
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));     // 貫通開始
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_EA_02 - TIME_TSTA_EA_02));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));     // 貫通終了
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02F.TimeSetEfc - TIME_TEND_EA_02));      // エフェクト発生まで停止
        pos = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, pos, EA_02F.FEfcInfo));  // エフェクト発生

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02F.TimeAftEfc + EA_02F.TimeRest));     // 攻撃終了まで停止
        objWAtk.ListAtkInfo.Add(atkInfo);
    }
}
