/*
 * Runs a two-eyed boss whose HP follows the damage its two GndCtrl-assigned GndEyeCtrl eyes
 * report. Each battle frame it reads those figures and lowers its own HP to match. Before battle
 * it rises into place over a few seconds, then moves the eyes onto the Enemy layer. In battle, a
 * wait timer triggers weighted random attack picks. Bone attacks (codes 0 and 1) run through the
 * ObjWAtk action lists built in Start, while the others spawn effects at once and count down
 * TimerActOriginal, some with a delayed second spawn. The eyes are opened and closed on a separate
 * timer through requests that each eye applies in its own Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class GndCtrl : EnemyBase
{
    //=============================================
    public static readonly float MAX_HP = 500;
    private static readonly float TIME_DMG = 0.267f;
    private static readonly float TIME_WARNING = 5f;
    private static readonly float DEST_CLOSE_PL = World.SIZE_MAPMAX;
    private static readonly float FORCE_RUN = 100f;
    private static readonly float SPEED_MAX_RUN = 0.25f;
    //---------------------------------------------
    public GameObject eyeR;
    public GameObject eyeL;
    public GameObject efcInuBone;
    public GameObject efcGndAtk01;
    public GameObject efcGndAtk01s;
    public GameObject pictGndAtk02;
    public GameObject pictGain01;
    public GameObject enm_tya01;
    //---------------------------------------------
    private ObjBoss objBoss;
    private ObjEvent objEvent;

    GndEyeCtrl gndEyeCtrlR;
    GndEyeCtrl gndEyeCtrlL;

    /// <summary>
    /// x is how long the eyes stay closed and y how long they stay open; y is also the first delay.
    /// UpdateEyes picks one of them after each toggle.
    /// </summary>
    private static readonly Vector2 TIME_EYE_OPCL = new Vector2(1.66f, 5);
    private float TimerEyesOpCl = TIME_EYE_OPCL.y;

    private static readonly float TIMER_END_BOSSIN = 3;
    private static readonly float POSY_BTL_BOSS = 0.7f;

    /// <summary>
    /// The minion spawned by the Tya attack. While it exists the AI picks Hand2 instead of Tya, and
    /// it is destroyed immediately when this boss dies.
    /// </summary>
    private GameObject goKeepTya;
    private float TimerBossIn;

    /// <summary>
    /// SetActOriginal assigns these indexNextAttck codes: Hand1 2, Hand2 3, HandS 4, Tya 5. Codes 0
    /// and 1 are the single and triple bone attacks.
    /// </summary>
    private enum EnAtkInd {
        Hone,
        HoneP,
        Hand1,
        Hand2,
        HandS,
        Tya
    }
    /// <summary>
    /// Remaining time of the current non-bone attack; the state returns to Normal when it reaches
    /// zero.
    /// </summary>
    private float TimerActOriginal;
    private static readonly ElemAtk EA_0102 = new ElemAtk(0, 0.6f, 0.4f, 0.4f,12,0, new EfcData.EfcInfo(EfcData.attribute.cold,ObjShake.Impacts.low));
    private PictData.PictInfo PI_MOUTH = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();

    /// <summary>
    /// Remaining-time mark at which Set2ndAct fires. It is set to -1 after firing so it cannot fire
    /// again during the same attack.
    /// </summary>
    private float TimeAct2nd;
    //インターバル
    private static readonly float TIME_WAIT_3ACTSUM_B = 7.0f;
    private static readonly float TIME_WAIT_3ACTSUM_A = 4.25f;
    private List<float> timeWait3Act = new List<float>();
    /// <summary>
    /// Starts above 2 so the first expiry of TimerAct builds a fresh list of three waits.
    /// </summary>
    private int indexWaitAck = 99;

    private bool flagBtlStart;

    private void Start()
    {
        enemyCtrl = GetComponent<EnemyCtrl>();

        EnemyBase.BasicInfo info;

        info = new EnemyBase.BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
        Init(info);
        //*********************************************
        gameObject.layer = NameLyr.Picture;
        gndEyeCtrlR = eyeR.GetComponent<GndEyeCtrl>();
        gndEyeCtrlL = eyeL.GetComponent<GndEyeCtrl>();
        objBoss = GetComponent<ObjBoss>();
        objEvent = GetComponent<ObjEvent>();
        objEvent.Init(NameEObj.Inu);

        enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP,TIME_WARNING, EnemyCtrl.AHMPows.Little);

        objWAtk.Init();

        objBoss.Init(BossBarCtrl.BossNames.gNyudo, DEST_CLOSE_PL);
        // SetPictInfo runs first so PI_MOUTH already holds its values when SetAtkInfo passes it
        // into the bone attack actions.
        SetPictInfo();
        SetAtkInfo();

        // Delay before the first attack decision. It only counts down inside CheckAI, so the first
        // pick comes 0.2 s after battle mode begins.
        TimerAct = 0.2f;
        //*********************************************
        {
            GameObject go = GameObject.FindGameObjectWithTag(NameTag.GameController);
            go.GetComponent<GameProc>().StartBGM(BGMPlayerCtrl.Bgms.ImagineEmergency);
        }
    }

    private void Update()
    {
        bool flagDest = false;
        if (objBoss.FlagBattleMode)
        {
            // dmgBorder is the damage the body already shows, and only eye damage beyond it is
            // applied. Example at coefficient 1: Hp 500 gives border 0, so eyes reporting 120
            // lower Hp to 380. On the next frame the border is 120, and nothing more is taken
            // until the eyes report more.
            float liveValMax = gndEyeCtrlR.GetDmgVal() + gndEyeCtrlL.GetDmgVal();
            float dmgBorder = MAX_HP * Option.CoefModeEnmHP-enemyCtrl.Hp;
            if(liveValMax > dmgBorder)
            {
                enemyCtrl.DecHp(liveValMax- dmgBorder);
                if (enemyCtrl.Hp <= 0)
                {
                    // The spawned minion goes with the boss, and the battle logic is skipped for
                    // this frame.
                    if (goKeepTya != null)
                    {
                        DestroyImmediate(goKeepTya);
                    }
                    flagDest = true;
                }
            }
            if (flagDest == false)
            {
                // Runs once, on the first battle frame where the boss is alive; with
                // Option.FlagSpecial it resets HP and max HP to the unscaled MAX_HP.
                if (flagBtlStart == false)
                {
                    flagBtlStart = true;

                    if (Option.FlagSpecial)
                    {
                        enemyCtrl.SetHpAndMaxHp(MAX_HP);

                    }
                }
                UpdateBttle();
            }
        }
        else
        {
            // Until battle mode starts the boss only rises into place and faces the player; no
            // damage is read from the eyes.
            UpdateBossIn();
            objPLSeek.OrientedPlayer();
        }
    }
    /// <summary>
    /// CheckAI runs first and may switch the state to Attck, so the state checks below see a new
    /// attack in the same frame.
    /// </summary>
    private void UpdateBttle()
    {
        CheckFlagSetRun();
        if (enemyCtrl.State == EnemyCtrl.States.Normal)
        {
            CheckAI();
        }
        if (enemyCtrl.State == EnemyCtrl.States.Normal)
        {
            WorkNormal();
        }
        else if (enemyCtrl.State == EnemyCtrl.States.Attck)
        {
            // WorkAttck runs bone attacks 0 and 1; all other codes only count down
            // TimerActOriginal here.
            if ((indexNextAttck == 0 || indexNextAttck == 1))
            {
                WorkAttck();
            }
            else if (TimerActOriginal > 0)
            {
                TimerActOriginal -= Time.deltaTime;
                if (TimerActOriginal <= 0)
                {
                    enemyCtrl.SetState(EnemyCtrl.States.Normal);
                    CheckFlagSetRun();
                }
                else if (TimerActOriginal <= TimeAct2nd)
                {
                    // Example for HandS: timer 1.6 and mark 0.3, so the second spawn happens about
                    // 1.3 s in and the attack ends 0.3 s later.
                    Set2ndAct();
                    TimeAct2nd = -1;
                }
            }
        }
        UpdateEyes();
    }

    /// <summary>
    /// Called only in Normal state, so the wait timer pauses during attacks. Movement is set only
    /// if no attack was chosen: active tactics move toward the player, otherwise the boss waits
    /// while still facing them.
    /// </summary>
    private void CheckAI()
    {
        if (UpdateTimeWait() == true)
        {
            if (enemyCtrl.flag2ndAI == false)
            {
                AIAttckSelect1st();
            }
            else
            {
                AIAttckSelect2nd();
            }
        }
        if (enemyCtrl.State == EnemyCtrl.States.Normal)
        {
            CheckTactics();
            if (GetTactics() == EnemyBase.EnTactics.B_Active)
            {
                objPLSeek.OrientedPlayer();
                AiMove = EnemyBase.EnMove.move;
            }
            else
            {
                objPLSeek.OrientedPlayer();
                AiMove = EnemyBase.EnMove.wait;
            }
        }
    }

    /// <summary>
    /// rand is 0..99, so the bands are 35, 20, 20 and 25 percent. Each band checks the last code in
    /// indexNextAttck and switches to another attack on a match. Example: a roll of 10 right after
    /// Hand1 (2) gives the single bone attack.
    /// </summary>
    private void AIAttckSelect1st()
    {
        int rand = UnityEngine.Random.Range(0, 100);
        if (rand < 35)
        {
            if (indexNextAttck == 2)
            {
                indexNextAttck = 0;
                SetAtk(0f);
            }
            else
            {
                SetActOriginal(EnAtkInd.Hand1);
            }
        }
        else if (rand < 55)
        {
            if (indexNextAttck == 0)
            {
                if (goKeepTya != null)
                {
                    SetActOriginal(EnAtkInd.Hand2);
                }
                else
                {
                    SetActOriginal(EnAtkInd.Tya);
                }
            }
            else
            {
                indexNextAttck = 0;
                SetAtk(0f);
            }
        }
        else if (rand < 75)
        {
            if ((indexNextAttck == 5) || (goKeepTya != null))
            {
                SetActOriginal(EnAtkInd.Hand2);
            }
            else
            {
                SetActOriginal(EnAtkInd.Tya);
            }
        }
        else
        {
            if (indexNextAttck == 3)
            {
                SetActOriginal(EnAtkInd.Hand1);
            }
            else
            {
                SetActOriginal(EnAtkInd.Hand2);
            }
        }
    }
    /// <summary>
    /// Second-phase table with bands of 30, 15, 20, 10 and 25 percent, adding HandS. With
    /// Option.FlagOVTreat the bone attack uses the triple-bone list (1) instead of the single one
    /// (0).
    /// </summary>
    private void AIAttckSelect2nd()
    {
        int rand = UnityEngine.Random.Range(0, 100);
        if (rand < 30)
        {
            if (indexNextAttck == 2)
            {
                if(Option.FlagOVTreat == true)
                {
                    indexNextAttck = 1;
                }
                else
                {
                    indexNextAttck = 0;
                }
                SetAtk(0f);
            }
            else
            {
                SetActOriginal(EnAtkInd.Hand1);
            }
        }
        else if (rand < 45)
        {
            // After either bone attack this band goes to Tya, or to Hand2 while a minion is still
            // alive.
            if ((indexNextAttck == 1)|| (indexNextAttck == 0))
            {
                if (goKeepTya != null)
                {
                    SetActOriginal(EnAtkInd.Hand2);
                }
                else
                {
                    SetActOriginal(EnAtkInd.Tya);
                }
            }
            else
            {
                if (Option.FlagOVTreat == true)
                {
                    indexNextAttck = 1;
                }
                else
                {
                    indexNextAttck = 0;
                }
                SetAtk(0f);
            }
        }
        else if (rand < 65)
        {
            if ((indexNextAttck == 5) || (goKeepTya != null))
            {
                SetActOriginal(EnAtkInd.Hand2);
            }
            else
            {
                SetActOriginal(EnAtkInd.Tya);
            }
        }
        else if (rand < 75)
        {
            if (indexNextAttck == 3)
            {
                SetActOriginal(EnAtkInd.HandS);
            }
            else
            {
                SetActOriginal(EnAtkInd.Hand2);
            }
        }
        else
        {
            if (indexNextAttck == 4)
            {
                SetActOriginal(EnAtkInd.Hand1);
            }
            else
            {
                SetActOriginal(EnAtkInd.HandS);
            }
        }
    }

    /// <summary>
    /// Records the attack code in indexNextAttck, spawns the attack's objects at once and sets the
    /// attack length passed to SetAtk. HandS and Tya also set TimeAct2nd for their delayed spawn.
    /// </summary>
    private void SetActOriginal(EnAtkInd index)
    {
        float timerVal = 0;
        if (index == EnAtkInd.Hand1)
        {
            indexNextAttck = 2;

            // Targets the player's x at the moment of choice, and the effect rises at 5 units/s
            // from its prefab height. In the second phase a second effect appears 5 units to the
            // left.
            float x = objPLSeek.GetPLPos().x;
            GameObject efcGo;

            efcGo = Instantiate(efcGndAtk01, transform.parent);
            efcGo.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5);
            efcGo.transform.position = new Vector3(x, efcGo.transform.position.y, efcGo.transform.position.z);
            efcGo.GetComponent<GndAtk01Ctrl>().SetMasterGO(this.gameObject);
            if (enemyCtrl.flag2ndAI == true)
            {
                efcGo = Instantiate(efcGndAtk01, transform.parent);
                efcGo.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5);
                efcGo.transform.position = new Vector3(x-5, efcGo.transform.position.y, efcGo.transform.position.z);
                efcGo.GetComponent<GndAtk01Ctrl>().SetMasterGO(this.gameObject);
            }
            timerVal = 1.1f;
        }
        else if (index == EnAtkInd.Hand2)
        {
            indexNextAttck = 3;

            float x = objPLSeek.GetPLPos().x;
            GameObject efcGo;
            efcGo = Instantiate(efcGndAtk01, transform.parent);
            efcGo.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5);
            // Hand2 brackets the player with effects at x+2.7 and x-2.7, so a player standing
            // still sits between them.
            efcGo.transform.position = new Vector3(x + 2.7f, efcGo.transform.position.y, efcGo.transform.position.z);
            efcGo.GetComponent<GndAtk01Ctrl>().SetMasterGO(this.gameObject);
            efcGo = Instantiate(efcGndAtk01, transform.parent);
            efcGo.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5);
            efcGo.transform.position = new Vector3(x - 2.7f, efcGo.transform.position.y, efcGo.transform.position.z);
            efcGo.GetComponent<GndAtk01Ctrl>().SetMasterGO(this.gameObject);
            timerVal = 1.2f;
        }
        else if (index == EnAtkInd.HandS)
        {
            indexNextAttck = 4;

            GameObject efcGo;
            efcGo = Instantiate(pictGain01, transform.parent);
            // The two pictures differ only in angle (-30 and 60, from SetPictInfo), and both
            // follow the boss's facing through FlagLeft.
            efcGo.GetComponent<PictData>().Init(PI_GAIN01_H, objData.FlagLeft);
            efcGo = Instantiate(pictGain01, transform.parent);
            efcGo.GetComponent<PictData>().Init(PI_GAIN01_V, objData.FlagLeft);

            TimeAct2nd = 0.3f;
            timerVal = 1.6f;
        }
        else if (index == EnAtkInd.Tya)
        {
            indexNextAttck = 5;

            GameObject efcGo;
            // Parented to the boss itself rather than its parent, so the mouth moves with the
            // boss.
            efcGo = Instantiate(pictGndAtk02, transform);
            efcGo.GetComponent<PictData>().Init(PI_MOUTH, objData.FlagLeft);

            timerVal = 1.0f;

            TimeAct2nd = 0.4f;
        }
        SetAtk(timerVal);
    }

    /// <summary>
    /// Shared entry for every attack: it sets Attck state and stops movement. Bone attacks (0, 1)
    /// do not use the timer, so TimerActOriginal is left alone for them.
    /// </summary>
    private void SetAtk(float timerVal)
    {
        objWAtk.WoakAtkPre();
        enemyCtrl.SetState(EnemyCtrl.States.Attck);
        AiMove = EnMove.wait;

        if ((indexNextAttck != 0) && (indexNextAttck != 1))
        {
            TimerActOriginal = timerVal;
        }

        flagSetRun = true;

    }

    /// <summary>
    /// Becomes active only when the player is more than 0.05 units away and the boss has room: it
    /// may step right only while x &lt; 2 and left only while x &gt; -2. Example: boss at 2.1 with
    /// the player at 5 gives Passive, so the boss waits.
    /// </summary>
    private void CheckTactics()
    {
        bool flag = false;
        float xPL = objPLSeek.GetPLPos().x;
        if (xPL > transform.position.x + 0.05f)
        {
            if (transform.position.x < 2f)
            {
                flag = true;
            }
        }
        else if (xPL < transform.position.x - 0.05f)
        {
            if (transform.position.x > -2f)
            {
                flag = true;
            }
        }
        if (flag == true)
        {
            if (GetTactics() != EnTactics.B_Active)
            {
                SetTactics(EnTactics.B_Active);
            }
        }
        else
        {
            if (GetTactics() == EnTactics.B_Active)
            {
                SetTactics(EnTactics.B_Passive);
            }
        }
    }

    /// <summary>
    /// On expiry each eye is asked for the opposite state. If either eye was closed the next
    /// interval is 5 s, otherwise 1.66 s, so open eyes close for 1.66 s and then reopen for 5 s. A
    /// knocked-out eye reads as closed and ignores requests, so the other eye then switches every 5
    /// s.
    /// </summary>
    private void UpdateEyes()
    {
        bool flagWork = false;
        if (TimerEyesOpCl > 0)
        {
            TimerEyesOpCl -= Time.deltaTime;
            if (TimerEyesOpCl <= 0)
            {
                flagWork = true;
            }
        }
        if (flagWork == true)
        {
            bool flagLongTime = false;

            bool flagEyeOp = false;
            if (gndEyeCtrlR.IsEyeOp() == false)
            {
                flagEyeOp = true;
                flagLongTime = true;
            }
            gndEyeCtrlR.SetEyeOpCl(flagEyeOp);

            flagEyeOp = false;
            if (gndEyeCtrlL.IsEyeOp() == false)
            {
                flagEyeOp = true;
                flagLongTime = true;
            }
            gndEyeCtrlL.SetEyeOpCl(flagEyeOp);

            if(flagLongTime == true)
            {
                TimerEyesOpCl = TIME_EYE_OPCL.y;
            }
            else
            {
                TimerEyesOpCl = TIME_EYE_OPCL.x;
            }
        }
    }

    /// <summary>
    /// Rises 8 units over TIMER_END_BOSSIN seconds, clamped to stop exactly at POSY_BTL_BOSS.
    /// Example: at 1.5 s, y = -7.3 + 0.5*8 = -3.3. At 3 s, y is 0.7, battle mode starts and the
    /// eyes move to the Enemy layer.
    /// </summary>
    private void UpdateBossIn()
    {
        if (TimerBossIn < TIMER_END_BOSSIN)
        {
            TimerBossIn += Time.deltaTime;
            if (TimerBossIn > TIMER_END_BOSSIN)
            {
                TimerBossIn = TIMER_END_BOSSIN;
            }
        }
        float y = (POSY_BTL_BOSS-8)+(TimerBossIn/ TIMER_END_BOSSIN)*8f;
        transform.position = new Vector3(transform.position.x, y, transform.position.z);
        if(TimerBossIn >= TIMER_END_BOSSIN)
        {
            objBoss.SetBattleMode();
            eyeL.layer = NameLyr.Enemy;
            eyeR.layer = NameLyr.Enemy;
        }
    }

    /// <summary>
    /// Builds the two ObjWAtk lists in order, so list 0 is the single bone and list 1 the triple
    /// bone, matching the codes routed to WorkAttck. Each list waits TimeSetEfc, shows the mouth,
    /// spawns bones at y 8.2, then waits the after-effect and rest time.
    /// </summary>
    private void SetAtkInfo()
    {
        ObjWAtk.AtkInfo aInfo;
        //****************************************
        aInfo = new ObjWAtk.AtkInfo();
        aInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_0102.TimeSetEfc));
        aInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGndAtk02,PI_MOUTH));
        aInfo.ListAction.Add(
            new ObjWAtk.AtkAction(efcInuBone, Vector2.zero, EA_0102.FEfcInfo,
            new Vector2(transform.position.x,8.2f)));
        aInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_0102.TimeAftEfc + EA_0102.TimeRest));
        objWAtk.ListAtkInfo.Add(aInfo);
        //****************************************
        aInfo = new ObjWAtk.AtkInfo();
        aInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_0102.TimeSetEfc));
        aInfo.ListAction.Add(
            new ObjWAtk.AtkAction(pictGndAtk02, PI_MOUTH));
        // i runs -1, 0, 1, giving bones 1 unit apart centred on the boss. Their x comes from the
        // boss position at Start and is not updated later.
        for (int i = -1; i < 2; i++)
        {
            aInfo.ListAction.Add(
                new ObjWAtk.AtkAction(efcInuBone, Vector2.zero, EA_0102.FEfcInfo,
                new Vector2(transform.position.x+i*1f, 8.2f)));
        }
        aInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_0102.TimeAftEfc + EA_0102.TimeRest));
        objWAtk.ListAtkInfo.Add(aInfo);
    }

    private void SetPictInfo()
    {
        PI_MOUTH.Init(new Vector2(0,0),0,0.6f,false);
        PI_GAIN01_H.Init(new Vector2(6.2f,-0.6f), -30, 0.3f, true);
        PI_GAIN01_V.Init(new Vector2(6.2f, -0.6f), 60, 0.3f, true);
    }

    /// <summary>
    /// Returns true once per expiry. Any overshoot below zero carries into the next wait: TimerAct
    /// at -0.02 with a next wait of 2.0 gives 1.98.
    /// </summary>
    private bool UpdateTimeWait()
    {
        bool flagAction = false;
        if (TimerAct > 0)
        {
            TimerAct -= Time.deltaTime;
            if (TimerAct <= 0)
            {
                if(indexWaitAck > 2)
                {
                    SetWait3Act();
                }
                TimerAct = timeWait3Act[indexWaitAck] + TimerAct;
                ++indexWaitAck;
                flagAction = true;
            }
        }
        return flagAction;
    }

    /// <summary>
    /// Splits timeSum into three waits. The first two are random in [0, half] and the third takes
    /// the remainder, so it is never negative and the three add up to timeSum. Example with 7:
    /// draws of 2.1 and 3.0 leave 1.9.
    /// </summary>
    private void SetWait3Act()
    {
        timeWait3Act.Clear();
        indexWaitAck = 0;
        //******************************
        float timeSum = TIME_WAIT_3ACTSUM_B;
        if (enemyCtrl.flag2ndAI == true)
        {
            timeSum = TIME_WAIT_3ACTSUM_A;
        }
        float wait00 = UnityEngine.Random.Range(0, timeSum * 0.5f);
        float wait01 = UnityEngine.Random.Range(0, timeSum * 0.5f);
        timeWait3Act.Add(wait00);
        timeWait3Act.Add(wait01);
        timeWait3Act.Add(timeSum - (wait00 + wait01));
    }

    /// <summary>
    /// Only Tya (5) and HandS (4) have a delayed part; other codes do nothing.
    /// </summary>
    private void Set2ndAct()
    {
        if (indexNextAttck == 5)
        {
            // Spawns the minion at the boss's x, sets its AI level and registers it with AreaEnms,
            // keeping the reference in goKeepTya.
            goKeepTya = Instantiate(enm_tya01, transform.parent);
            EnemyCtrl enmCtrltMP = goKeepTya.GetComponent<EnemyCtrl>();
            enmCtrltMP.InitDataEnm(0, transform.position.x, 0.9f, false, false);
            enmCtrltMP.SetLevelAI(2.5f);
            AreaEnms.AddEnmData(goKeepTya);
        }
        else if (indexNextAttck == 4)
        {

            GameObject efcGo;

            efcGo = Instantiate(efcGndAtk01s, transform.parent);
            efcGo.GetComponent<GndAtk01Ctrl>().SetMasterGO(this.gameObject);
        }
    }
}
