/*
 * Drives one boss enemy in Unity. Start wires its sibling components, registers the eleven attack
 * scripts with objWAtk and sets up its event progress; Update runs a per-frame state machine once
 * objBoss reports battle mode. Each frame UpdateBttle dispatches on enemyCtrl.State. In Normal the
 * AI picks a move through CheckAI and the two AIAttckSelect methods, which either write
 * indexNextAttck or start a charge through SetCrg; in Charge objWDogCrg drives the charge until it
 * ends; in Attck objWAtk runs the chosen script to its end. CheckSetAtkCommon turns a pending
 * choice into a real attack once the player is in reach, EndAct returns the boss to Normal, and
 * the timers TimerAct, TimerResetNext, TimerCcl and TimerMoveReAct pace every step.
 */
using UnityEngine;
using System.Collections.Generic;

public class KitCtrl : EnemyBase
{
    /// <summary>
    /// Its SdwCtrl is cached in Start. SetCrg switches it off for the length of each charge and
    /// EndAct switches it back on; the object itself is also handed to enemyCtrl.Init.
    /// </summary>
    public GameObject sdw;
    /// <summary>
    /// Both range objects go to objBoss's start-act-off list in Start.
    /// </summary>
    public GameObject evRangeR;
    public GameObject evRangeL;
    public GameObject efcKitAtk1_A;
    public GameObject efcKitAtk1_B;
    public GameObject efcKitAtk2;
    public GameObject efcCutter;
    public GameObject efcSB_R;
    public GameObject efcSB_L;
    public GameObject pictCrg;
    public GameObject pictItt;
    public GameObject pictGain02;
    public GameObject seKitAtk1;
    public GameObject seKitAtk2;
    public GameObject seHSG;

    private static readonly float GUIDE_OFFSET_Y = 1.8f;
    private static readonly float OFFSET_Y_MSG   = 1.8f;
    public static readonly float EVTVAL_KO = 2f;
    /// <summary>
    /// Starting HP is MAX_HP normally and MAX_HP_SP once EventListAll.FlagStg5Clr is set (see
    /// Start). Update can still reset it to MAX_HP on the first battle frame.
    /// </summary>
    private static readonly float MAX_HP = 200f;
    private static readonly float MAX_HP_SP = 260f;
    /// <summary>
    /// TIME_CRG, TIME_CCL and SPEED_IV_CRG go together to objWDogCrg.SetElement in Start.
    /// </summary>
    private static readonly float TIME_CRG = 0.517f;
    private static readonly float TIME_CCL = 0.267f;
    private static readonly float TIME_DMG = 0.267f;
    private static readonly float TIME_WARNING = 7f;
    /// <summary>
    /// Passed to objBoss.Init.
    /// </summary>
    private static readonly float DEST_CLOSE_PL = 5.3f;
    private static readonly float FORCE_RUN = 130f;
    private static readonly float SPEED_MAX_RUN = 6.5f;
    private static readonly float SPEED_IV_CRG = 30f;
    /// <summary>
    /// 6.5 - 0.25 = 6.25. Once the run speed reaches this, CheckSetAtkCommon widens the trigger
    /// range of every attack by PLUS_X_MOVEATK. The AI distance bands also add PLUS_X_MOVEATK to
    /// their thresholds.
    /// </summary>
    private static readonly float SPEED_X_MOVEATK = KitCtrl.SPEED_MAX_RUN - 0.25f;
    private static readonly float PLUS_X_MOVEATK = 1.4f;
    /// <summary>
    /// Delay from the start of a BACK charge until flagCclStart is raised; the next Charge frame
    /// then turns it into flagCcl.
    /// </summary>
    private static readonly float TIME_RSV_CCL = 0.12f;

    /// <summary>
    /// Per-attack timing, range and hit data; the code reads AnmAtkInt, TimeAll, TimeRest,
    /// RangeMax, TimeSetEfc, TimeAftEfc and FEfcInfo from these. EA_01F carries no hit info and
    /// serves only the SwingF script, which plays its animation and waits.
    /// </summary>
    private static readonly ElemAtk EA_01 = new ElemAtk(0, 0.917f, 0.417f, 0.6f, 2.7f, 0f, new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(10f, 0f), 20f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_01F = new ElemAtk(1, 0.417f, 0f, 0.1f, 2.7f, 0f, null);
    /// <summary>
    /// Hit info for the second effect of the Swing and SwingSP scripts. Compared with the first hit
    /// from EA_01, it uses a mid impact, 40 in place of 20 and a heavy stop.
    /// </summary>
    private static readonly EfcData.EfcInfo EFC_INFO_ATK1_B = new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(7f, 0f), 40f, EfcData.StopPwrs.heavy, true);
    private static readonly ElemAtk EA_02 = new ElemAtk(2, 0.517f, 0.23f, 0.8f, 3.25f, 0f, new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(7f, 0f), 18f, EfcData.StopPwrs.light, true));
    /// <summary>
    /// Same as EA_02 except for 3.45 in place of 3.25. StepK uses it for its script, its trigger
    /// range and the far-band threshold in both AI tables.
    /// </summary>
    private static readonly ElemAtk EA_02K = new ElemAtk(2, 0.517f, 0.23f, 0.8f, 3.45f, 0f, new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(7f, 0f), 18f, EfcData.StopPwrs.light, true));
    private static readonly ElemAtk EA_03 = new ElemAtk(3, 0.55f, 0.35f, 0.8f, 8f, 0f, new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.low, new Vector2(0.5f, 0f), 9f, EfcData.StopPwrs.light, false));
    private static readonly ElemAtk EA_04 = new ElemAtk(4, 0.817f, 0.517f, 1f, 14f, 0f, new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(3f, 0f), 60f, EfcData.StopPwrs.heavy, false));
    /// <summary>
    /// Same as EA_04 but with 1.317 in place of 0.817 as its second value, for the IttD script,
    /// which spawns its pair of effects twice.
    /// </summary>
    private static readonly ElemAtk EA_04D = new ElemAtk(4, 1.317f, 0.517f, 1f, 14f, 0f, new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, new Vector2(3f, 0f), 60f, EfcData.StopPwrs.heavy, false));

    private ObjBoss objBoss;
    private ObjEvent objEvent;
    private ObjWDogCrg objWDogCrg;

    private SdwCtrl scSdwCtrl;
    /// <summary>
    /// Time left before the AI discards the pending indexNextAttck and picks again. Each distance
    /// band sets its own value, a started attack or charge clears it, and only CheckAI counts it
    /// down.
    /// </summary>
    private float TimerResetNext;

    /// <summary>
    /// SetAtkInfo adds one attack script per value in this same order, with Swing as entry 0 and
    /// IttD as entry 10, and indexNextAttck holds these values cast to int. Keep both in step when
    /// adding or reordering a value.
    /// </summary>
    private enum EnAtkInd
    {
        Swing, SwingF, SwingSP, Step, StepK, StepSP, Cutter, CutterT, CutterSP, Itt, IttD
    }

    /// <summary>
    /// Kind of charge SetCrg starts. BACK calls OrientedPlayerRe and cancels after TIME_RSV_CCL;
    /// AROUND and AROUND_L cancel once the player is lost beyond 2.4 or 4.1; NO_CRG starts nothing.
    /// </summary>
    private enum EnTypeCrg
    {
        BACK, AROUND, AROUND_L, NO_CRG
    }

    /// <summary>
    /// Filled in by SetPictInfo. PI_ZAN is re-offset from the current position on each charge; the
    /// other two travel with attack scripts and with SetAtk.
    /// </summary>
    private PictData.PictInfo PI_ZAN = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();
    private PictData.PictInfo PI_ITT = new PictData.PictInfo();

    /// <summary>
    /// Set in Start once stage 5 is cleared. It enables the SP upgrades in CheckSetAtkCommon and
    /// the extra charges in CheckMoveReAct, and raises the starting HP.
    /// </summary>
    private bool flagSP;
    /// <summary>
    /// Latches the first battle-mode frame, so the HP reset in Update runs only once.
    /// </summary>
    private bool flagBtlStart;
    /// <summary>
    /// Set the first time AIAttckSelect2nd runs, so its opening IttD and the anti-hit-move change
    /// happen once.
    /// </summary>
    private bool flag2ndAIInit;
    /// <summary>
    /// Forces Itt as the very first selection of the battle.
    /// </summary>
    private bool flag1stAtk = true;
    /// <summary>
    /// Handed to objWDogCrg.WorkCrg on each charge frame. It is latched true when a BACK timer
    /// elapses or an AROUND target is lost, and cleared when the charge ends.
    /// </summary>
    private bool flagCcl;
    private bool flagCclStart;
    /// <summary>
    /// While false, CheckMoveReAct does nothing. A first-phase roll that declines to react clears
    /// it; each new selection sets it again, as does enemyCtrl.FlagStan.
    /// </summary>
    private bool flagMoveReAct = true;
    private bool flagCrgPLSeek;
    private bool flagCrgPLSeekL;
    /// <summary>
    /// Charge type of the last SetCrg. The AI selection reads it and clears it, so only the
    /// selection right after a charge sees it.
    /// </summary>
    private EnTypeCrg flagAftCrg = EnTypeCrg.NO_CRG;
    private float TimerCcl;
    /// <summary>
    /// Counts up to 0.1 s between CheckMoveReAct calls.
    /// </summary>
    private float TimerMoveReAct;

    // Use this for initialization
    void Start()
    {
        // Stage 5 clear switches this boss to its SP behaviour for the whole fight; the flag is
        // read only here.
        if (EventListAll.FlagStg5Clr)
        {
            flagSP = true;
        }

        // enemyCtrl is fetched first; enemyCtrl.Init below and every later state check go through
        // it.
        enemyCtrl = GetComponent<EnemyCtrl>();
        BasicInfo bi = new BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
        Init(bi);
        gameObject.layer = NameLyr.Picture;

        objWDogCrg = GetComponent<ObjWDogCrg>();
        objBoss = GetComponent<ObjBoss>();
        objEvent = GetComponent<ObjEvent>();

        scSdwCtrl = sdw.GetComponent<SdwCtrl>();

        objEvent.Init(NameEObj.Sizu);
        // MAX_HP_SP replaces MAX_HP when flagSP is set. Both use the same warning time and start
        // with no anti-hit-move, which AIAttckSelect2nd later raises to Half.
        if (!flagSP)
        {
            enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.None, 0, sdw);
        }
        else
        {
            enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP_SP, TIME_WARNING, EnemyCtrl.AHMPows.None, 0, sdw);
        }

        objWDogCrg.Init();
        objWDogCrg.SetElement(TIME_CRG, TIME_CCL, SPEED_IV_CRG);
        objWAtk.Init();

        objBoss.Init(BossBarCtrl.BossNames.kamai, DEST_CLOSE_PL);
        SetPictInfo();
        SetAtkInfo();
        objBoss.AddStartActOffList(evRangeR);
        objBoss.AddStartActOffList(evRangeL);
        // SetEvent reads the saved scene value and may switch on auto start.
        SetEvent();
        objData.SetOffsetYMsg(OFFSET_Y_MSG);
    }

    // Update is called once per frame
    void Update()
    {
        // Before battle mode the boss only keeps facing the player. All AI and action work waits
        // for objBoss.FlagBattleMode.
        if (objBoss.FlagBattleMode)
        {
            if (!flagBtlStart)
            {
                flagBtlStart = true;

                // With Option.FlagSpecial on, HP and max HP are set to MAX_HP on the first battle
                // frame, overriding MAX_HP_SP from Start.
                if (Option.FlagSpecial)
                {
                    enemyCtrl.SetHpAndMaxHp(MAX_HP);
                }
            }
            UpdateBttle();
        }
        else
        {
            objPLSeek.OrientedPlayer();
        }
    }

    /// <summary>
    /// One battle frame: dispatch on state, then tick TimerAct and TimerCcl. The state is read
    /// again after CheckAI, so the branches below see any state it set.
    /// </summary>
    void UpdateBttle()
    {
        CheckFlagSetRun();

        // The AI decides only while in Normal state and after TimerAct, which SetAtk sets to the
        // attack's length, has run out.
        if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0f)
        {
            CheckAI();
        }

        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            bool na = false;
            // TimerMoveReAct advances only while TimerDmg is not running. Every 0.1 s, about six
            // frames at 60 fps, it resets and asks CheckMoveReAct for a reaction.
            if (TimerDmg <= 0f && TimerMoveReAct < 0.1f)
            {
                TimerMoveReAct += Time.deltaTime;
                if (TimerMoveReAct >= 0.1f)
                {
                    TimerMoveReAct = 0f;
                    na = CheckMoveReAct();
                }
            }

            // A true na means a reaction took over this frame, so WorkNormal is skipped.
            if (!na)
            {
                // A stun re-arms CheckMoveReAct even if an earlier roll had disabled it.
                if (enemyCtrl.FlagStan)
                {
                    flagMoveReAct = true;
                }
                WorkNormal();
            }
        }
        else if (enemyCtrl.State == BasePECtrl.States.Charge)
        {
            // Cancel conditions are checked only until flagCcl latches; once true, it stays true
            // for the rest of the charge.
            if (!flagCcl)
            {
                // flagCclStart comes from the BACK timer at the end of this method, so a BACK
                // charge cancels about TIME_RSV_CCL after it starts.
                if (flagCclStart)
                {
                    flagCcl = true;
                }
                // An AROUND charge cancels when the player is neither found nor within 2.4.
                // AROUND_L uses the wider 4.1.
                if (flagCrgPLSeek)
                {
                    if (!objPLSeek.CheckPlayerFind() && !objPLSeek.CheckInRange(2.4f))
                    {
                        flagCcl = true;
                    }
                }
                else if (flagCrgPLSeekL)
                {
                    if (!objPLSeek.CheckPlayerFind() && !objPLSeek.CheckInRange(4.1f))
                    {
                        flagCcl = true;
                    }
                }
            }

            // WorkCrg returns true when the charge is over. All four charge flags are cleared
            // then, so the next SetCrg starts with none of them set.
            if (objWDogCrg.WorkCrg(false, flagCcl))
            {
                EndAct(BasePECtrl.States.Charge);
                flagCcl = false;
                flagCclStart = false;
                flagCrgPLSeek = false;
                flagCrgPLSeekL = false;
            }
        }
        else if (enemyCtrl.State == BasePECtrl.States.Attck)
        {
            if (WorkAttck())
            {
                // Second-phase attacks switch armor on in SetAtk; it is dropped here when the
                // script finishes.
                if (enemyCtrl.FlagArmor)
                {
                    enemyCtrl.SetFlagArmor(false);
                }
                EndAct(BasePECtrl.States.Attck);
            }
        }

        // Timers tick after the state work, so a TimerAct set this frame is first reduced at the
        // end of the same frame.
        if (TimerAct > 0f)
        {
            TimerAct -= Time.deltaTime;
        }

        // When TimerCcl crosses zero it raises flagCclStart, and the Charge branch turns that into
        // flagCcl on the next frame. Example: SetCrg(BACK) sets 0.12, so after about 0.12 s of
        // frames the cancel is signalled.
        if (TimerCcl >0f)
        {
            TimerCcl -= Time.deltaTime;
            if (TimerCcl <= 0f)
            {
                flagCclStart = true;
            }
        }
    }

    /// <summary>
    /// TimerResetNext counts down only here, that is, only while the AI may decide (Normal state,
    /// TimerAct spent). It does not run during attacks or charges.
    /// </summary>
    void CheckAI()
    {
        AINormal();
        if (TimerResetNext > 0f)
        {
            TimerResetNext -= Time.deltaTime;
        }
    }

    void AINormal()
    {
        // A fresh choice is made only after the previous one has timed out or been used up; the
        // phase flag on enemyCtrl decides which table applies. Each new choice also re-arms
        // CheckMoveReAct.
        if (TimerResetNext <= 0f)
        {
            if (!enemyCtrl.flag2ndAI)
            {
                AIAttckSelect1st();
            }
            else
            {
                AIAttckSelect2nd();
            }
            flagMoveReAct = true;
        }

        // If the selection called SetCrg, the state is already Charge here and no attack is tried
        // this frame.
        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // When the attack starts, TimerResetNext is cleared, so a new choice comes the next
            // time the AI runs. Otherwise the boss faces the player and either moves (B_Active) or
            // waits while the choice stays pending.
            if (CheckSetAtkCommon())
            {
                TimerResetNext = 0f;
            }
            else
            {
                if (GetTactics() == EnTactics.B_Active)
                {
                    objPLSeek.OrientedPlayer();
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
    /// First-phase selection. The player's distance picks one of four bands, each with its own
    /// TimerResetNext and a roll split into slices. CheckCTW and CheckOOO on the current x turn
    /// some rolls from a charge into an attack or into another charge type.
    /// </summary>
    void AIAttckSelect1st()
    {
        if (GetTactics() != EnTactics.B_Active)
        {
            SetTactics(EnTactics.B_Active);
        }

        // Turns when the player is not found, before rolling.
        if (!objPLSeek.CheckPlayerFind())
        {
            objData.SetTurn();
        }

        // The copy tells whether the previous selection started a charge; clearing the field
        // limits that knowledge to this one selection.
        EnTypeCrg tmpFlagAftCrg = flagAftCrg;
        flagAftCrg = EnTypeCrg.NO_CRG;
        bool flag1stEndAtk = false;

        // The opening selection of the battle is always Itt and skips the rolls.
        if (flag1stAtk)
        {
            indexNextAttck = (int)EnAtkInd.Itt;
            flag1stAtk = false;
            flag1stEndAtk = true;
        }

        // Random.Range with ints excludes the upper bound, so random runs 0 to 99. Each "random <
        // n" branch covers n minus the previous bound, in percent.
        int random = Random.Range(0, 100);
        if (!flag1stEndAtk)
        {
            // Far band. Example: a roll of 60 falls in the 50 to 69 slice, so the boss charges
            // AROUND_L unless CheckCTW is true, in which case it queues StepK. No slice in this
            // band looks at tmpFlagAftCrg.
            if (objPLSeek.Distance > KitCtrl.EA_02K.RangeMax + KitCtrl.PLUS_X_MOVEATK + 0.45f)
            {
                TimerResetNext = 2.2f;
                if (random < 50)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (random < 70)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (random < 90)
                {
                    indexNextAttck = (int)EnAtkInd.StepK;
                }
                else if (random < 100)
                {
                    indexNextAttck = (int)EnAtkInd.Step;
                }
            }
            else if (objPLSeek.Distance > KitCtrl.EA_01.RangeMax + KitCtrl.PLUS_X_MOVEATK - 0.1f)
            {
                // Middle band, just beyond Swing reach plus PLUS_X_MOVEATK. The two charge slices
                // (0 to 19) charge only when the previous selection was not a charge; otherwise
                // they queue SwingF or StepK, so these slices never chain two charges.
                TimerResetNext = 1.8f;
                if (random < 10)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (random < 20)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (random < 40)
                {
                    indexNextAttck = (int)EnAtkInd.Step;
                }
                else if (random < 65)
                {
                    indexNextAttck = (int)EnAtkInd.StepK;
                }
                else if (random < 75)
                {
                    indexNextAttck = (int)EnAtkInd.Swing;
                }
                else if (random < 95)
                {
                    indexNextAttck = (int)EnAtkInd.SwingF;
                }
                else
                {
                    // Top 5 percent gives Cutter, but not twice in a row: a repeat becomes Swing.
                    // indexNextAttck still holds its last value at this point, which makes the
                    // repeat check work.
                    if (indexNextAttck != (int)EnAtkInd.Cutter)
                    {
                        indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
            }
            else if (objPLSeek.Distance > 2.3f)
            {
                // Close band beyond 2.3. Repeats are steered here too: Cutter, Step or StepK, and
                // Swing each give way to another attack when they were the last value.
                TimerResetNext = 1.5f;
                if (random < 5)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else if (random < 10)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (random < 30)
                {
                    if (indexNextAttck != (int)EnAtkInd.Cutter)
                    {
                        if (!objPLSeek.CheckOOO(this.transform.position.x))
                        {
                            indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (random < 50)
                {
                    if ((indexNextAttck != (int)EnAtkInd.Step) && (indexNextAttck != (int)EnAtkInd.StepK))
                    {
                        indexNextAttck = (int)EnAtkInd.Step;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (random < 75)
                {
                    if (indexNextAttck != (int)EnAtkInd.Swing)
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else
                {
                    indexNextAttck = (int)EnAtkInd.SwingF;
                }
            }
            else
            {
                // Point-blank band, 2.3 or closer, ignoring tmpFlagAftCrg. Rolls 0 to 29 lead to a
                // charge or Cutter depending on CheckCTW; 30 to 69 give Cutter unless CheckOOO
                // turns it into AROUND_L; the rest give SwingF.
                TimerResetNext = 0.7f;
                if (random < 15)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                }
                else if (random < 25)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else if (random < 30)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
                else if (random < 70)
                {
                    if (!objPLSeek.CheckOOO(this.transform.position.x))
                    {
                        indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                    }
                }
                else
                {
                    indexNextAttck = (int)EnAtkInd.SwingF;
                }
            }
        }
    }

    /// <summary>
    /// Second-phase selection, built like AIAttckSelect1st with shorter TimerResetNext values and
    /// Itt added to the tables. CutterT replaces Cutter when Option.FlagOVTreat is on, and it does
    /// not turn the boss when the player is lost.
    /// </summary>
    void AIAttckSelect2nd()
    {
        if (GetTactics() != EnTactics.B_Active)
        {
            SetTactics(EnTactics.B_Active);
        }

        EnTypeCrg tmpFlagAftCrg = flagAftCrg;
        flagAftCrg = EnTypeCrg.NO_CRG;
        bool flag1stEndAtk = false;

        // Runs once on entering the second phase: anti-hit-move becomes Half and the opening
        // choice is IttD, skipping the rolls.
        if (!flag2ndAIInit)
        {
            if (enemyCtrl.flag2ndAI)
            {
                enemyCtrl.SetAntiHitMove(EnemyCtrl.AHMPows.Half);
                flag2ndAIInit = true;
                indexNextAttck = (int)EnAtkInd.IttD;
                flag1stEndAtk = true;
            }
        }

        int random = Random.Range(0, 100);
        if (!flag1stEndAtk)
        {
            // Example: a roll of 85 in the far band queues Itt, which the first phase never picks
            // after its opening.
            if (objPLSeek.Distance > KitCtrl.EA_02K.RangeMax + KitCtrl.PLUS_X_MOVEATK + 0.45f)
            {
                TimerResetNext = 2f;
                if (random < 40)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (random < 60)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (random < 70)
                {
                    indexNextAttck = (int)EnAtkInd.StepK;
                }
                else if (random < 80)
                {
                    indexNextAttck = (int)EnAtkInd.Step;
                }
                else
                {
                    indexNextAttck = (int)EnAtkInd.Itt;
                }
            }
            else if (objPLSeek.Distance > KitCtrl.EA_01.RangeMax + KitCtrl.PLUS_X_MOVEATK - 0.1f)
            {
                TimerResetNext = 1.4f;
                if (random < 10)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                        else
                        {
                            if (Option.FlagOVTreat)
                            {
                                indexNextAttck = (int)EnAtkInd.CutterT;
                            }
                            else
                            {
                                indexNextAttck = (int)EnAtkInd.Cutter;
                            }
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (random < 20)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Itt;
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.StepK;
                    }
                }
                else if (random < 40)
                {
                    if (indexNextAttck != (int)EnAtkInd.Itt)
                    {
                        indexNextAttck = (int)EnAtkInd.Itt;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (random < 60)
                {
                    indexNextAttck = (int)EnAtkInd.StepK;
                }
                else if (random < 80)
                {
                    indexNextAttck = (int)EnAtkInd.Swing;
                }
                else
                {
                    indexNextAttck = (int)EnAtkInd.SwingF;
                }
            }
            else if (objPLSeek.Distance > 2.3f)
            {
                TimerResetNext = 1f;
                if (random < 5)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND_L);
                        }
                    }
                    else
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                }
                else if (random < 10)
                {
                    if (tmpFlagAftCrg == EnTypeCrg.NO_CRG)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (random < 30)
                {
                    // The repeat check covers both cutter variants, since either one may be the
                    // last value depending on FlagOVTreat.
                    if ((indexNextAttck != (int)EnAtkInd.CutterT)
                        && indexNextAttck != (int)EnAtkInd.Cutter
                    )
                    {
                        if (!objPLSeek.CheckOOO(this.transform.position.x))
                        {
                            if (Option.FlagOVTreat)
                            {
                                indexNextAttck = (int)EnAtkInd.CutterT;
                            }
                            else
                            {
                                indexNextAttck = (int)EnAtkInd.Cutter;
                            }
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else if (random < 50)
                {
                    if ((indexNextAttck != (int)EnAtkInd.Step) && (indexNextAttck != (int)EnAtkInd.StepK))
                    {
                        indexNextAttck = (int)EnAtkInd.Step;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                }
                else if (random < 75)
                {
                    indexNextAttck = (int)EnAtkInd.SwingF;
                }
                else
                {
                    if (indexNextAttck != (int)EnAtkInd.Itt)
                    {
                        indexNextAttck = (int)EnAtkInd.Itt;
                    }
                    else if (Option.FlagOVTreat)
                    {
                        indexNextAttck = (int)EnAtkInd.CutterT;
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Cutter;
                    }
                }
            }
            else
            {
                // Point-blank band as in the first phase, but with 0.6 s and narrower charge
                // slices (0 to 14, 15 to 19, 20 to 24).
                TimerResetNext = 0.6f;
                if (random < 15)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.BACK);
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                }
                else if (random < 20)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND);
                    }
                    else
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                }
                else if (random < 25)
                {
                    if (!objPLSeek.CheckCTW(this.transform.position.x))
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                    }
                    else
                    {
                        indexNextAttck = (int)EnAtkInd.Itt;
                    }
                }
                else if (random < 65)
                {
                    if (!objPLSeek.CheckOOO(this.transform.position.x))
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                    else
                    {
                        SetCrg(EnTypeCrg.AROUND_L);
                    }
                }
                else if (random < 90)
                {
                    if (indexNextAttck == (int)EnAtkInd.SwingF)
                    {
                        indexNextAttck = (int)EnAtkInd.SwingF;
                    }
                    else
                    {
                        if (Option.FlagOVTreat)
                        {
                            indexNextAttck = (int)EnAtkInd.CutterT;
                        }
                        else
                        {
                            indexNextAttck = (int)EnAtkInd.Cutter;
                        }
                    }
                }
                else
                {
                    indexNextAttck = (int)EnAtkInd.SwingF;
                }
            }
        }
    }

    /// <summary>
    /// Maps indexNextAttck to a trigger range and an action time, upgrades it to an SP variant when
    /// flagSP allows, and starts the attack through SetAtk if the player is within range. It
    /// returns false and leaves the choice pending when the player is out of reach or the index has
    /// no case here.
    /// </summary>
    bool CheckSetAtkCommon()
    {
        bool flagSet = false;
        float rangeClose, tmTimeAll;
        if ((indexNextAttck == (int)EnAtkInd.Swing) || (indexNextAttck == (int)EnAtkInd.SwingSP))
        {
            rangeClose = EA_01.RangeMax;
            tmTimeAll = EA_01.TimeAll;

            // With flagSP, Random.Range(0, 10) < 7 gives a 7 in 10 chance per call to switch to
            // SwingSP. The check repeats on every call while the player is out of reach, and this
            // branch keeps an SP index, so the upgrade grows likelier the longer the attack stays
            // pending.
            if (flagSP)
            {
                if (Random.Range(0, 10) < 7)
                {
                    indexNextAttck = (int)EnAtkInd.SwingSP;
                    // SP variants get a shorter TimerAct, TimeAll - TimeRest + 0.1, matching their
                    // scripts, which end without TimeRest.
                    tmTimeAll = EA_01.TimeAll - EA_01.TimeRest + 0.1f;
                }
            }
        }
        else if (indexNextAttck == (int)EnAtkInd.SwingF)
        {
            rangeClose = EA_01F.RangeMax;
            tmTimeAll = EA_01F.TimeAll;
        }
        else if ((indexNextAttck == (int)EnAtkInd.Step) || (indexNextAttck == (int)EnAtkInd.StepSP))
        {
            rangeClose = EA_02.RangeMax;
            tmTimeAll = EA_02.TimeAll;

            if (flagSP)
            {
                if (Random.Range(0, 10) < 7)
                {
                    indexNextAttck = (int)EnAtkInd.StepSP;
                    tmTimeAll = EA_02.TimeAll - EA_02.TimeRest + 0.1f;
                }
            }
        }
        else if (indexNextAttck == (int)EnAtkInd.StepK)
        {
            // StepK triggers 1.5 farther out than its RangeMax. Once upgraded to StepSP, later
            // calls handle it in the Step branch with EA_02 values and without that extra 1.5.
            rangeClose = EA_02K.RangeMax + 1.5f;
            tmTimeAll = EA_02K.TimeAll;

            if (flagSP)
            {
                if (Random.Range(0, 10) < 7)
                {
                    indexNextAttck = (int)EnAtkInd.StepSP;
                    tmTimeAll = EA_02K.TimeAll - EA_02K.TimeRest + 0.1f;
                }
            }
        }
        else if ((indexNextAttck == (int)EnAtkInd.Cutter) || (indexNextAttck == (int)EnAtkInd.CutterSP) || (indexNextAttck == (int)EnAtkInd.CutterT))
        {
            // Under flagSP every cutter choice, CutterT included, becomes CutterSP with no roll.
            // Its action time is TimeAll - TimeRest + 0.3.
            if (!flagSP)
            {
                rangeClose = EA_03.RangeMax;
                tmTimeAll = EA_03.TimeAll;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.CutterSP;
                rangeClose = EA_03.RangeMax;
                tmTimeAll = EA_03.TimeAll - EA_03.TimeRest + 0.3f;
            }
        }
        else if (indexNextAttck == (int)EnAtkInd.Itt)
        {
            rangeClose = EA_04.RangeMax;
            tmTimeAll = EA_04.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.IttD)
        {
            rangeClose = EA_04D.RangeMax;
            tmTimeAll = EA_04D.TimeAll;
        }
        else
        {
            // Any index not listed above starts nothing.
            return false;
        }

        // A boss running at 6.25 or faster gets PLUS_X_MOVEATK added, so its running Swing reach
        // is RangeMax + 1.4.
        if (objWStdRun.GetRunSpeed() >= KitCtrl.SPEED_X_MOVEATK)
        {
            rangeClose += KitCtrl.PLUS_X_MOVEATK;
        }

        // CheckPlayerFind with this range decides whether the attack starts; TimerAct gets the
        // action time only then.
        if (objPLSeek.CheckPlayerFind(rangeClose))
        {
            flagSet = true;
        }

        if (flagSet)
        {
            SetAtk(tmTimeAll);
        }
        return flagSet;
    }

    /// <summary>
    /// Switches to Attck state, sets TimerAct to the given action time and stops movement. The
    /// attack index may still change below; TimerAct keeps the time computed for the choice made
    /// before that change.
    /// </summary>
    void SetAtk(float timerVal)
    {
        objWAtk.WoakAtkPre();
        enemyCtrl.SetState(BasePECtrl.States.Attck);
        AiMove = EnMove.wait;
        TimerAct = timerVal;
        flagSetRun = true;

        // SwingF survives only in some cases, and one roll serves every test. If the player is
        // charging, SwingF becomes Swing 70 percent of the time when CheckPlayerFindMe is false.
        // Otherwise it becomes Swing with 70 percent on a dodge, with 90 percent when
        // CheckPlayerFindMe is true, and always when it is false. Example: a roll of 95 with
        // CheckPlayerFindMe true keeps SwingF.
        if (indexNextAttck == (int)EnAtkInd.SwingF)
        {
            int random = Random.Range(0, 100);

            if (objPLSeek.GetPLState() == BasePECtrl.States.Charge)
            {
                if (!objPLSeek.CheckPlayerFindMe())
                {
                    if (random < 70)
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
            }
            else
            {
                if ((objPLSeek.GetPLState() == BasePECtrl.States.Dodge) && (random < 70))
                {
                    indexNextAttck = (int)EnAtkInd.Swing;
                }

                if (objPLSeek.CheckPlayerFindMe())
                {
                    if (random < 90)
                    {
                        indexNextAttck = (int)EnAtkInd.Swing;
                    }
                }
                else
                {
                    indexNextAttck = (int)EnAtkInd.Swing;
                }
            }
        }

        // In the second phase every attack gets armor, which UpdateBttle removes when the script
        // ends.
        if (enemyCtrl.flag2ndAI)
        {
            enemyCtrl.SetFlagArmor(true);
            // Two in three Step or StepK attacks get the shorter time TimeAll - TimeRest + 0.3
            // from EA_02, even for StepK, and spawn pictGain02 as a child. The script index stays
            // unchanged.
            if ((indexNextAttck == (int)EnAtkInd.Step) || (indexNextAttck == (int)EnAtkInd.StepK))
            {
                if (Random.Range(0, 100) < 66)
                {
                    TimerAct = KitCtrl.EA_02.TimeAll - KitCtrl.EA_02.TimeRest + 0.3f;
                    GameObject objPict = Instantiate(pictGain02, this.transform);
                    objPict.GetComponent<PictData>().Init(PI_GAIN02, false);
                }
            }
            else if (indexNextAttck == (int)EnAtkInd.Itt)
            {
                // One in three Itt attacks become IttD.
                if (Random.Range(0, 100) < 33)
                {
                    indexNextAttck = (int)EnAtkInd.IttD;
                }
            }
        }
    }

    /// <summary>
    /// Reaction check, run every 0.1 s from UpdateBttle. When the player's effect is within 1.25,
    /// it rolls for a charge; a true result means this call took over the frame and WorkNormal is
    /// skipped.
    /// </summary>
    bool CheckMoveReAct()
    {
        bool na = true;

        if (!objPLSeek.CheckPlayerFind())
        {
            objData.SetTurn();
        }

        if (flagMoveReAct)
        {
            // First phase: rolls 0 to 24 always charge, with CheckCTW or CheckOOO choosing between
            // AROUND and BACK. Under flagSP, other rolls charge AROUND half the time, and na stays
            // true either way. Without flagSP they disable further reactions until flagMoveReAct
            // is re-armed, and let WorkNormal run.
            if (objPLSeek.CheckInRangePLEfc(1.25f))
            {
                int random = Random.Range(0, 100);
                if (!enemyCtrl.flag2ndAI)
                {
                    if (random < 10)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                    }
                    else if (random < 15)
                    {
                        if (!objPLSeek.CheckOOO(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                    else if (random < 25)
                    {
                        if (!objPLSeek.CheckOOO(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                    else if (flagSP)
                    {
                        if (Random.Range(0, 10) < 5)
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                    else
                    {
                        flagMoveReAct = false;
                        na = false;
                    }
                }
                else
                {
                    // Second phase: rolls 0 to 34 charge, and under flagSP other rolls charge
                    // AROUND 80 percent of the time. flagMoveReAct is never cleared here, so a
                    // roll of 35 or more that starts no charge still returns true, and the check
                    // repeats every 0.1 s while the player's effect is close.
                    if (random < 20)
                    {
                        if (!objPLSeek.CheckCTW(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                    }
                    else if (random < 25)
                    {
                        if (!objPLSeek.CheckOOO(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                    else if (random < 35)
                    {
                        if (!objPLSeek.CheckOOO(this.transform.position.x))
                        {
                            SetCrg(EnTypeCrg.BACK);
                        }
                        else
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                    else if (flagSP)
                    {
                        if (Random.Range(0, 10) < 8)
                        {
                            SetCrg(EnTypeCrg.AROUND);
                        }
                    }
                }
            }
            else
            {
                // Nothing close enough, so normal work goes on.
                na = false;
            }
        }
        else
        {
            na = false;
        }
        return na;
    }

    /// <summary>
    /// Returns to Normal. After a charge it also switches back on the SdwCtrl that SetCrg turned
    /// off.
    /// </summary>
    void EndAct(BasePECtrl.States actSt)
    {
        if (actSt == BasePECtrl.States.Charge)
        {
            scSdwCtrl.SetOnOff(true);
        }
        enemyCtrl.SetState(BasePECtrl.States.Normal);
    }

    /// <summary>
    /// Starts a charge of the given type. BACK calls OrientedPlayerRe and arms the cancel timer;
    /// AROUND and AROUND_L arm the player-seek cancel in UpdateBttle. NO_CRG only clears
    /// TimerResetNext and leaves the state alone.
    /// </summary>
    void SetCrg(EnTypeCrg type)
    {
        if (type == EnTypeCrg.BACK)
        {
            objPLSeek.OrientedPlayerRe();
            TimerCcl = TIME_RSV_CCL;
        }
        else if (type == EnTypeCrg.AROUND)
        {
            flagCrgPLSeek = true;
        }
        else if (type == EnTypeCrg.AROUND_L)
        {
            flagCrgPLSeekL = true;
        }
        else
        {
            TimerResetNext = 0f;
            return;
        }

        enemyCtrl.SetState(BasePECtrl.States.Charge);
        // Clearing TimerResetNext makes the AI choose again as soon as the charge ends and
        // TimerAct allows.
        TimerResetNext = 0f;
        // The picture is placed from the current position and parented to this object's parent,
        // not to this object. The second Init argument is true when FlagLR equals
        // ObjData.FLAG_LEFT.
        PI_ZAN.SetOffsetInit(this.transform.position);
        GameObject objPict = Instantiate(pictCrg, this.transform.parent);
        objPict.GetComponent<PictData>().Init(PI_ZAN, objData.FlagLR == ObjData.FLAG_LEFT);
        scSdwCtrl.SetOnOff(false);
        // Recorded for the next selection, which uses it to avoid chaining charges in the middle
        // bands.
        flagAftCrg = type;
    }

    /// <summary>
    /// Registers the eleven attack scripts in EnAtkInd order. Float arguments are time values taken
    /// from the ElemAtk data. Wherever a script inserts an extra step after a short time, a later
    /// time value subtracts that time, so the totals stay the same.
    /// </summary>
    void SetAtkInfo()
    {
        ObjWAtk.AtkInfo info;
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk1));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKitAtk1_A, new Vector2(1.3f, 0.5f), EA_01.FEfcInfo));
        // The 0.1 before the second effect is taken back from the final time value, so the whole
        // after-hit time stays TimeAftEfc + TimeRest: 0.1 + (TimeAftEfc + TimeRest - 0.1).
        info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKitAtk1_A, new Vector2(2.0f, -0.5f), EFC_INFO_ATK1_B));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest - 0.1f));
        objWAtk.ListAtkInfo.Add(info);

        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01F.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01F.TimeAll));
        objWAtk.ListAtkInfo.Add(info);

        // SwingSP is the Swing script with pictGain02 at the start and no TimeRest at the end. Its
        // final value nets to TimeAftEfc, so with the 0.1 before the second hit the tail is
        // TimeAftEfc + 0.1, the same 0.1 that CheckSetAtkCommon adds.
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
        info.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk1));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKitAtk1_A, new Vector2(1.3f, 0.5f), EA_01.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKitAtk1_A, new Vector2(2.0f, -0.5f), EFC_INFO_ATK1_B));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + 0.1f - 0.1f));
        objWAtk.ListAtkInfo.Add(info);

        // Step plays its sound at 0.117, then a (12.5, 0) move action, then waits the remaining
        // TimeSetEfc - 0.117. The effect therefore still lands at TimeSetEfc.
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk2));
        info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(12.5f, 0f), ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc - 0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKitAtk2, new Vector2(1.0f, -0.5f), EA_02.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
        objWAtk.ListAtkInfo.Add(info);

        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02K.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk2));
        info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(12.5f, 0f), ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02K.TimeSetEfc - 0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKitAtk2, new Vector2(1.0f, -0.5f), EA_02K.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02K.TimeAftEfc + EA_02K.TimeRest));
        objWAtk.ListAtkInfo.Add(info);

        // StepSP adds pictGain02 and ends with TimeAftEfc + 0.1 in place of TimeRest, matching its
        // shorter action time.
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk2));
        info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(12.5f, 0f), ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc - 0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKitAtk2, new Vector2(1.0f, -0.5f), EA_02.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + 0.1f));
        objWAtk.ListAtkInfo.Add(info);

        // Cutter runs a (-9.5, 0) move, and the through state stays on from 0.1 until the effect
        // is spawned, then goes off. The effect carries an extra vector of (8, 0).
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-9.5f, 0f), ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcCutter, new Vector2(1.0f, -0.5f), EA_03.FEfcInfo, new Vector2(8f, 0f)));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest));
        objWAtk.ListAtkInfo.Add(info);

        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-9.5f, 0f), ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));
        // CutterT spawns three cutters whose extra vectors have x values 9, 7.8 and 6.6.
        for (int i=0; i<3; i++)
        {
            info.ListAction.Add(new ObjWAtk.AtkAction(efcCutter, new Vector2(1.0f, -0.5f), EA_03.FEfcInfo, new Vector2(9f - 1.2f * i, 0f)));
        }
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest));
        objWAtk.ListAtkInfo.Add(info);

        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-9.5f, 0f), ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.1f));
        // CutterSP spawns seven cutters, with x from 13 down in steps of 1.1: 13, 11.9, 10.8, 9.7,
        // 8.6, 7.5, 6.4.
        for (int i = 0; i < 7; i++)
        {
            info.ListAction.Add(new ObjWAtk.AtkAction(efcCutter, new Vector2(1.0f, -0.5f), EA_03.FEfcInfo, new Vector2(13f - 1.1f * i, 0f)));
        }
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        // Ends with TimeAftEfc + 0.3, the same 0.3 that CheckSetAtkCommon adds to the CutterSP
        // action time.
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + 0.3f));
        objWAtk.ListAtkInfo.Add(info);

        // Itt plays its sound and pictItt early, spawns a pair of effects at x ±0.7, then switches
        // the through and armor states off.
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(seHSG));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(pictItt, PI_ITT));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc - 0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcSB_R, new Vector2(0.7f, -0.1f), EA_04.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcSB_L, new Vector2(-0.7f, -0.1f), EA_04.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, false));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest));
        objWAtk.ListAtkInfo.Add(info);

        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_04D.AnmAtkInt));
        info.ListAction.Add(new ObjWAtk.AtkAction(seHSG));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(pictItt, PI_ITT));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_04D.TimeSetEfc - 0.117f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcSB_R, new Vector2(0.7f, -0.1f), EA_04D.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcSB_L, new Vector2(-0.7f, -0.1f), EA_04D.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(seHSG));
        // IttD repeats the sound and picture and spawns a lower second pair (y -0.3). Its 0.1 and
        // 0.4 waits are taken back from the final time value through the -0.5.
        info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        info.ListAction.Add(new ObjWAtk.AtkAction(pictItt, PI_ITT));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.4f));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcSB_R, new Vector2(0.7f, -0.3f), EA_04D.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcSB_L, new Vector2(-0.7f, -0.3f), EA_04D.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, false));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_04D.TimeAftEfc + EA_04D.TimeRest - 0.5f));
        objWAtk.ListAtkInfo.Add(info);
    }

    void SetPictInfo()
    {
        PI_ZAN.Init(new Vector2(0f, 0f), 0f, 0.283f, true);
        PI_GAIN02.Init(new Vector2(0f, -0.2f), 0f, 0.283f, false);
        PI_ITT.Init(new Vector2(0f, 1f), 0f, 0.617f, false);
    }

    void SetEvent()
    {
        // Re-initialises objEvent with NameEObj.Kit and the guide offset; Start had already called
        // Init with NameEObj.Sizu.
        objEvent.Init(NameEObj.Kit, new Vector2(0f, GUIDE_OFFSET_Y), 0);
        List<ObjEvent.ScProgInfo> listInfo = new List<ObjEvent.ScProgInfo>();
        ObjEvent.ScProgInfo info;
        // Six progress entries, keyed 0 to 5.
        info = new ObjEvent.ScProgInfo(0, 1, 1);
        listInfo.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        listInfo.Add(info);
        info = new ObjEvent.ScProgInfo(2, 2, 2);
        listInfo.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        listInfo.Add(info);
        info = new ObjEvent.ScProgInfo(4, 5, 5);
        listInfo.Add(info);
        info = new ObjEvent.ScProgInfo(5, 5, 5);
        listInfo.Add(info);

        // A saved value of 0 switches on auto start. With stage 5 cleared, a saved 1 is moved to
        // entry 4 before SetScProgInfo receives it.
        int id = EventListAll.GetSaveValSc(0);
        if (id == 0)
        {
            objEvent.SetAutoStart(true);
        }
        else if (EventListAll.FlagStg5Clr && (id == 1))
        {
            id = 4;
        }

        objEvent.SetScProgInfo(listInfo, id);
    }
}
