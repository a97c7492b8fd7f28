/*
 * Runs a boss enemy's whole fight from Start to the end of the fight. Start fetches the sibling
 * components and initializes them. It also builds the attack table, the event progress list and
 * the barrel picture data. Each frame, Update runs one of three phases: the live battle, a
 * one-time cleanup after defeat, or a scripted return to a base position that ends in DontFight.
 * During battle, CheckAI picks an attack from a first or second AI table and CheckSetAtkCommon
 * commits it once the player is in range. UpdateBttle counts down the shared timers TimerAct,
 * TimerDive and TimerReLoad, and uses them to spawn follow-up dives. Every minion that is summoned
 * is kept in listGoSmk, which limits further summons and is destroyed at battle end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Dmk01Ctrl : EnemyBase
{
    /// <summary>
    /// sdw is passed to enemyCtrl.Init, and its SdwCtrl is switched off for the duration of a jump.
    /// evRangeR is handed to objBoss.AddStartActOffList.
    /// </summary>
    public GameObject sdw, evRangeR;
    /// <summary>
    /// goYazirusi is the warning arrow spawned on the player. goMgrDiv and goMgrDivGnd are the dive
    /// spawners, chosen by the player's height. goSmk is the minion prefab.
    /// </summary>
    public GameObject goYazirusi, goMgrDiv, goMgrDivGnd, goSmk;
    /// <summary>
    /// efcOrg is the projectile that the AAGun volley fires 18 times. seShot is appended as the
    /// last AAGun action.
    /// </summary>
    public GameObject efcOrg, seShot;
    /// <summary>
    /// The AAGun sequence switches this object between the two PictInfo values below to show the
    /// barrel's warning pose.
    /// </summary>
    public GameObject pictGain01;

    /// <summary>
    /// Filled in by SetPictInfo. Both share the offset (0, 2.1) and a 0.15 value; they differ only
    /// in angle (-20 for H, 70 for V).
    /// </summary>
    private PictData.PictInfo PI_GAIN01B_H = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01B_V = new PictData.PictInfo();

    private ObjBoss objBoss;
    private ObjEvent objEvent;
    private Rigidbody2D r2D;
    private ObjWDogCrg objWDogCrg;
    private SdwCtrl scSdw;

    /// <summary>
    /// Gates CheckMoveReAct. A failed reaction roll clears it, so no more reactions happen until a
    /// new attack is picked, an attack ends, or the boss is stunned.
    /// </summary>
    private bool flagMoveReAct = true;
    /// <summary>
    /// Time before AINormal rolls a new attack. While it is positive, the pending indexNextAttck is
    /// kept and its range check is retried.
    /// </summary>
    private float TimerResetNext;
    /// <summary>
    /// Adds up frame time to 0.1 s, so the reaction roll happens at most about ten times a second
    /// instead of every frame.
    /// </summary>
    private float TimerMoveReAct;
    /// <summary>
    /// Keeps SetBattleEnd to one call; the defeat branch of Update stays true on every later frame.
    /// </summary>
    private bool flagWorkEnd;
    /// <summary>
    /// Progress of the return sequence once objBoss.FlagOnDnf is set: Init issues the move, Move
    /// waits for it to finish, and End stops the branch.
    /// </summary>
    private EnOnDnf flagSetDnfPos;
    /// <summary>
    /// Follow-up dive spawns still to come. Each spawn's DiveNum - 1 also becomes the spawner's
    /// vertical slot index.
    /// </summary>
    private int DiveNum;
    /// <summary>
    /// Countdown to the next dive spawn. It starts at TIME_DIVE and is reset to TIME_DIVE_RUSH
    /// after each spawn.
    /// </summary>
    private float TimerDive;
    /// <summary>
    /// While positive, CheckAI does not select and instead pushes TimerAct past the remaining time.
    /// </summary>
    private float TimerReLoad;
    /// <summary>
    /// The last selection. AI rules use it to avoid repeating Jump or AAGun and to limit pauses,
    /// and EndAct uses it to pick the rest time. It starts as NoAtk.
    /// </summary>
    private int indexOldAtk = (int)EnAtkInd.NoAtk;
    /// <summary>
    /// The cap on live minions: 2, or 1 when Option.FlagOVTreat is off (see Start).
    /// </summary>
    private int numMaxSummon = NUM_MAX_SUMMON_NOW;
    /// <summary>
    /// Every minion spawned in this battle. Only Add is applied, so Count is the total ever
    /// summoned and destroyed minions stay as null-equal entries.
    /// </summary>
    private List<GameObject> listGoSmk = new List<GameObject>();
    /// <summary>
    /// Passed to each new minion and then incremented, so each one gets its own value starting at
    /// 10.
    /// </summary>
    private int numLayerSmk = 10;
    /// <summary>
    /// Makes the first-battle-frame setup in Update run once.
    /// </summary>
    private bool flagBtlStart;

    static readonly float GUIDE_OFFSET_Y = 1.5f;         //イベント確認モード用。Basic参照
    static readonly float OFFSET_Y_MSG = 1.5f;          //他のボスより高くする

    public static readonly float EVTVAL_FLAGBOSSWIN = 3f;

    /// <summary>
    /// Distance bands used by the AI: above RANGE_DIVE (6.5) is far, above RANGE_IN (3.25) is
    /// middle, and anything else is near.
    /// </summary>
    static readonly float MAX_HP = 255f;
    static readonly float RANGE_IN = 3.25f;
    static readonly float RANGE_DIVE = 6.5f;
    static readonly float TIME_CRG = 0.367f;
    static readonly float TIME_DMG = 0.267f;
    static readonly float TIME_WARNING = 5f;
    /// <summary>
    /// Passed to objBoss.Init as the only distance value of this boss.
    /// </summary>
    static readonly float DEST_CLOSE_PL = World.SIZE_1MAP + 1f;
    static readonly float FORCE_RUN = 120f;
    static readonly float SPEED_MAX_RUN = 2.2f;
    /// <summary>
    /// The run speed with the B_Active tactic. SPEED_MAX_RUN is used for B_Leave.
    /// </summary>
    static readonly float SPEED_MAX_RUN_ACT = 3.1f;
    static readonly float SPEED_IV_CRG = 23.5f;
    /// <summary>
    /// A dive attack's first spawn comes TIME_DIVE (0.2 s) after the commit. Each further DiveRush
    /// spawn comes TIME_DIVE_RUSH (0.4 s) after the one before.
    /// </summary>
    static readonly float TIME_DIVE_RUSH = 0.4f;
    static readonly float TIME_DIVE = 0.2f;
    static readonly float TIME_RELOAD = 1f;
    /// <summary>
    /// NUM_MAX_SUMMON limits how many entries listGoSmk may hold before summoning stops for good.
    /// NUM_MAX_SUMMON_NOW limits live minions.
    /// </summary>
    static readonly int NUM_MAX_SUMMON = 40;
    static readonly int NUM_MAX_SUMMON_NOW = 2;

    /// <summary>
    /// Per-attack data for Summon, Dive, DiveW, DiveRush and AAGun in that order. CheckSetAtkCommon
    /// and EndAct read RangeMax, TimeAll and TimeRest from it, and SetAtkInfo reads AnmAtkInt,
    /// TimeSetEfc and FEfcInfo.
    /// </summary>
    static readonly ElemAtk EA_01 = new ElemAtk(0, 0.367f, 0.367f, 0.95f, World.SIZE_1MAP - 1f);
    static readonly ElemAtk EA_02 = new ElemAtk(0, 0.367f, 0.367f, 2.2f, RANGE_DIVE);
    static readonly ElemAtk EA_03 = new ElemAtk(0, 0.367f, 0.367f, 2.4f, RANGE_DIVE);
    static readonly ElemAtk EA_04 = new ElemAtk(0, 0.367f, 0.367f, 2.9f, RANGE_DIVE);
    static readonly ElemAtk EA_05 = new ElemAtk(0, 0.367f, 0.3f, 0.85f, RANGE_DIVE - 1f, 0f,
                                                new EfcData.EfcInfo(EfcData.attribute.blow,
                                                        ObjShake.Impacts.low, Vector2.zero, 12f,
                                                        EfcData.StopPwrs.none, false));

    /// <summary>
    /// The order matches the order in which SetAtkInfo appends entries to objWAtk.ListAtkInfo.
    /// NoAtk comes after the six attacks and marks "no pending attack".
    /// </summary>
    private enum EnAtkInd
    {
        Summon, Dive, DiveW, DiveRush, AAGun, Jump, NoAtk
    }

    /// <summary>
    /// BACK turns the boss before charging. NO_CRG only clears TimerResetNext and starts no charge.
    /// </summary>
    private enum EnTypeCrg
    {
        NORMAL, BACK, NO_CRG
    }

    private enum EnOnDnf
    {
        Init, Move, End
    }

    /// <summary>
    /// Component lookups come first because every Init call below uses them. SetAtkInfo must follow
    /// objWAtk.Init, and SetPictInfo runs first so that the PictInfo instances given to the AAGun
    /// actions are already filled.
    /// </summary>
    void Start()
    {
        enemyCtrl = GetComponent<EnemyCtrl>();
        BasicInfo bi = new BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
        Init(bi);
        gameObject.layer = NameLyr.Default;

        objWDogCrg = GetComponent<ObjWDogCrg>();
        objBoss = GetComponent<ObjBoss>();
        objEvent = GetComponent<ObjEvent>();
        scSdw = sdw.GetComponent<SdwCtrl>();
        r2D = GetComponent<Rigidbody2D>();

        //初期化
        objEvent.Init(NameEObj.Dmk01);
        enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.None, 0, sdw);
        objWDogCrg.Init();
        objWDogCrg.SetElement(TIME_CRG, 0f, SPEED_IV_CRG);
        objWAtk.Init();
        objBoss.Init(BossBarCtrl.BossNames.dmk, DEST_CLOSE_PL, 0);

        SetPictInfo();
        SetAtkInfo();

        // With the option off, the live-minion cap drops from 2 to 1, so CheckSummonSmk reports
        // "at cap" as soon as one minion is alive.
        if (!Option.FlagOVTreat) numMaxSummon--;
        objBoss.AddStartActOffList(evRangeR);
        SetEvent();
        objData.SetOffsetYMsg(OFFSET_Y_MSG);
    }

    /// <summary>
    /// The three branches are exclusive. Battle runs while objBoss is in battle mode and the boss
    /// can fight; cleanup runs after defeat; the return sequence runs while FlagOnDnf is set and
    /// not yet finished.
    /// </summary>
    private void Update()
    {
        if (objBoss.FlagBattleMode && enemyCtrl.State != BasePECtrl.States.DontFight)
        {
            if (!flagBtlStart)
            {
                flagBtlStart = true;
                // With Option.FlagSpecial, HP and max HP are reset to MAX_HP (255) on the first
                // battle frame only.
                if (Option.FlagSpecial) enemyCtrl.SetHpAndMaxHp(MAX_HP);
            }

            UpdateBttle();
        }
        else if (enemyCtrl.Hp <= 0f && !objBoss.FlagBattleMode && !objBoss.FlagOnDnf)
        {
            if (!flagWorkEnd)
            {
                flagWorkEnd = true;
                SetBattleEnd();
            }
        }
        else if (objBoss.FlagOnDnf && flagSetDnfPos != EnOnDnf.End)
        {
            if (flagSetDnfPos == EnOnDnf.Init)
            {
                // Init step: the stun is cleared so movement can happen, the S_RTB tactic is set,
                // and the sequence moves to Move on the next frame.
                enemyCtrl.SetFlagStanOff();
                SetTactics(EnTactics.S_RTB);
                flagSetDnfPos = EnOnDnf.Move;
            }
            else if (flagSetDnfPos == EnOnDnf.Move)
            {
                // The sequence ends once the tactic is no longer S_RTB. The boss is stopped, set
                // to DontFight and handed to objBoss.SetAftBttle.
                if (GetTactics() != EnTactics.S_RTB)
                {
                    GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                    enemyCtrl.SetState(BasePECtrl.States.DontFight);
                    objBoss.SetAftBttle();
                    flagSetDnfPos = EnOnDnf.End;
                }
                else if (!CheckRTB())
                {
                    AiMove = EnMove.move;
                    WorkNormal();
                }
            }
        }//obj.FlagFlagOnDnf
    }//Update

    private void SetBattleEnd()
    {
        // Destroyed minions compare equal to null in Unity, so only minions still alive are
        // destroyed here. The list itself is left as it is.
        for (int i = 0; i < listGoSmk.Count; i++)
        {
            if (listGoSmk[i] != null) DestroyImmediate(listGoSmk[i]);
        }
        GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GameProc>().
                StartBGMNormal(GameInfo.StageNum);
        GameInfo.SetFlagBttle(false);
    }//SetBattleEnd

    /// <summary>
    /// Order within a frame: charge flag check, possible AI decision, work for the current state,
    /// then timer countdowns. A decision made this frame is acted on from the next call onward.
    /// </summary>
    private void UpdateBttle()
    {
        CheckFlagSetRun();
        // Decisions only happen in Normal state with TimerAct expired, so attacks and charges
        // finish before the next pick.
        if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0f) CheckAI();

        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            bool flagReact = false;
            // Reaction rolls are skipped while damage time is running. The 0.1 s accumulator
            // starts a roll on the frame it reaches the threshold; at 60 fps that is about every
            // sixth frame.
            if (TimerDmg <= 0f && TimerMoveReAct < 0.1f)
            {
                TimerMoveReAct += Time.deltaTime;
                if (TimerMoveReAct >= 0.1f)
                {
                    TimerMoveReAct = 0f;
                    flagReact = CheckMoveReAct();
                }
            }
            // If a reaction charge started, normal movement is skipped for this frame because the
            // state is now Charge.
            if (!flagReact)
            {
                // A stun re-arms the reaction roll.
                if (enemyCtrl.FlagStan) flagMoveReAct = true;
                WorkNormal();
            }
        }
        else if (enemyCtrl.State == BasePECtrl.States.Charge)
        {
            // WorkCrg returning true means the charge is finished, and EndAct puts the boss back
            // in Normal.
            if (objWDogCrg.WorkCrg(false)) EndAct(BasePECtrl.States.Charge);
        }
        else if (enemyCtrl.State == BasePECtrl.States.Attck)
        {
            if (WorkAttck())
            {
                // Clears the armor that CheckSetAtkCommon gives during second-AI attacks and Jump.
                if (enemyCtrl.FlagArmor) enemyCtrl.SetFlagArmor(false);
                EndAct(BasePECtrl.States.Attck);
            }
        }

        if (TimerAct > 0f) TimerAct -= Time.deltaTime;
        // Follow-up dive spawning. For DiveRush with DiveNum 3: the first spawn comes at 0.2 s
        // (slot 2), then at 0.6 s (slot 1) and 1.0 s (slot 0), and then DiveNum is 0. Dive and
        // DiveW use DiveNum 1, so they spawn once, 0.2 s after the commit.
        if (DiveNum > 0 && TimerDive > 0f)
        {
            TimerDive -= Time.deltaTime;
            if (TimerDive <= 0f)
            {
                TimerDive = TIME_DIVE_RUSH;
                // Dive and DiveRush both spawn a single shark per step. DiveW spawns a mirrored
                // pair.
                if (indexOldAtk == (int)EnAtkInd.Dive || indexOldAtk == (int)EnAtkInd.DiveRush) SetDiveSingle();
                else if (indexOldAtk == (int)EnAtkInd.DiveW) SetDiveW();

                DiveNum--;
            }
        }
        // The reload counts down on its own but is cleared if TimerDive is at or below zero when
        // this line is reached.
        if (TimerReLoad > 0f)
        {
            TimerReLoad -= Time.deltaTime;
            if (TimerDive <= 0f) TimerReLoad = 0f;
        }
    }//UpdateBattle

    private void CheckAI()
    {
        // While reloading, the next decision is pushed past the reload. For example, 0.6 s of
        // reload adds 0.65 s to TimerAct.
        if (TimerReLoad > 0f)
        {
            TimerAct += TimerReLoad + 0.05f;
        }
        else
        {
            AINormal();
            // TimerResetNext only decreases on frames when CheckAI runs, which is in Normal state
            // with TimerAct expired. It is not reduced during attacks or charges.
            if (TimerResetNext > 0f)
            {
                TimerResetNext -= Time.deltaTime;
                return;
            }
        }
    }

    private void AINormal()
    {
        // A new attack is rolled only when the hold time has run out. Otherwise the pending one is
        // kept and its range is checked again.
        if (TimerResetNext <= 0f)
        {
            // Choosing a table also sets tactics and run speed, and may start a charge directly
            // through SetCrg.
            if (!enemyCtrl.flag2ndAI) AIAttckSelect1st();
            else AIAttckSelect2nd();

            flagMoveReAct = true;
        }

        // SetCrg may already have switched the state to Charge, and in that case nothing more
        // happens here.
        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // A committed attack zeros the hold so the next CheckAI picks again right away.
            // Without a commit, the boss steers by tactic: it approaches, retreats, or faces the
            // player and waits.
            if (CheckSetAtkCommon()) TimerResetNext = 0f;

            else if (GetTactics() == EnTactics.B_Active)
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
    }//AINormal

    /// <summary>
    /// Check which attack is set from the positional relation at 1st mode.
    /// </summary>
    private void AIAttckSelect1st()
    {
        // The same tests that CheckMoveReAct uses for its charge direction. See CheckNearWallFD
        // and CheckNearWallBD.
        bool flagNear2Wall = CheckNearWallFD();
        bool flagNear2BackWall = CheckNearWallBD();
        bool flagPL2F = CheckPL2F();
        // Far away means an approach at the faster run speed; otherwise the boss retreats. Any
        // other tactic is replaced by B_Leave.
        if (objPLSeek.Distance > RANGE_DIVE)
        {
            SetTactics(EnTactics.B_Active);
        }
        else if (GetTactics() != EnTactics.B_Leave)
        {
            SetTactics(EnTactics.B_Leave);
        }

        bool flagSetAtkCrg = false;
        // The first roll is used only by the priority rules below. A second roll is taken later
        // for the distance table.
        int rndResult = Random.Range(0, 100);

        //小敵の召喚数確認(1:0体 2:else)
        int numSummonSmk = CheckSummonSmk();

        // Priority rules, checked in order. A wall within 4.75 forces a charge away from it. With
        // no live minion and the player beyond RANGE_IN, the boss summons. The remaining rules
        // apply only while the boss is below y = 0.
        if (flagNear2Wall && objPLSeek.CheckInRange(4.75f))
        {
            SetCrg(EnTypeCrg.NORMAL);
            flagSetAtkCrg = true;
        }
        else if (flagNear2BackWall && objPLSeek.CheckInRange(4.75f))
        {
            SetCrg(EnTypeCrg.BACK);
            flagSetAtkCrg = true;
        }
        else if (numSummonSmk == 1 && objPLSeek.Distance > RANGE_IN)
        {
            indexNextAttck = (int)EnAtkInd.Summon;
            TimerResetNext = 0.5f;
            flagSetAtkCrg = true;
        }
        else if (transform.position.y < 0f)
        {
            // Pauses the boss and is only possible after a real attack. When numSummonSmk is 0,
            // rolls 0–59 pause (29 by this rule, 30–59 by the next). When it is 2, only rolls 0–29
            // pause.
            if (numSummonSmk != 1 && indexOldAtk != (int)EnAtkInd.NoAtk && rndResult < 30)
            {
                indexNextAttck = (int)EnAtkInd.NoAtk;
                SetTactics(EnTactics.B_Passive);
                TimerResetNext = 0.6f;
                flagSetAtkCrg = true;
            }
            else if (numSummonSmk == 0 && indexOldAtk != (int)EnAtkInd.NoAtk && rndResult < 60)
            {
                indexNextAttck = (int)EnAtkInd.NoAtk;
                SetTactics(EnTactics.B_Passive);
                TimerResetNext = 0.9f;
                flagSetAtkCrg = true;
            }
            else if (indexOldAtk != (int)EnAtkInd.Jump && transform.position.x > 0f &&
                transform.position.x < World.SIZE_1MAP && objPLSeek.CheckInRange(3.5f) &&
                !flagPL2F && rndResult < 50)
            {
                indexNextAttck = (int)EnAtkInd.Jump;
                TimerResetNext = 0.75f;
                flagSetAtkCrg = true;
            }
            else if (indexOldAtk != (int)EnAtkInd.AAGun)
            {
                if (flagPL2F && rndResult < 50)
                {
                    indexNextAttck = (int)EnAtkInd.AAGun;
                    TimerResetNext = 1f;
                    flagSetAtkCrg = true;
                }
            }
        }

        //攻撃直後の判定以外の場合
        rndResult = Random.Range(0, 100);
        if (!flagSetAtkCrg)
        {
            if (objPLSeek.Distance > RANGE_DIVE)
            {
                TimerResetNext = 1.7f;
                if (rndResult < 10)
                {
                    if (!flagNear2BackWall) SetCrg(EnTypeCrg.NORMAL);
                    else SetCrg(EnTypeCrg.BACK);
                }
                else if (rndResult < 25) indexNextAttck = (int)EnAtkInd.Dive;
                else if (rndResult < 40) indexNextAttck = (int)EnAtkInd.DiveW;
                else if (rndResult < 60) indexNextAttck = (int)EnAtkInd.DiveRush;
                else if (rndResult < 80)
                {
                    if (numSummonSmk > 0) indexNextAttck = (int)EnAtkInd.Summon;
                    else indexNextAttck = (int)EnAtkInd.Dive;
                }
                else if (indexOldAtk == (int)EnAtkInd.NoAtk)
                {
                    indexNextAttck = (int)EnAtkInd.NoAtk;
                    TimerResetNext = 0.5f;
                }
                else indexNextAttck = (int)EnAtkInd.Dive;
            }
            else if (objPLSeek.Distance > RANGE_IN)
            {
                TimerResetNext = 1.2f;
                if (rndResult < 10)
                {
                    if (!flagNear2Wall) SetCrg(EnTypeCrg.BACK);
                    else SetCrg(EnTypeCrg.NORMAL);
                }
                else if (rndResult < 30) indexNextAttck = (int)EnAtkInd.Dive;
                else if (rndResult < 40) indexNextAttck = (int)EnAtkInd.DiveW;
                else if (rndResult < 50) indexNextAttck = (int)EnAtkInd.DiveRush;
                else if (rndResult < 90)
                {
                    if (numSummonSmk > 0) indexNextAttck = (int)EnAtkInd.Summon;
                    else indexNextAttck = (int)EnAtkInd.DiveW;
                }
                else if (indexOldAtk == (int)EnAtkInd.NoAtk)
                {
                    indexNextAttck = (int)EnAtkInd.NoAtk;
                    TimerResetNext = 0.2f;
                }
                else indexNextAttck = (int)EnAtkInd.Dive;
            }
            else
            {
                TimerResetNext = 0.75f;
                if (rndResult < 20)
                {
                    if (!flagNear2Wall) SetCrg(EnTypeCrg.BACK);
                    else SetCrg(EnTypeCrg.NORMAL);
                }
                else if (rndResult < 35)
                {
                    if (!flagNear2BackWall) SetCrg(EnTypeCrg.NORMAL);
                    else SetCrg(EnTypeCrg.BACK);
                }
                else if (rndResult < 50) indexNextAttck = (int)EnAtkInd.Dive;
                else if (rndResult < 70) indexNextAttck = (int)EnAtkInd.DiveW;
                else if (rndResult < 80) indexNextAttck = (int)EnAtkInd.DiveRush;
                else if (numSummonSmk > 0) indexNextAttck = (int)EnAtkInd.Summon;
                else indexNextAttck = (int)EnAtkInd.Dive;
            }
        }

        //移動速度(攻撃用か通常)
        if (GetTactics() == EnTactics.B_Active)
            objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN_ACT);
        else if (GetTactics() == EnTactics.B_Leave)
            objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN);

        // Recorded here, so the next selection and EndAct see this choice.
        indexOldAtk = indexNextAttck;
    }//AIAttckSelect1st

    /// <summary>
    /// Check which attack is set from the positional relation at 2nd mode.
    /// </summary>
    private void AIAttckSelect2nd()
    {
        // Same structure as the first-mode table with different weights. The pause chances fall to
        // 25% and 50% with shorter holds, the far band gives DiveRush 30%, and several fallbacks
        // give DiveRush where the first mode gives Dive.
        bool flagNear2Wall = CheckNearWallFD();
        bool flagNear2BackWall = CheckNearWallBD();
        bool flagPL2F = CheckPL2F();
        if (objPLSeek.Distance > RANGE_DIVE)
        {
            SetTactics(EnTactics.B_Active);
        }
        else if (GetTactics() != EnTactics.B_Leave)
        {
            SetTactics(EnTactics.B_Leave);
        }

        bool flagSetAtkCrg = false;
        int rndResult = Random.Range(0, 100);

        //小敵の召喚数確認(1:0体 2:else)
        int numSummonSmk = CheckSummonSmk();

        if (flagNear2Wall && objPLSeek.CheckInRange(4.75f))
        {
            SetCrg(EnTypeCrg.NORMAL);
            flagSetAtkCrg = true;
        }
        else if (flagNear2BackWall && objPLSeek.CheckInRange(4.75f))
        {
            SetCrg(EnTypeCrg.BACK);
            flagSetAtkCrg = true;
        }
        else if (numSummonSmk == 1 && objPLSeek.Distance > RANGE_IN)
        {
            indexNextAttck = (int)EnAtkInd.Summon;
            TimerResetNext = 0.5f;
            flagSetAtkCrg = true;
        }
        else if (transform.position.y < 0f)
        {
            // Rolls 0–24 pause for 0.5 s. When numSummonSmk is 0, rolls 25–49 pause for 0.75 s by
            // the next rule.
            if (numSummonSmk != 1 && indexOldAtk != (int)EnAtkInd.NoAtk && rndResult < 25)
            {
                indexNextAttck = (int)EnAtkInd.NoAtk;
                SetTactics(EnTactics.B_Passive);
                TimerResetNext = 0.5f;
                flagSetAtkCrg = true;
            }
            else if (numSummonSmk == 0 && indexOldAtk != (int)EnAtkInd.NoAtk && rndResult < 50)
            {
                indexNextAttck = (int)EnAtkInd.NoAtk;
                SetTactics(EnTactics.B_Passive);
                TimerResetNext = 0.75f;
                flagSetAtkCrg = true;
            }
            else if (indexOldAtk != (int)EnAtkInd.Jump && transform.position.x > 0f &&
                transform.position.x < World.SIZE_1MAP && objPLSeek.CheckInRange(3.5f) &&
                !flagPL2F && rndResult < 50)
            {
                indexNextAttck = (int)EnAtkInd.Jump;
                TimerResetNext = 0.75f;
                flagSetAtkCrg = true;
            }
            else if (indexOldAtk != (int)EnAtkInd.AAGun)
            {
                if (flagPL2F && rndResult < 50)
                {
                    indexNextAttck = (int)EnAtkInd.AAGun;
                    TimerResetNext = 1f;
                    flagSetAtkCrg = true;
                }
            }
        }

        //攻撃直後の判定以外の場合
        rndResult = Random.Range(0, 100);
        if (!flagSetAtkCrg)
        {
            // Far band: 10% charge, 10% Dive, 20% DiveW, 30% DiveRush, 20% Summon (or Dive), and
            // the last 10% is a repeat pause or DiveRush, with a 1.6 s hold.
            if (objPLSeek.Distance > RANGE_DIVE)
            {
                TimerResetNext = 1.6f;
                if (rndResult < 10)
                {
                    if (!flagNear2BackWall) SetCrg(EnTypeCrg.NORMAL);
                    else SetCrg(EnTypeCrg.BACK);
                }
                else if (rndResult < 20) indexNextAttck = (int)EnAtkInd.Dive;
                else if (rndResult < 40) indexNextAttck = (int)EnAtkInd.DiveW;
                else if (rndResult < 70) indexNextAttck = (int)EnAtkInd.DiveRush;
                else if (rndResult < 90)
                {
                    if (numSummonSmk > 0) indexNextAttck = (int)EnAtkInd.Summon;
                    else indexNextAttck = (int)EnAtkInd.Dive;
                }
                else if (indexOldAtk == (int)EnAtkInd.NoAtk)
                {
                    indexNextAttck = (int)EnAtkInd.NoAtk;
                    TimerResetNext = 0.2f;
                }
                else indexNextAttck = (int)EnAtkInd.DiveRush;
            }
            else if (objPLSeek.Distance > RANGE_IN)
            {
                TimerResetNext = 1.2f;
                if (rndResult < 10)
                {
                    if (!flagNear2Wall) SetCrg(EnTypeCrg.BACK);
                    else SetCrg(EnTypeCrg.NORMAL);
                }
                else if (rndResult < 25) indexNextAttck = (int)EnAtkInd.Dive;
                else if (rndResult < 35) indexNextAttck = (int)EnAtkInd.DiveW;
                else if (rndResult < 50) indexNextAttck = (int)EnAtkInd.DiveRush;
                else if (rndResult < 90)
                {
                    if (numSummonSmk > 0) indexNextAttck = (int)EnAtkInd.Summon;
                    else indexNextAttck = (int)EnAtkInd.DiveW;
                }
                else if (indexOldAtk == (int)EnAtkInd.NoAtk)
                {
                    indexNextAttck = (int)EnAtkInd.NoAtk;
                    TimerResetNext = 0.2f;
                }
                else indexNextAttck = (int)EnAtkInd.DiveRush;
            }
            else
            {
                TimerResetNext = 0.75f;
                if (rndResult < 20)
                {
                    if (!flagNear2Wall) SetCrg(EnTypeCrg.BACK);
                    else SetCrg(EnTypeCrg.NORMAL);
                }
                else if (rndResult < 35)
                {
                    if (!flagNear2BackWall) SetCrg(EnTypeCrg.NORMAL);
                    else SetCrg(EnTypeCrg.BACK);
                }
                else if (rndResult < 50) indexNextAttck = (int)EnAtkInd.Dive;
                else if (rndResult < 70) indexNextAttck = (int)EnAtkInd.DiveW;
                else if (rndResult < 80) indexNextAttck = (int)EnAtkInd.DiveRush;
                else if (numSummonSmk > 0) indexNextAttck = (int)EnAtkInd.Summon;
                else indexNextAttck = (int)EnAtkInd.DiveRush;
            }
        }

        //移動速度(攻撃用か通常)
        if (GetTactics() == EnTactics.B_Active)
            objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN_ACT);
        else if (GetTactics() == EnTactics.B_Leave)
            objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN);

        indexOldAtk = indexNextAttck;
    }//AIAttckSelect2nd

    /// <summary>
    /// Check the attack set by the positional relation.
    /// </summary>
    /// <returns>flagSetAttck</returns>
    private bool CheckSetAtkCommon()
    {
        //判定する距離と現在ステートでの行動時間を特定の値にする
        float distanceAtk = 0f;
        // The time spent in Attck state before EndAct applies the rest. For the first four attacks
        // this is TimeAll minus TimeRest; AAGun uses all of TimeAll, and Jump uses 1 s to match
        // its 1 s action in SetAtkInfo.
        float tARAttack = 0f;
        bool flagSetAtkCmn = false;
        if (indexNextAttck == (int)EnAtkInd.Summon)
        {
            distanceAtk = EA_01.RangeMax;
            tARAttack = EA_01.TimeAll - EA_01.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.Dive)
        {
            distanceAtk = EA_02.RangeMax;
            tARAttack = EA_02.TimeAll - EA_02.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.DiveW)
        {
            distanceAtk = EA_03.RangeMax;
            tARAttack = EA_03.TimeAll - EA_03.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.DiveRush)
        {
            distanceAtk = EA_04.RangeMax;
            tARAttack = EA_04.TimeAll - EA_04.TimeRest;
        }
        else if (indexNextAttck == (int)EnAtkInd.AAGun)
        {
            distanceAtk = EA_05.RangeMax;
            tARAttack = EA_05.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.Jump)
        {
            // Jump uses the largest map value as its range.
            distanceAtk = World.SIZE_MAPMAX;
            tARAttack = 1f;
        }
        else return flagSetAtkCmn;

        //指定距離以内にいれば攻撃フラグを立てる
        if (objPLSeek.CheckPlayerFind(distanceAtk, distanceAtk)) flagSetAtkCmn = true;

        // Commit: the attack work is prepared, the state moves to Attck, movement stops, and
        // TimerAct covers the attack. Follow-up timers and spawns are set per attack.
        if (flagSetAtkCmn)
        {
            objWAtk.WoakAtkPre();
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;
            TimerAct = tARAttack;
            flagSetRun = true;
            // Second-mode attacks carry armor until UpdateBttle removes it when the attack work
            // finishes.
            if (enemyCtrl.flag2ndAI) enemyCtrl.SetFlagArmor(true);

            if (indexNextAttck == (int)EnAtkInd.Summon) SetEnmSmk();
            else if (indexNextAttck == (int)EnAtkInd.Dive)
            {
                DiveNum = 1;
                TimerDive = TIME_DIVE;
                // Both dive kinds start the reload, which holds back CheckAI until it runs out.
                TimerReLoad = TIME_RELOAD;
            }
            else if (indexNextAttck == (int)EnAtkInd.DiveW)
            {
                DiveNum = 1;
                TimerDive = TIME_DIVE;
                TimerReLoad = TIME_RELOAD;
            }
            else if (indexNextAttck == (int)EnAtkInd.DiveRush)
            {
                // Random.Range with ints excludes the top value. A positive GameInfo.ValDanger
                // fixes the count at 2; otherwise the first AI gives 2 or 3 spawns and the second
                // gives 3 or 4.
                if (GameInfo.ValDanger > 0f) DiveNum = 2;
                else if (!enemyCtrl.flag2ndAI) DiveNum = Random.Range(2, 4);
                else DiveNum = Random.Range(3, 5);

                TimerDive = TIME_DIVE;
                TimerReLoad = TIME_RELOAD;
            }
            else if (indexNextAttck == (int)EnAtkInd.Jump)
            {
                // Only the vertical velocity is replaced. The boss keeps armor and its shadow is
                // hidden until EndAct turns it back on.
                r2D.velocity = new Vector2(r2D.velocity.x, 15f);
                enemyCtrl.SetFlagArmor(true);
                scSdw.SetOnOff(false);
            }

            objPLSeek.OrientedPlayer();
        }

        return flagSetAtkCmn;
    }//CheckSetAttckCommon

    /// <summary>
    /// Check if the boss reacts to the player's attack nearby with a charge.
    /// </summary>
    /// <returns>True: Charge set</returns>
    private bool CheckMoveReAct()
    {
        bool result = true;

        bool flagOpppNear = false;
        // The same test as CheckNearWallFD, repeated inline.
        if (objPLSeek.CheckOOO(transform.position.x))
        {
            if (objData.FlagLR == ObjData.FLAG_RIGHT && transform.position.x < World.SIZE_HALFMAP)
                flagOpppNear = true;
            else if (objData.FlagLR == ObjData.FLAG_LEFT && transform.position.x > World.SIZE_HALFMAP)
                flagOpppNear = true;
        }//CheckOOO

        bool flagOpppNearBack = false;
        if (objPLSeek.CheckCTW(transform.position.x))
        {
            if (objData.FlagLR == ObjData.FLAG_LEFT && transform.position.x < World.SIZE_HALFMAP)
                flagOpppNearBack = true;
            else if (objData.FlagLR == ObjData.FLAG_RIGHT && transform.position.x > World.SIZE_HALFMAP)
                flagOpppNearBack = true;
        }//CheckCTW

        // The roll only happens while re-armed and with a player effect within 1.25. In first
        // mode, rolls 0–17 charge forward, rolls 18–32 turn and charge, and anything else disarms.
        // In second mode the splits are 0–24, 25–69 and 70–99.
        if (flagMoveReAct && objPLSeek.CheckInRangePLEfc(1.25f))
        {
            int rndResult = Random.Range(0, 100);
            if (!enemyCtrl.flag2ndAI)
            {
                if (rndResult < 18)
                {
                    // Forward charge unless the back-side test holds, in which case the boss turns
                    // and charges instead.
                    if (!flagOpppNearBack) SetCrg(EnTypeCrg.NORMAL);
                    else SetCrg(EnTypeCrg.BACK);
                }
                else if (rndResult < 33)
                {
                    if (!flagOpppNear) SetCrg(EnTypeCrg.BACK);
                    else SetCrg(EnTypeCrg.NORMAL);
                }
                else
                {
                    flagMoveReAct = false;
                    result = false;
                }
            }
            else
            {
                if (rndResult < 25)
                {
                    if (!flagOpppNearBack) SetCrg(EnTypeCrg.NORMAL);
                    else SetCrg(EnTypeCrg.BACK);
                }
                else if (rndResult < 70)
                {
                    if (!flagOpppNear) SetCrg(EnTypeCrg.BACK);
                    else SetCrg(EnTypeCrg.NORMAL);
                }
                else
                {
                    flagMoveReAct = false;
                    result = false;
                }
            }
        }
        else result = false;

        return result;
    }//CheckMoveReAct

    /// <summary>
    /// Set the action time of the next state
    /// when the action of the certain state is over
    /// </summary>
    /// <param name="actSt"></param>
    private void EndAct(BasePECtrl.States actSt)
    {
        // After Summon and the three dives, TimerAct becomes the rest time and tactics follow
        // distance: beyond 7.0 the boss approaches fast, within 3.25 it retreats, and otherwise it
        // waits. After AAGun, TimerAct is not reset and tactics stay as they were.
        if (actSt == BasePECtrl.States.Attck)
        {
            bool flagEndAnmChg = false;
            if (indexOldAtk == (int)EnAtkInd.Summon)
            {
                TimerAct = EA_01.TimeRest;
                flagEndAnmChg = true;
            }
            else if (indexOldAtk == (int)EnAtkInd.Dive)
            {
                TimerAct = EA_02.TimeRest;
                flagEndAnmChg = true;
            }
            else if (indexOldAtk == (int)EnAtkInd.DiveW)
            {
                TimerAct = EA_03.TimeRest;
                flagEndAnmChg = true;
            }
            else if (indexOldAtk == (int)EnAtkInd.DiveRush)
            {
                TimerAct = EA_04.TimeRest;
                flagEndAnmChg = true;
            }
            else if (indexOldAtk == (int)EnAtkInd.Jump)
            {
                scSdw.SetOnOff(true);
            }

            if (flagEndAnmChg)
            {
                flagMoveReAct = true;
                // Clearing the pending attack stops CheckSetAtkCommon from committing the same
                // attack again before the next selection.
                indexNextAttck = (int)EnAtkInd.NoAtk;
                if (objPLSeek.CheckOutRange(RANGE_DIVE + 0.5f))
                {
                    SetTactics(EnTactics.B_Active);
                    objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN_ACT);
                }
                else if (objPLSeek.CheckInRange(RANGE_IN))
                {
                    SetTactics(EnTactics.B_Leave);
                    objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN);
                }
                else SetTactics(EnTactics.B_Passive);
            }
        }//Attck

        // Charges and attacks both go back to Normal, which re-enables CheckAI once TimerAct
        // expires.
        enemyCtrl.SetState(BasePECtrl.States.Normal);
    }//EndAct

    private void SetCrg(EnTypeCrg type)
    {
        // NORMAL charges in the current facing, and BACK turns first. Every path zeros
        // TimerResetNext so the next decision rolls a new choice.
        if (type == EnTypeCrg.NORMAL) { }
        else if (type == EnTypeCrg.BACK) objData.SetTurn();
        else
        {
            TimerResetNext = 0f;
            return;
        }

        enemyCtrl.SetState(BasePECtrl.States.Charge);
        TimerResetNext = 0f;
    }//SetCrg

    /// <summary>
    /// Four spawn corners. Each one picks the spawner's target offset and side flags and the
    /// warning arrow's rotation.
    /// </summary>
    private enum eYazirusi { BtmR, BtmL, TopR, TopL }
    private void SetDiveSingle()
    {
        Vector2 posPL = objPLSeek.GetPLPos();
        // "Btm" is chosen when the player is above y = 0. SetDiveShark makes the same test to
        // choose goMgrDivGnd.
        bool flagBtm = false;
        if (posPL.y > 0f) flagBtm = true;

        // Taken before UpdateBttle decrements DiveNum, so a three-spawn DiveRush uses slots 2, 1
        // and 0.
        int addOIL = DiveNum - 1;
        //値の意味はゲームオブジェクト作成時の追加オフセットx
        //画面外に矢印が行くことを避けるため作成段階で調整
        if (Random.Range(0, 2) == 0)
        {
            if (flagBtm) SetDiveShark(eYazirusi.BtmL, posPL, 0f, false, addOIL);
            else SetDiveShark(eYazirusi.TopL, posPL, 0f, false, addOIL);
        }
        else
        {
            if (flagBtm) SetDiveShark(eYazirusi.BtmR, posPL, 0f, false, addOIL);
            else SetDiveShark(eYazirusi.TopR, posPL, 0f, false, addOIL);
        }
    }//SetDiveSingle

    private void SetDiveW()
    {
        Vector2 posPL = objPLSeek.GetPLPos();
        // Two mirrored spawns with one random spread, using slots 0 and 1. For example, with the
        // player at x = 2 and spread 4, the Btm targets are 2+4.5+4 = 10.5 and 2-4.5-4 = -6.5, and
        // the Top targets are 2-3-4 = -5 and 2+3+4 = 9.
        if (posPL.y > 0f)
        {
            float addPosX = Random.Range(3.5f, 5f);
            SetDiveShark(eYazirusi.BtmL, posPL, addPosX, true, 0);
            SetDiveShark(eYazirusi.BtmR, posPL, -addPosX, true, 1);
        }
        else
        {
            float addPosX = Random.Range(3.5f, 5f);
            SetDiveShark(eYazirusi.TopL, posPL, -addPosX, true, 0);
            SetDiveShark(eYazirusi.TopR, posPL, addPosX, true, 1);
        }
    }//SetDiveW

    //addOffIndex:敵オブジェクト作成時に行うY軸での絶対値指定位置の追加数(上下別)
    private void SetDiveShark(eYazirusi yzrs, Vector2 posPL)
    {
        // Uses the current DiveNum - 1 as the slot, the same way as SetDiveSingle.
        SetDiveShark(yzrs, posPL, 0f, false, DiveNum - 1);
    }
    private void SetDiveShark(eYazirusi yzrs, Vector2 posPL, float addPosX, bool flagW, int addOIL)
    {
        GameObject Ev; //上下判定後に使用

        // The spawner is placed under this boss's parent, not under the boss, so it stays if the
        // boss is destroyed.
        if (posPL.y > 0f) Ev = Instantiate(goMgrDivGnd, transform.parent);
        else Ev = Instantiate(goMgrDiv, transform.parent);

        // The slot is set before Init.
        Ev.GetComponent<MgrDivCtrl>().SetOIL(addOIL);
        //作成する敵の狙い位置のオフセットもここで調整
        if (yzrs == eYazirusi.BtmL) Ev.GetComponent<MgrDivCtrl>().Init(posPL.x + 4.5f + addPosX, false, true);
        else if (yzrs == eYazirusi.BtmR) Ev.GetComponent<MgrDivCtrl>().Init(posPL.x - 4.5f + addPosX, true, true);
        else if (yzrs == eYazirusi.TopL) Ev.GetComponent<MgrDivCtrl>().Init(posPL.x - 3f + addPosX, false);
        else Ev.GetComponent<MgrDivCtrl>().Init(posPL.x + 3f + addPosX, true);

        //予兆演出を作る
        SetGOYazirusi(yzrs, flagW);
    }//SetDive

    //回転角度は初期状態では右から下の順に時計回り
    private void SetGOYazirusi(eYazirusi rect, bool flagAddPosX)
    {
        // The arrow is a child of the player's transform and is placed 1.5 above the player in
        // world space.
        Transform tf = objPLSeek.GetPlayerTF();
        GameObject goY = Instantiate(goYazirusi, tf);   //impact信号矢印にpar_0として配置。
        float addPosX = 0.5f;                           //回転後にX軸オフセットすると座標ズレするのでこうしてる

        // Rotation is set per corner. BtmR and TopL flip the ±0.5 x nudge, so the two arrows of a
        // double dive are nudged apart in opposite directions.
        if (rect == eYazirusi.BtmR) { goY.transform.rotation = Quaternion.Euler(0, 0, 250); addPosX *= -1f; } //下0度
        else if (rect == eYazirusi.BtmL) goY.transform.rotation = Quaternion.Euler(0, 0, 290);
        else if (rect == eYazirusi.TopL) { goY.transform.rotation = Quaternion.Euler(0, 0, 110); addPosX *= -1f; }
        else goY.transform.rotation = Quaternion.Euler(0, 0, 70);

        // Single dives keep the arrow centred over the player.
        if (!flagAddPosX) addPosX = 0;
        goY.transform.position = new Vector3(tf.position.x + addPosX, tf.position.y + 1.5f, tf.position.z);
    }//SetGOYazirusi

    private int CheckSummonSmk()
    {
        int numSummon = 0;
        // Summoning stops for good once more than 40 minions have been summoned in total, because
        // the list never shrinks.
        if (listGoSmk.Count <= NUM_MAX_SUMMON)
        {
            int countDest = 0;
            for (int i = 0; i < listGoSmk.Count; i++)
            {
                if (listGoSmk[i] != null) countDest++;
            }

            // For example, with cap 2: no minion alive gives 1, one alive gives 2, and two alive
            // gives 0.
            if (countDest == 0) numSummon = 1;
            else if (countDest < numMaxSummon) numSummon = 2;
            //上記以外は共に０。そのため、Null参照せずに済む
        }

        return numSummon;
    }//CheckSummonSmk

    private void SetEnmSmk()
    {
        // The minion appears 0.25 toward the player's side and 1.5 above the boss, under the
        // boss's parent.
        float addPosX = 0.25f;
        if (objPLSeek.GetPLPos().x < transform.position.x) addPosX *= -1f;

        GameObject goSmk = Instantiate(this.goSmk, transform.parent);
        goSmk.GetComponent<EnemyCtrl>().InitDataEnm
            (numLayerSmk++, transform.position.x + addPosX, transform.position.y + 1.5f,
            false, false, false, EnEnm.ChTypes.SCM);

        Smk01Ctrl ctrl = goSmk.GetComponent<Smk01Ctrl>();
        // The ladder reduces Count to Count mod 5 for counts below 40. For example, Count 12 gives
        // 2, so the return position is -1 + 2 = 1.0. Every five summons cycle through -1, 0, 1, 2
        // and 3.
        int numListping = listGoSmk.Count;
        if (numListping >= 35) numListping = numListping - 35;
        else if (numListping >= 30) numListping = numListping - 30;
        else if (numListping >= 25) numListping = numListping - 25;
        else if (numListping >= 20) numListping = numListping - 20;
        else if (numListping >= 15) numListping = numListping - 15;
        else if (numListping >= 10) numListping = numListping - 10;
        else if (numListping >=  5) numListping = numListping - 5;
        ctrl.SetPosRTBtoGO(-1f + numListping * 1f);

        // The minion is registered with AreaEnms and added to the list last, so CheckSummonSmk
        // counts it from the next selection.
        ctrl.SetSummon(1f);
        AreaEnms.AddEnmData(goSmk);
        listGoSmk.Add(goSmk);
    }//SetEnmSmk

    /// <summary>
    /// Check if the player character is located on the F map.
    /// </summary>
    /// <returns>False: G/GS Map</returns>
    private bool CheckPL2F()
    {
        bool flagCheck = false;
        // Only the player's height matters: above y = 0 counts as true.
        if (objPLSeek.GetPLPos().y > 0f) flagCheck = true;
        return flagCheck;
    }

    /// <summary>
    /// Check if the boss is near the annoying wall.
    /// </summary>
    /// <returns>True: Wall near</returns>
    private bool CheckNearWallFD()
    {
        bool flagCheck = false;
        // True when objPLSeek.CheckOOO holds and the boss faces right while left of the half-map
        // line, or faces left while right of it.
        if (objPLSeek.CheckOOO(transform.position.x))
        {
            if (objData.FlagLR == ObjData.FLAG_RIGHT && transform.position.x < World.SIZE_HALFMAP)
                flagCheck = true;
            else if (objData.FlagLR == ObjData.FLAG_LEFT && transform.position.x > World.SIZE_HALFMAP)
                flagCheck = true;
        }
        return flagCheck;
    }

    private bool CheckNearWallBD()
    {
        bool flagCheck = false;
        // The mirror of CheckNearWallFD: CheckCTW combined with the opposite facing for each half
        // of the map.
        if (objPLSeek.CheckCTW(transform.position.x))
        {
            if (objData.FlagLR == ObjData.FLAG_LEFT && transform.position.x < World.SIZE_HALFMAP)
                flagCheck = true;
            else if (objData.FlagLR == ObjData.FLAG_RIGHT && transform.position.x > World.SIZE_HALFMAP)
                flagCheck = true;
        }
        return flagCheck;
    }

    private void SetAtkInfo()
    {
        // Each AtkInfo is an ordered list of actions. They are appended in EnAtkInd order: Summon,
        // Dive, DiveW, DiveRush, AAGun, Jump.
        ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();
        //召喚
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //飛び込み
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //飛び込みW
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //ダイブラッシュ
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //連装砲
        atkInfo = new ObjWAtk.AtkInfo();
        //予兆演出として砲身の画像を切り替える
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
        // Barrel warning: switch to the H picture, a 0.15 entry, switch to V, then TimeSetEfc -
        // 0.15, so the two timed entries together add up to EA_05.TimeSetEfc.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeSetEfc - 0.15f));

        //拡散射撃。角度は世界の角度
        for (int val = 280; val <= 440; val+=20) 
        {
            Vector2 p = GetPosRound(val);
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcOrg, new Vector2(0f, 2.1f), EA_05.FEfcInfo, new Vector2(7f * p.x, 7f * p.y)));
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcOrg, new Vector2(0f, 2.1f), EA_05.FEfcInfo, new Vector2(9f * p.x, 9f * p.y)));
        }

        // The shot sound comes after all projectile entries.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seShot));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //ジャンプ。時間消化に使用
        atkInfo = new ObjWAtk.AtkInfo();
        // A single 1 s entry, matching the 1 s TimerAct that CheckSetAtkCommon sets for Jump.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(1f));
        objWAtk.ListAtkInfo.Add(atkInfo);
    }//SetAtkInfo

    /// <summary>
    /// Negative angles are clamped to 0. Angles at or past World.NUM_TABLE_ROUND have the table
    /// size subtracted until they fit. The result is a new Vector2 built from the table entry.
    /// </summary>
    public static Vector2 GetPosRound(int angle)
    {
        while (angle < 0) angle = 0;
        while (angle >= World.NUM_TABLE_ROUND) angle -= World.NUM_TABLE_ROUND;
        return new Vector2(World.TableRound[angle].x, World.TableRound[angle].y);
    }//GetPosRound

    private void SetEvent()
    {
        // The second Init call, this time with the guide offset.
        objEvent.Init(NameEObj.Dmk01, new Vector2(0f, GUIDE_OFFSET_Y));
        List<ObjEvent.ScProgInfo> spis = new List<ObjEvent.ScProgInfo>();
        // Nine progress entries built from three integers each and passed as one list together
        // with the current saved value.
        ObjEvent.ScProgInfo spi = new ObjEvent.ScProgInfo(0, 1, 1);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(1, 2, 2);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(2, 2, 2);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(3, 4, 4);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(4, 5, 5);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(5, 5, 5);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(6, 7, 7);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(7, 8, 8);
        spis.Add(spi);
        spi = new ObjEvent.ScProgInfo(8, 8, 8);
        spis.Add(spi);

        int nowSCVal = EventListAll.GetSaveValSc(0);
        // After the special stage is cleared, a saved value of 5 is treated as 6. The bumped value
        // is the one passed on, and the same value is used for the layer test below.
        if(EventListAll.FlagStgSPClr && nowSCVal == 5) nowSCVal = 6;
        objEvent.SetScProgInfo(spis, nowSCVal);

        // At progress 3 or higher, the layer set in Start is replaced by the Picture layer.
        if (nowSCVal >= 3) gameObject.layer = NameLyr.Picture;
    }//SetEvent

    private void SetPictInfo()
    {
        // Must run before SetAtkInfo, which passes these same instances into the AAGun actions.
        PI_GAIN01B_H.Init(new Vector2(0f, 2.1f), -20f, 0.15f, true);
        PI_GAIN01B_V.Init(new Vector2(0f, 2.1f), 70f, 0.15f, true);
    }//SetPictInfo
}
