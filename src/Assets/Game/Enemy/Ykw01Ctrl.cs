/*
 * Runs a heavy two-attack enemy: a long beam with a charge-up and a short tail strike. Start
 * configures the base and enemyCtrl, adding a SearchInfo only for the BSK type, and then builds
 * both attack sequences. Each frame in Normal with TimerAct spent, CheckAI hands off to AINat or
 * AIBsk. Those methods set the tactics from the Situation, choose an attack through their selector
 * and try to start it through CheckSetAtk, otherwise facing the player and moving or waiting.
 */
using System;
using UnityEngine;

public class Ykw01Ctrl : EnemyBase {

    #region Constant
    // 最大HP
    static readonly float MAX_HP = 120;

    static readonly float TIME_WARNING = 10;

    // ダメージモーション時間
    static readonly float TIME_ANM_DMG = 0.267f;

    // 通常時ダッシュ移動最大速度
    static readonly float FORCE_RUN = 130.0f;
    static readonly float SPEED_MAX_RUN = 7.0f;

    /// <summary>
    /// When the run speed from objWStdRun reaches SPEED_X_MOVEATK, CheckSetAtk extends the beam's
    /// reach by this amount.
    /// </summary>
    static readonly float PLUS_X_MOVEATK = 1.4f;
    /// <summary>
    /// 7.0 minus 0.28 gives a threshold of 6.72.
    /// </summary>
    static readonly float SPEED_X_MOVEATK = SPEED_MAX_RUN - 0.28f;

    /// <summary>
    /// These are moments in the beam sequence, measured from its start. The first charge effect
    /// fires at 0.183, and the effect that uses PI_STM fires at 0.85.
    /// </summary>
    static readonly float TIME_PICT_ATK01 = 0.183f;
    static readonly float TIME_STM_ON = 0.85f;

    // 攻撃1〜属性は火、スタン強大、設置可能兵器
    static readonly Vector2 SPEED_REACT_ATK01 = new Vector2(-6.0f, 0.0f);
    /// <summary>
    /// These are instance fields that SetPictInfo fills in. SetAtkInfo runs it before any sequence
    /// entry refers to them.
    /// </summary>
    private PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();
    private PictData.PictInfo PI_STM = new PictData.PictInfo();


    // 攻撃情報
    // 攻撃1・・・大光

    static readonly ElemAtk EA_01 = new ElemAtk(
        0,      // アニメーションインデックス
        1.183f, // アニメーション時間
        0.6f,  // ヒット時点
        0.65f,  // 攻撃範囲最大
        2.2f,   // 攻撃範囲内角
        0.75f,   // 後隙
        new EfcData.EfcInfo(
            EfcData.attribute.heat,    // 属性
            ObjShake.Impacts.mid,       // シェイク衝撃力
            new Vector2(5.5f, 0.0f),    // 吹っ飛ばし力
            40,                         // ダメージ
            EfcData.StopPwrs.heavy,        // スタン威力
            true                       // 設置可能兵器フラグ
        )
    );

    // 攻撃2・・・尻尾
    // 攻撃2〜属性は打撃、設置可能兵器
    static readonly ElemAtk EA_02 = new ElemAtk(
        1,      // アニメーションインデックス
        0.517f, // アニメーション時間
        0.417f,  // ヒット時点
        0.35f,  // 攻撃範囲最大
        3.0f,   // 攻撃範囲内角
        0.5f,   // 後隙
        new EfcData.EfcInfo(
            EfcData.attribute.blow,    // 属性
            ObjShake.Impacts.mid,       // シェイク衝撃力
            new Vector2(3.5f, 0.0f),    // 吹っ飛ばし力
            25,                         // ダメージ
            EfcData.StopPwrs.light,        // スタン威力
            true                       // 設置可能兵器フラグ
        )
    );

    #endregion

    /// <summary>
    /// The beam and tail values match the order in which SetAtkInfo appends their sequences.
    /// </summary>
    enum EnAtkInd
    {
        beam,
        tail,
    }

    public GameObject sdw;
    public GameObject efcBeam01;
    public GameObject efcYkw02;

    public GameObject efcGain01R;
    public GameObject efcStm01;


    new void Start()
    {
        enemyCtrl = GetComponent<EnemyCtrl>();

        BasicInfo info = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN, new FindInfo(4.0f, 3.0f, World.SIZE_2MAP, World.SIZE_1MAP));
        SearchInfo seInfo = null;
        // All other types pass a null SearchInfo to Init.
        if (enemyCtrl.ChType == EnEnm.ChTypes.BSK) seInfo = new SearchInfo(1.25f, 0.75f);
        Init(info, seInfo);

        enemyCtrl.Init(EnemyCtrl.Types.Heavy, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.Little, sdw);

        objWAtk.Init();

        SetAtkInfo();
    }




    /// <summary>
    /// Only the Normal and Attck states are handled here. EndAct is called when WorkAttck reports
    /// completion.
    /// </summary>
    new void Update()
    {
        if (UpdateEx() == false) return;

        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            if (TimerAct <= 0)
            {
                CheckAI();
            }
            
            WorkNormal();
        }
        else if (enemyCtrl.State == BasePECtrl.States.Attck)
        {
            if (WorkAttck()) EndAct();
        }
    }


    // タイマー
    private float TimerResetNext = 0;

    void CheckAI()
    {
        if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
            AIBsk();
        else
            AINat();

        // TimerResetNext counts down only on frames where the AI runs.
        if (TimerResetNext > 0) TimerResetNext -= Time.deltaTime;
    }

    void AINat()
    {
        // Finding the player forces active tactics. Losing the player reserves a return-to-base
        // with 1.0, unless the tactics are already S_RTB.
        if (Situation == Situations.Find)
            SetTactics(EnTactics.B_Active);
        else if (Situation == Situations.Lost)
            if (GetTactics() != EnTactics.S_RTB) ReserveRTB(1.0f);

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0)
            {
                // 次に使用する攻撃を選択する
                AIAtkSelectNat();
            }

            // The default type only tries to attack while FlagWarning is set. Otherwise it stands
            // still even though the player has been found.
            if (enemyCtrl.FlagWarning)
            {
                if (CheckSetAtk())
                {
                    TimerResetNext = 0;
                }
                else
                {
                    if (enemyCtrl.State == BasePECtrl.States.Normal)
                    {
                        objPLSeek.OrientedPlayer();

                        if (GetTactics() == EnTactics.B_Active) AiMove = EnMove.move;
                        else AiMove = EnMove.wait;
                    }
                }
            }
            else
            {
                AiMove = EnMove.wait;
            }
        }
    }

    /// <summary>
    /// Works like AINat, with two differences: it uses a 1.4 return-to-base delay, and it tries
    /// CheckSetAtk without the FlagWarning gate.
    /// </summary>
    void AIBsk()
    {
        if (Situation == Situations.Find)
            SetTactics(EnTactics.B_Active);
        else if (Situation == Situations.Lost)
            if (GetTactics() != EnTactics.S_RTB) ReserveRTB(1.4f);

        if (enemyCtrl.FlagFindPL)
        {
            if (TimerResetNext <= 0)
            {
                // 次に使用する攻撃を選択する
                AIAtkSelectBsk();
            }

            if (CheckSetAtk())
            {
                TimerResetNext = 0;
            }
            else
            {
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    objPLSeek.OrientedPlayer();

                    if (GetTactics() == EnTactics.B_Active) AiMove = EnMove.move;
                    else AiMove = EnMove.wait;
                }
            }
        }
    }

    /// <summary>
    /// Holds the choice for a random 0.5 to 3 seconds. One roll from 0 to 99 drives both decisions.
    /// Below 10, the tactics toggle between passive and active; otherwise they are set active.
    /// </summary>
    void AIAtkSelectNat()
    {
        int rnd = UnityEngine.Random.Range(0, 100);
        float next = UnityEngine.Random.Range(0.5f, 3.0f);
        bool lFlag = false;

        if (rnd < 10)
        {
            if (GetTactics() != EnTactics.B_Passive)
                SetTactics(EnTactics.B_Passive);
            else
                SetTactics(EnTactics.B_Active);
        }
        else
        {
            SetTactics(EnTactics.B_Active);
        }

        // When CheckPlayerFind() is false, the enemy uses the tail if the player is within EA_02's
        // 0.35 range and the roll is below 80; otherwise it turns around. Every other case falls
        // through to the beam. Example: with a roll of 5, the tactics toggle, and the tail is
        // chosen if the player is close.
        if (!objPLSeek.CheckPlayerFind())
        {
            if (objPLSeek.Distance <= EA_02.RangeMax && rnd < 80)
            {
                indexNextAttck = (int)EnAtkInd.tail;
                lFlag = true;
            }
            else
            {
                objData.SetTurn();
            }
        }

        if (lFlag == false) indexNextAttck = (int)EnAtkInd.beam;

        TimerResetNext = next;
    }

    /// <summary>
    /// Uses the same logic as AIAtkSelectNat, but the tactics toggle below 25 and the tail cut-off
    /// is 70.
    /// </summary>
    void AIAtkSelectBsk()
    {
        int rnd = UnityEngine.Random.Range(0, 100);
        float next = UnityEngine.Random.Range(0.5f, 3.0f);
        bool lFlag = false;

        if (rnd < 25)
        {
            if (GetTactics() != EnTactics.B_Passive)
                SetTactics(EnTactics.B_Passive);
            else
                SetTactics(EnTactics.B_Active);
        }
        else
        {
            SetTactics(EnTactics.B_Active);
        }

        if (!objPLSeek.CheckPlayerFind())
        {
            if (objPLSeek.Distance <= EA_02.RangeMax && rnd < 70)
            {
                indexNextAttck = (int)EnAtkInd.tail;
                lFlag = true;
            }
            else
            {
                objData.SetTurn();
            }
        }

        if (lFlag == false) indexNextAttck = (int)EnAtkInd.beam;

        TimerResetNext = next;
    }

    bool CheckSetAtk()
    {
        float rangeMax = 0;
        float actTime = 0;
        bool flagNext = false;
        bool tailFlag = false;

        if (indexNextAttck == (int)EnAtkInd.beam)
        {
            rangeMax = EA_01.RangeMax;
            actTime = EA_01.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.tail)
        {
            rangeMax = EA_02.RangeMax;
            actTime = EA_02.TimeAll;
            tailFlag = true;
        }
        else
        {
            return false;
        }

        // The tail is tested with CheckPlayerFind(0.0f, rangeMax). The beam is tested with the
        // single-range form instead, and its range can grow with speed.
        if (tailFlag)
        {
            if (objPLSeek.CheckPlayerFind(0.0f, rangeMax)) flagNext = true;
        }
        else
        {
            // Example: when running at 6.72 or faster, the beam range becomes 0.65 plus 1.4, which
            // is 2.05.
            if (objWStdRun.GetRunSpeed() >= SPEED_X_MOVEATK) rangeMax += PLUS_X_MOVEATK;
            if (objPLSeek.CheckPlayerFind(rangeMax)) flagNext = true;
        }

        // This path matches YbgCtrl: prepare objWAtk, enter Attck, stop moving and set TimerAct to
        // the attack's TimeAll.
        if (flagNext)
        {
            objWAtk.WoakAtkPre();
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;
            TimerAct = actTime;
            flagSetRun = true;
        }

        return flagNext;
    }

    /// <summary>
    /// This only reserves a return-to-base with 0.75 when the player has been lost; the state is
    /// not reset here.
    /// </summary>
    void EndAct()
    {
        if (enemyCtrl.FlagFindPL == false)
        {
            ReserveRTB(0.75f);
        }
    }

    /// <summary>
    /// SetPictInfo must run first, because the beam entries pass the PI_ objects.
    /// </summary>
    void SetAtkInfo()
    {
        SetPictInfo();

        // ======================================================
        // 攻撃1・・・大光
        //------------------------------------------------------
        ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_ATK01));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01R, PI_GAIN01_H));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01R, PI_GAIN01_V));
        // The delays chain so that the beam spawns TimeSetEfc after the start: 0.183, plus 0.15,
        // plus (TimeSetEfc minus 0.333).
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc - TIME_PICT_ATK01 - 0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBeam01, new Vector2(3.1f, -0.15f), EA_01.FEfcInfo));

        // The difference is measured from TimeSetEfc, so the PI_STM effect lands at 0.85 from the
        // start.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_STM_ON - EA_01.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcStm01, PI_STM));
        
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest - TIME_STM_ON));
        objWAtk.ListAtkInfo.Add(atkInfo);



        // ======================================================
        // 攻撃2・・・尻尾
        //------------------------------------------------------
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcYkw02, new Vector2(-1.27f, -0.1f), EA_02.FEfcInfo));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);
    }

    /// <summary>
    /// These values fill the charge and PI_STM effect data used by the beam sequence. The two
    /// charge infos differ only in their second value, -20 and 70.
    /// </summary>
    private void SetPictInfo()
    {
        PI_GAIN01_H.Init(new Vector2(0, 0), -20, 0.300f, true);
        PI_GAIN01_V.Init(new Vector2(0, 0),  70, 0.300f, true);
        PI_STM.Init(new Vector2(0, 0.42f), 0, 0.367f, false);
    }
}
