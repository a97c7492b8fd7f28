/*
 * Drives one enemy with two melee attack sequences, mimiAtk and mimiAtkJ. Start fetches
 * components, sets 120 HP and appends both sequences to objWAtk. Each frame, Update first lets
 * ObjWStep handle being stepped on. Only outside that state does it run UpdateEx and then, in
 * Normal with TimerAct expired, CheckAI, which picks tactics and a next attack and tries to start
 * it through CheckSetAtk. Starting an attack sets TimerAct to the attack's total time, which holds
 * off further AI choices, and EndAct runs when WorkAttck returns true.
 */
using UnityEngine;

public class Usa02BCtrl : EnemyBase
{
    private static readonly float MAX_HP = 120f;                      // 最大ＨＰ
    private static readonly float TIME_WARNING = 5f;                  // 最初の誘導封じ時間
    private static readonly float TIME_ANM_DMG = 0.267f;      // ダメージ時のアニメーション再生時間

    /// <summary>
    /// Effect spawn offset; SetAtkInfo multiplies both components by transform.localScale.y before
    /// handing it to objWAtk.
    /// </summary>
    private static readonly Vector2 FFSET_EFC1 = new Vector2(1.05f, -0.8f);// 生成基点
    private static readonly float COLSIZEY_STEP_ON = 0.68f;       // 踏まれ時処理（ＹＳＩＺＥ）
    private static readonly float COLOFFSY_STEP_ON = -1.03f;      // 踏まれ時処理（ＹＯＦＦＳＥＴ）

    private static readonly float FORCE_RUN = 140f;         // 移動用の力
    private static readonly float SPEED_MAX_RUN = 3f;       // 移動時の最大速度

    // 各攻撃の情報
    // ミミ下げ
    private static readonly ElemAtk EA_01 = new ElemAtk
    (
        (int)ObjWAtk.Kinds.anm,             // 攻撃種類（前設定版）
        0.683f,                        //全体秒数

        0.5f,                        //止まる時刻（０で変更しない）
        0.4f,                        //効果発生時刻（０で変更しない）
        2.8f,                             //範囲

        0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(4.5f, 0f), 15f, EfcData.StopPwrs.light, true)     // 設定をオーバーライド
    );

    // ミミ下げＪ
    private static readonly ElemAtk EA_01J = new ElemAtk
    (
        (int)ObjWAtk.Kinds.anm,             // 攻撃種類（前設定版）
        0.683f,                        //全体秒数

        0.5f,                        //止まる時刻（０で変更しない）
        0.6f,                        //効果発生時刻（０で変更しない）
        2.3f,                             //範囲

        0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(4.5f, 0f), 15f, EfcData.StopPwrs.light, true)     // 設定をオーバーライド
    );
    /// <summary>
    /// Values double as positions in objWAtk.ListAtkInfo, because SetAtkInfo appends the sequences
    /// in this same order; indexNextAttck holds one of them.
    /// </summary>
    private enum EnAtkInd
    {
        mimiAtk,                        // [0]ミミ下げ
        mimiAtkJ,                       // [1]ミミ下げぴょんぴょん
    }

    public GameObject sdw;          // 影
    public GameObject efcUsa02B;     // 攻撃エフェクト１

    private CapsuleCollider2D col2D;
    private Animator animator;
    private ObjWStep objWStep;

    private enum EnStep
    {
        none,
        steped,
    }

    /// <summary>
    /// Counts down only on frames where CheckAI runs; at or below zero the next AI pass rolls a new
    /// tactic and attack, and starting an attack resets it to zero.
    /// </summary>
    private float TimerResetNext;               // 行動選択リセットまでの時間


    // Use this for initialization
    private void Start()
    {
        // Fetched first because enemyCtrl.Init below and every Update branch read it.
        enemyCtrl = GetComponent<EnemyCtrl>();

        BasicInfo BInfo = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
            new FindInfo(7.5f, 3.2f, World.SIZE_1MAP, World.SIZE_MAP3P4));
        SearchInfo SInfo = null;

        Init(BInfo,SInfo);

        animator = GetComponent<Animator>();
        col2D = GetComponent<CapsuleCollider2D>();
        objWStep = GetComponent<ObjWStep>();

        enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.Little, sdw);

        objWAtk.Init();
        objWStep.Init(COLSIZEY_STEP_ON, COLOFFSY_STEP_ON);

        SetAtkInfo();
    }

    // Update is called once per frame
    private void Update()
    {
        // Step handling runs only in these three states; the argument tells WorkStep whether an
        // attack is in progress.
        if (enemyCtrl.State == BasePECtrl.States.DontFight ||
            enemyCtrl.State == BasePECtrl.States.Normal ||
            enemyCtrl.State == BasePECtrl.States.Attck)
        {
            objWStep.WorkStep(enemyCtrl.State == BasePECtrl.States.Attck);
        }


        // Short-circuit: UpdateEx is not called at all while the step check is active.
        if (objWStep.StateStep == ObjWStep.EnStep.none &&   // 踏み判定中でない
            UpdateEx())
        {
            // Tested again because UpdateEx runs between the two checks; the else branch below is
            // reached only if that call changed the step state.
            if (objWStep.StateStep == ObjWStep.EnStep.none) // 踏み判定中でない時のみ
            {
                // No AI choice is made while TimerAct, set to the attack length by CheckSetAtk, is
                // still running.
                if (enemyCtrl.State == BasePECtrl.States.Normal &&
                    TimerAct <= 0f)
                {
                    CheckAI();
                }

                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    WorkNormal();
                    return;
                }
                else if (enemyCtrl.State == BasePECtrl.States.Attck)
                {
                    if (WorkAttck())
                    {
                        EndAct();
                        return;
                    }
                }
            }
            else
            if (enemyCtrl.FlagStan)                     // 踏み判定中ならスタン変更
            {
                // Stepped on while stunned: the stun flag and step state are cleared together, and
                // TimerAct is set to the 0.267 s damage time so the next AI choice waits that
                // long.
                enemyCtrl.SetFlagStanOff();
                objWStep.SetStepOff();                  // 解除

                TimerAct = BasicData.TimeAnmDmg;
            }
        }
    }

    private void CheckAI()
    {
        AINat();

        // Because this only runs through CheckAI, the timer does not move while TimerAct is
        // positive or the state is not Normal.
        if (TimerResetNext > 0f)
        {
            TimerResetNext -= Time.deltaTime;
        }
    }

    private void AINat()
    {
        // A sighting switches to B_Active; a lost player calls ReserveRTB(1.5f) unless tactics are
        // already S_RTB.
        if (Situation == Situations.Find)
        {
            SetTactics(EnTactics.B_Active);
        }
        else
        if (Situation == Situations.Lost &&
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
                TimerResetNext = 0f;
            }
            else
            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                // Not in range for the chosen attack yet: face the player and walk only under
                // B_Active.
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

    private void AIAtkSelectNat()
    {
        // rnd is 0–99. Under 40, and only if not already B_Passive, it goes B_Passive when more
        // than half a map from the start without IsTurnStartPos, or otherwise when rnd is under
        // 20; e.g. rnd 30 near the start falls through to B_Active.
        int rnd = Random.Range(0, 100);

        bool flgStand = false;
        if (rnd < 40 &&
            GetTactics() != EnTactics.B_Passive)
        {
            if (GetDiffPosXStart() > World.SIZE_HALFMAP &&
                !IsTurnStartPos())
            {
                SetTactics(EnTactics.B_Passive);
                flgStand = true;
            }
            else
            if (rnd < 20)
            {
                SetTactics(EnTactics.B_Passive);
                flgStand = true;
            }
        }

        if (!flgStand)
        {
            SetTactics(EnTactics.B_Active);
        }

        rnd = Random.Range(0, 100);
        // ミミ下げ
        if (rnd < 50)
        {
            indexNextAttck = (int)EnAtkInd.mimiAtk;
        }
        else
        // ミミ下げぴょんぴょん
        {
            indexNextAttck = (int)EnAtkInd.mimiAtkJ;
        }

        // Integer Random.Range excludes its upper bound, so the timer becomes 2, 3 or 4.
        TimerResetNext = Random.Range(2, 5);
    }

    private bool CheckSetAtk()
    {
        // Looks up range and total time for the attack in indexNextAttck; an index matching
        // neither entry returns false with nothing changed.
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
        else{
            return res;
        }
        //--------------------------------------------------------------=＞


        if (objPLSeek.CheckPlayerFind(ATK_RANGE_MAX))
        {
            res = true;
        }

        if (res)
        {
            // Start steps in order: prepare the sequence, switch to Attck so Update calls
            // WorkAttck, stop walking, then lock AI choices for the attack's full length via
            // TimerAct.
            objWAtk.WoakAtkPre();      // 攻撃準備アニメーション済
            enemyCtrl.SetState(BasePECtrl.States.Attck);         // 攻撃状態に切替
            AiMove = EnMove.wait;       // ＭＯＶＥ解除

            // 攻撃中に行動を選ばないようタイマー発動
            TimerAct = totalTime;

            flagSetRun = true;          // 移動用リセット済
        }

        return res;
    }

    /// <summary> 攻撃終わったときに呼ます </summary>
    private void EndAct()
    {
        // Runs after each finished attack; ReserveRTB(0.5f) is called only when the player is no
        // longer found.
        if (!enemyCtrl.FlagFindPL)  // プレイヤーが範囲内に居ない
        {
            ReserveRTB(0.5f);
        }
    }

    private void SetAtkInfo()
    {
        // 攻撃情報を設定

        ObjWAtk.AtkInfo atkInfo;

        // ミミ下げ
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));       // 攻撃準備アニメーション再生
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));      // エフェクト発生まで停止
        // localScale.y scales both axes: with a y scale of 2 the offset becomes (2.1, -1.6).
        Vector2 pos = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa02B,pos, EA_01.FEfcInfo));  // エフェクト発生

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));     // 攻撃終了まで停止
        objWAtk.ListAtkInfo.Add(atkInfo);

        // ミミ下げぴょんぴょん
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.AnmAtkInt));       // 攻撃準備アニメーション再生
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeSetEfc));      // エフェクト発生まで停止
        pos = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa02B, pos, EA_01J.FEfcInfo));  // エフェクト発生

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeAftEfc + EA_01J.TimeRest));     // 攻撃終了まで停止
        objWAtk.ListAtkInfo.Add(atkInfo);
    }
}
