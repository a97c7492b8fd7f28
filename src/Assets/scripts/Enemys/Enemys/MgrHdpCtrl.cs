/*
 * Runs a stationary child enemy, with run force and speed zero, that emits fans and rings of
 * efcOrg effects. Update, gated by UpdateEx, lets CheckAI choose an attack while the state is
 * Normal and TimerAct has expired. CheckSetAtk starts that attack only when the player is within
 * its range, using the ListAtkInfo entries SetAtkInfo builds in enum order. Set2ndAI, called from
 * outside, switches every later choice to the full-circle attack.
 */
using UnityEngine;
using static World;
using EA = ElemAtk;
using ActInfo = ObjWAtk.AtkInfo;
using States = BasePECtrl.States;
using Act = ObjWAtk.AtkAction;

public class MgrHdpCtrl : EnemyBase {

    /// <summary>
    /// Values index ListAtkInfo; SetAtkInfo adds its entries in this order.
    /// </summary>
    enum EnAtkInd { F90W10, B90W05, AROUND5S40 }

    // 定数
    private static readonly float MAX_HP = 20f;
    private static readonly float TIME_WARNING = 5f;
    private static readonly float FORCE_RUN = 0f;
    private static readonly float SPEED_MAX_RUN = 0f;
    private static readonly EA EA_01 = new EA(0, 0f, 0f
        , 2.2f, 9f, 0f, new EfcData.EfcInfo(
        EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(0f, 0f), 5f, EfcData.StopPwrs.none, false));
    private static readonly EA EA_02 = new EA(0, 0f, 0f
        , 0f, 10f, 0f, new EfcData.EfcInfo(
        EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(0f, 0f), 5f, EfcData.StopPwrs.none, false));

    // Inspector設定
    public GameObject efcOrg;
    public GameObject pictGain02;

    // 動的変数
    private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();

    // 使用変数
    bool flag2ndAI;
    /// <summary>
    /// Retry delay: one second after an out-of-range attempt, zero after a successful start.
    /// </summary>
    float TimerResetNext;

    /// <summary>
    /// Player search reaches one map width forward and back and two map sizes up and down; the
    /// EnemyEfcOnly layer is set last.
    /// </summary>
    void Start() {
        enemyCtrl = GetComponent<EnemyCtrl>();
        var maxRangeF = SIZE_1MAP;
        var maxRangeB = SIZE_1MAP;
        var maxRangeU = SIZE_2MAP;
        var maxRangeD = SIZE_2MAP;
        BasicInfo bInfo = new BasicInfo(0f, FORCE_RUN, SPEED_MAX_RUN,
            new FindInfo(maxRangeF, maxRangeB, maxRangeU, maxRangeD));
        Init(bInfo);
        enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING,
            EnemyCtrl.AHMPows.Full, null);
        objWAtk.Init();
        SetPictInfo();
        SetAtkInfo();
        gameObject.layer = NameLyr.EnemyEfcOnly;
    }

    void Update() {
        if (UpdateEx()) {
            if (enemyCtrl.State == States.Normal && TimerAct <= 0f) {
                CheckAI();
            }
            if (enemyCtrl.State == States.Normal) {
                WorkNormal();
            } else if (enemyCtrl.State == States.Attck) {
                if (WorkAttck()) {
                    enemyCtrl.SetState(States.Normal);
                }
            }
        }
    }

    /// <summary>
    /// Phase one picks F90W10 when the player is detected and more than 1.5 units away, and B90W05
    /// otherwise; phase two picks AROUND5S40. Example: a player 1.2 units away gives B90W05, and if
    /// that attack is out of range, the next try waits 1 s.
    /// </summary>
    void CheckAI() {
        bool flagSetAtk = false;
        //攻撃モードに入るまでの処理
        if (enemyCtrl.FlagFindPL) {
            if (TimerResetNext <= 0f) {
                //攻撃の順序
                if (!flag2ndAI) {
                    if (objPLSeek.CheckPlayerFind() && objPLSeek.Distance > 1.5f) {
                        indexNextAttck = (int)(EnAtkInd.F90W10);
                    } else {
                        indexNextAttck = (int)(EnAtkInd.B90W05);
                    }
                } else {
                    indexNextAttck = (int)(EnAtkInd.AROUND5S40);
                }

                TimerResetNext = 1f;
                flagSetAtk = CheckSetAtk();
                if (flagSetAtk) {
                    TimerResetNext = 0f;
                }
            }
        }
        // The delay counts down only here, so it pauses whenever CheckAI is not called: when the
        // state is not Normal or TimerAct is positive.
        if (TimerResetNext > 0f) {
            TimerResetNext -= Time.deltaTime;
        }
    }

    /// <summary>
    /// F90W10 and B90W05 both use EA_01's range and duration, and AROUND5S40 uses EA_02's; any
    /// other index returns false without changing state. Starting an attack sets state Attck and
    /// TimerAct to that attack's total time.
    /// </summary>
    bool CheckSetAtk() {
        float atkRange = 0f;
        float atkTime = 0f;
        bool flagSetAtk = false;
        if (indexNextAttck == (int)(EnAtkInd.F90W10)) {
            atkRange = EA_01.RangeMax;
            atkTime = EA_01.TimeAll;
        } else if (indexNextAttck == (int)(EnAtkInd.B90W05)) {
            atkRange = EA_01.RangeMax;
            atkTime = EA_01.TimeAll;
        } else if (indexNextAttck == (int)(EnAtkInd.AROUND5S40)) {
            atkRange = EA_02.RangeMax;
            atkTime = EA_02.TimeAll;
        } else {
            return false;
        }
        if (objPLSeek.Distance <= atkRange) {
            flagSetAtk = true;
        }
        if (flagSetAtk) {
            objWAtk.WoakAtkPre();
            enemyCtrl.SetState(States.Attck);
            AiMove = EnMove.wait;
            TimerAct = atkTime;
            flagSetRun = true;
        }
        return flagSetAtk;
    }

    public void Set2ndAI() {
        flag2ndAI = true;
    }

    /// <summary>
    /// Entry 0: 11 effects at angles 45 to 135 in steps of 9, scaled by 6, then a wait. Entry 1:
    /// the pictGain02 picture and a 0.283 s wait, then 6 effects at 117 to 207 in steps of 18,
    /// scaled by 5, then a wait that adds the same 0.283. Entry 2: 40 directions from 0 to 351 in
    /// steps of 9, each with 5 effects at 5, 5.5, 6, 6.5 and 7 followed by 0.15 s. That makes 200
    /// effects over 6 s of waits.
    /// </summary>
    void SetAtkInfo() {
        ActInfo tmpAct;
        tmpAct = new ActInfo();
        for (int angle = 45; angle <= 135; angle += 9) {
            var digVec = GetPosRound(angle);
            tmpAct.ListAction.Add(new Act(efcOrg, new Vector2(0f, -0.3f), EA_01.FEfcInfo
                            , new Vector2(6f * digVec.x, 6f * digVec.y)));
        }
        tmpAct.ListAction.Add(new Act(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(tmpAct);

        tmpAct = new ActInfo();
        tmpAct.ListAction.Add(new Act(pictGain02, PI_GAIN02));
        tmpAct.ListAction.Add(new Act(0.283f));
        for (int angle = 117; angle <= 207; angle += 18) {
            var digVec = GetPosRound(angle);
            tmpAct.ListAction.Add(new Act(efcOrg, new Vector2(0f, -0.3f), EA_01.FEfcInfo
                            , new Vector2(5f * digVec.x, 5f * digVec.y)));
        }
        tmpAct.ListAction.Add(new Act(EA_01.TimeAftEfc + EA_01.TimeRest + 0.283f));
        objWAtk.ListAtkInfo.Add(tmpAct);

        tmpAct = new ActInfo();
        for (int angle = 0; angle <= 351; angle += 9) {
            var digVec = GetPosRound(angle);
            for (int j = 0; j < 5; j++) {
                var dist = 5f + 0.5f * j;
                tmpAct.ListAction.Add(new Act(efcOrg, new Vector2(0f, -0.3f), EA_01.FEfcInfo
                            , new Vector2(dist * digVec.x, dist * digVec.y)));
            }
            tmpAct.ListAction.Add(new Act(0.15f));
        }
        objWAtk.ListAtkInfo.Add(tmpAct);
    }

    // 引数angleの角度の単位円上の座標を返す
    public static Vector2 GetPosRound(int angle) {
        if (angle < 0) {
            angle = 0;
        }
        while (angle >= NUM_TABLE_ROUND) {
            angle = angle - NUM_TABLE_ROUND;
        }
        return new Vector2(TableRound[angle].x, TableRound[angle].y);
    }

    /// <summary>
    /// The 0.283 value here matches the 0.283 s wait that entry 1 adds after the picture.
    /// </summary>
    void SetPictInfo() {
        PI_GAIN02.Init(new Vector2(0f, -0.2f), 0f, 0.283f, false);
    }
}
