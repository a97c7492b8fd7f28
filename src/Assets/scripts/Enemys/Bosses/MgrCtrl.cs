/*
 * Runs a two-phase boss whose HP comes from damage dealt to three wheel objects, and which runs
 * across the map past fixed x limits and then re-enters from a chosen side. Start wires up the
 * wheels and the three danger UIs. Update waits for ObjBoss battle mode, turns new wheel damage
 * into boss HP loss, then does a one-time battle setup and a one-time switch once
 * enemyCtrl.flag2ndAI turns on. UpdateBttle runs CheckAI, which repositions the boss once
 * CheckOutOfCam marks it stopped outside, and then advances WorkNormal or WorkAttck. Each re-entry
 * respawns the attached child enemies and queues that phase's attack, from the action lists
 * SetAtkInfo builds at battle start.
 */
using UnityEngine;
using static World;
using static EnemyCtrl;
using EA = ElemAtk;
using ActInfo = ObjWAtk.AtkInfo;
using States = BasePECtrl.States;
using Act = ObjWAtk.AtkAction;
using Enms = AreaEnms;

public class MgrCtrl : EnemyBase {

    /// <summary>
    /// Values double as indexes into objWAtk.ListAtkInfo, so their order must match the order
    /// SetAtkInfo adds entries: Atk1st is 0, Atk2nd is 1.
    /// </summary>
    enum EnAtkInd { Atk1st, Atk2nd }
    /// <summary>
    /// PreMove holds until battle start sets MoveR. StopOutR and StopOutL mark the boss as stopped
    /// past the right or left limit, and CheckOutOfCam treats it as outside until a re-entry sets
    /// MoveL or MoveR.
    /// </summary>
    enum ePosStatus { PreMove, MoveR, MoveL, StopOutR, StopOutL }
    /// <summary>
    /// Selects the z rotation SetGOYazirusi applies: Right keeps the prefab rotation, Left 180,
    /// TopL 110, TopR 70 degrees.
    /// </summary>
    enum eYazirusi { Right, Left, TopR, TopL }

    // Inspector設定
    public GameObject whl1, whl2, whl3;
    public GameObject efcMgrAtk01, efcMgrTail, efcMgrHire;
    public GameObject goMgrDiv, goMgrHire;
    public GameObject goYazirusi;
    public GameObject seExp2;
    public GameObject enm_hdp, enm_kbn;
    public GameObject uiDangerA, uiDangerB, uiDangerC;

    // 定数
    static readonly float OFFSET_Y_MSG = 1.3f;
    static readonly float MAX_HP = 300f;
    /// <summary>
    /// 34% of the scaled boss HP, e.g. 102 when Option.CoefModeEnmHP is 1.
    /// </summary>
    public static readonly float MAX_HP_WHL = MAX_HP * Option.CoefModeEnmHP * 0.34f;
    static readonly float TIME_DMG = 0f;
    static readonly float TIME_WARNING = 10f;
    static readonly float DEST_CLOSE_PL = World.SIZE_MAPMAX;
    static readonly float FORCE_RUN = 150f;
    static readonly float SPEED_MAX_RUN = 2.45f;
    static readonly float SPEED_MAX_RUN2 = 2.7f;
    /// <summary>
    /// Also a sentinel: AIOutOfCam2nd starts a new split only while timerWaitDiv equals this value
    /// exactly, and resets it to this value after each re-entry.
    /// </summary>
    static readonly float TIME_WAIT_DIV = 2.2f;
    static readonly Vector2 POS_HDP = new Vector2(-1.9f, 0.7f);
    /// <summary>
    /// Local offsets for the three enm_kbn children; the index matches goKeepkbn and the three-step
    /// loops.
    /// </summary>
    static readonly System.Collections.Generic.List<Vector2> POS_KBNS = new System.Collections.Generic.List<Vector2> {
        new Vector2(-7f, 0.7f), new Vector2(-9f, 0.64f), new Vector2(-11f, 0.5f) };
    /// <summary>
    /// EA_01 supplies the effect info for efcMgrAtk01 and the timings of both attack sequences;
    /// EA_01H and EA_01T only supply effect info for efcMgrHire and efcMgrTail.
    /// </summary>
    static readonly EA EA_01 = new EA(0, 0f, 0f, 0f, 0f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.mid, Vector2.zero, 50f, EfcData.StopPwrs.light, true));
    static readonly EA EA_01H = new EA(0, 0f, 0f, 0f, 0f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 25f, EfcData.StopPwrs.heavy, true));
    static readonly EA EA_01T = new EA(0, 0f, 0f, 0f, 0f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 30f, EfcData.StopPwrs.heavy, true));

    // 動的変数
    ObjBoss objBoss;
    ObjEvent objEvent;
    Rigidbody2D r2D;
    MgrWhlCtrl scWhl1, scWhl2, scWhl3;
    UiDangerCtrl scUiDcA, scUiDcB, scUiDcC;
    GameObject goKeephdp;
    /// <summary>
    /// Three fixed slots; each SetAttachGO replaces the entries, and destroyed objects left here
    /// compare equal to null under Unity's null check.
    /// </summary>
    System.Collections.Generic.List<GameObject> goKeepkbn =
        new System.Collections.Generic.List<GameObject> { null, null, null };
    GameObject goDiv;
    float timerWaitDiv = TIME_WAIT_DIV;
    /// <summary>
    /// Set by the first battle-mode Update so the setup block runs a single time.
    /// </summary>
    bool flagBtlStart = false;
    /// <summary>
    /// Guards the one-time phase-two switch in Update; SetAttachGO still reapplies phase two to
    /// each fresh set of children.
    /// </summary>
    bool flag2ndAIInit = false;
    ePosStatus posStatus;


    /// <summary>
    /// Runs before the battle: the wheels go to their inactive layer via SetLyrWhl(false), and the
    /// three danger UIs are hidden but linked to objData so they are ready when Update turns them
    /// on.
    /// </summary>
    void Start() {
        enemyCtrl = GetComponent<EnemyCtrl>();
        BasicInfo bInfo = new BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
        Init(bInfo);
        scWhl1 = whl1.GetComponent<MgrWhlCtrl>();
        scWhl2 = whl2.GetComponent<MgrWhlCtrl>();
        scWhl3 = whl3.GetComponent<MgrWhlCtrl>();
        scUiDcA = uiDangerA.GetComponent<UiDangerCtrl>();
        scUiDcB = uiDangerB.GetComponent<UiDangerCtrl>();
        scUiDcC = uiDangerC.GetComponent<UiDangerCtrl>();
        SetLyrWhl(false);
        r2D = GetComponent<Rigidbody2D>();
        objBoss = GetComponent<ObjBoss>();
        objEvent = GetComponent<ObjEvent>();
        objEvent.Init(NameEObj.Mgr);
        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        enemyCtrl.Init(Types.Boss, MAX_HP, TIME_WARNING,
            AHMPows.Full, 0, null);
        objWAtk.Init();
        objBoss.Init(BossBarCtrl.BossNames.mgr, DEST_CLOSE_PL);
        gameObject.layer = NameLyr.Picture;

        scUiDcA.SetUseUI(false);
        scUiDcB.SetUseUI(false);
        scUiDcC.SetUseUI(false);
        scUiDcA.SetLinkLR(objData);
        scUiDcB.SetLinkLR(objData);
        scUiDcC.SetLinkLR(objData);
    }

    /// <summary>
    /// Does nothing until objBoss.FlagBattleMode is true. minusHP is the HP already lost, and only
    /// the excess of total wheel damage over it is applied, so damage counted on earlier frames is
    /// not subtracted twice. Example with coefficient 1: Hp 290 gives minusHP 10, and wheels
    /// totalling 12.5 call DecHp(2.5), leaving 287.5.
    /// </summary>
    void Update() {
        bool flagEndBtl = false;
        if (objBoss.FlagBattleMode) {
            float dmgVal = scWhl1.GetDmgVal() + scWhl2.GetDmgVal() + scWhl3.GetDmgVal();
            float minusHP = MAX_HP * Option.CoefModeEnmHP - enemyCtrl.Hp;
            //double小数点丸め
            minusHP = (float)(System.Math.Truncate(minusHP * 100d) / 100d);
            if (dmgVal > minusHP) {
                enemyCtrl.DecHp(dmgVal - minusHP);
                // On defeat, death effects play at each wheel, seExp2 is spawned under the parent
                // and the child enemies are removed; flagEndBtl skips setup and battle logic for
                // this frame.
                if (enemyCtrl.Hp <= 0f) {
                    enemyCtrl.SetEfcDNF(whl1.transform.position);
                    enemyCtrl.SetEfcDNF(whl2.transform.position);
                    enemyCtrl.SetEfcDNF(whl3.transform.position);
                    Instantiate(seExp2, transform.parent);
                    ClearAttachGO();
                    flagEndBtl = true;
                }
            }

            if (!flagEndBtl) {
                //バトルスタートの処理
                if (!flagBtlStart) {
                    flagBtlStart = true;
                    // With Option.FlagSpecial, HP and max HP are set to the unscaled MAX_HP.
                    if (Option.FlagSpecial) {
                        enemyCtrl.SetHpAndMaxHp(MAX_HP);
                    }
                    SetAtkInfo();
                    SetAttachGO();
                    indexNextAttck = 0;
                    SetAtk(EnAtkInd.Atk1st);
                    posStatus = ePosStatus.MoveR;
                    SetTactics(EnTactics.B_Active);
                    gameObject.layer = NameLyr.Picture;
                    scUiDcA.SetUseUI(true);
                    scUiDcB.SetUseUI(true);
                    scUiDcC.SetUseUI(true);
                    // Without Option.FlagOVTreat, attack 0 has no efcMgrHire action, the goMgrHire
                    // animator is triggered here and danger UI B is switched off again.
                    if (!Option.FlagOVTreat) {
                        goMgrHire.GetComponent<Animator>().SetTrigger(AnmTrg.EvtTrigger);
                        scUiDcB.SetUseUI(false);
                    }
                    SetLyrWhl(true);
                }
                //2nd攻撃スタート移行の処理
                else if (!flag2ndAIInit && enemyCtrl.flag2ndAI) {
                    objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN2);
                    flag2ndAIInit = true;
                    goMgrHire.GetComponent<Animator>().SetTrigger(AnmTrg.EvtTrigger);
                    SetAttachGO2ndAI();
                    scUiDcB.SetUseUI(false);
                }
                UpdateBttle();
            }
        }
    }

    /// <summary>
    /// Spawns one enm_hdp and three enm_kbn as children at fixed local offsets, facing the boss's
    /// current side, and registers each with AreaEnms. It overwrites the held references; in the
    /// shown flow CheckOutOfCam has already called ClearAttachGO before each re-entry call. It ends
    /// with SetAttachGO2ndAI so that children spawned in phase two start in it.
    /// </summary>
    void SetAttachGO() {
        //フリップ状態のみ補正
        bool flagLeft = (objData.FlagLR == ObjData.FLAG_LEFT);
        goKeephdp = Instantiate(enm_hdp, transform);
        EnemyCtrl scEnmCtrl = goKeephdp.GetComponent<EnemyCtrl>();
        scEnmCtrl.InitDataEnm(-1, 0f, 20, false, flagLeft //左右
        , false, EnEnm.ChTypes.NAT);
        scEnmCtrl.SetLevelAI(2.5f);
        goKeephdp.transform.localPosition = new Vector3(POS_HDP.x, POS_HDP.y, goKeephdp.transform.localPosition.z);
        Enms.AddEnmData(goKeephdp);
        for (int i = 0; i < 3; i++) {
            goKeepkbn[i] = Instantiate(enm_kbn, transform);
            scEnmCtrl = goKeepkbn[i].GetComponent<EnemyCtrl>();
            scEnmCtrl.InitDataEnm(-1, 0f, 20, false, flagLeft //左右
            , false, EnEnm.ChTypes.NAT);
            scEnmCtrl.SetLevelAI(2.5f);
            goKeepkbn[i].transform.localPosition = new Vector3(POS_KBNS[i].x, POS_KBNS[i].y, goKeepkbn[i].transform.localPosition.z);
            Enms.AddEnmData(goKeepkbn[i]);
        }
        SetAttachGO2ndAI();
    }

    /// <summary>
    /// DestroyImmediate removes the children within this frame, before any respawn by SetAttachGO.
    /// </summary>
    void ClearAttachGO() {
        if (goKeephdp != null) {
            DestroyImmediate(goKeephdp);
        }
        for (int i = 0; i < 3; i++) {
            if (goKeepkbn[i] != null) {
                DestroyImmediate(goKeepkbn[i]);
            }
        }
    }

    /// <summary>
    /// Has no effect in phase one; the null checks skip children that were already destroyed.
    /// </summary>
    void SetAttachGO2ndAI() {
        if (enemyCtrl.flag2ndAI) {
            if (goKeephdp != null) {
                goKeephdp.GetComponent<MgrHdpCtrl>().Set2ndAI();
            }
            for (int i = 0; i < 3; i++) {
                if (goKeepkbn[i] != null) {
                    goKeepkbn[i].GetComponent<KbnCtrl>().Set2ndAI();
                }
            }
        }
    }

    /// <summary>
    /// CheckAI can start an attack (SetAtk sets state Attck), so the state is read again before
    /// choosing WorkNormal or WorkAttck; WorkAttck returning true ends the attack.
    /// </summary>
    void UpdateBttle() {
        CheckFlagSetRun();
        if (enemyCtrl.State == States.Normal) {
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

    /// <summary>
    /// While the phase-two split is pending, the state stays Normal, and the S_Wait tactic set by
    /// CheckOutOfCam keeps AiMove at wait.
    /// </summary>
    void CheckAI() {
        if (CheckOutOfCam()) {
            if (!enemyCtrl.flag2ndAI) {
                AIOutOfCam1st();
            } else {
                AIOutOfCam2nd();
            }
        }
        if (enemyCtrl.State == States.Normal) {
            if (GetTactics() == EnTactics.B_Active) {
                AiMove = EnMove.move;
            } else {
                AiMove = EnMove.wait;
            }
        }
    }

    /// <summary>
    /// Phase-one re-entry happens on the first frame outside. The boss is turned and moved back on
    /// the side it left: x = 9 + SIZE_1MAP after leaving right, or x = -9 after leaving left, now
    /// moving inward. Its children and first attack are then restarted.
    /// </summary>
    void AIOutOfCam1st() {
        objData.SetTurn();
        Vector3 newPos;
        if (posStatus == ePosStatus.StopOutR) {
            newPos = new Vector3(9f + SIZE_1MAP, objData.PosInit.y, 0);
            posStatus = ePosStatus.MoveL;
            SetGOYazirusi(eYazirusi.Right);
        } else {
            newPos = new Vector3(-9f, objData.PosInit.y, 0);
            posStatus = ePosStatus.MoveR;
            SetGOYazirusi(eYazirusi.Left);
        }
        transform.position = newPos;
        SetAttachGO();
        indexNextAttck = 0;
        SetAtk(EnAtkInd.Atk1st);
        SetTactics(EnTactics.B_Active);
        return;
    }

    /// <summary>
    /// Phase-two re-entry spans several frames. On the first frame, when the timer equals
    /// TIME_WAIT_DIV, the boss becomes pass-through, spawns goMgrDiv near the player and picks its
    /// re-entry side. It then waits TIME_WAIT_DIV seconds before restoring collision, destroying
    /// goDiv and re-entering with Atk2nd.
    /// </summary>
    void AIOutOfCam2nd() {
        //ランダムで停止して、右から左、左から右に分断
        if (timerWaitDiv == TIME_WAIT_DIV) {
            //エフェクトが衝突しないように無敵化
            gameObject.GetComponent<EnemyCtrl>().SetFlagThrough(true);
            float posX = objPLSeek.GetPLPos().x;
            bool flagDiv = false;
            // 75% chance of true.
            if (Random.Range(0, 100) < 75)
                flagDiv = true;
            goDiv = Instantiate(goMgrDiv, transform.parent);
            // Stopped right: goDiv starts at player x - 3 unless the player is within 4.5 of
            // -SIZE_HALFMAP; stopped left: it starts at player x + 3 unless the player is within
            // 4.5 of SIZE_1MAP + SIZE_HALFMAP. Otherwise goDiv stays uninitialised, flagDiv is
            // forced true and the timer is zeroed, so re-entry and goDiv's removal happen this
            // same frame.
            if (posStatus == ePosStatus.StopOutR && posX > -SIZE_HALFMAP + 4.5f) {
                goDiv.GetComponent<MgrDivCtrl>().Init(posX - 3f, false);
                SetGOYazirusi(eYazirusi.TopL);
            } else if (posStatus == ePosStatus.StopOutL && posX < SIZE_1MAP + SIZE_HALFMAP - 4.5f) {
                goDiv.GetComponent<MgrDivCtrl>().Init(posX + 3f, true);
                SetGOYazirusi(eYazirusi.TopR);
            } else {
                flagDiv = true;
                timerWaitDiv = 0f;
            }
            // With flagDiv true the status ends as StopOutR when player x is above SIZE_HALFMAP
            // and StopOutL otherwise; with flagDiv false it ends on the other side. Each change
            // calls SetTurn to keep facing matched to the status. Example: player above
            // SIZE_HALFMAP, stopped left, flagDiv true gives StopOutR and re-entry at 9 +
            // SIZE_1MAP.
            if (posX > SIZE_HALFMAP) {
                if (posStatus == ePosStatus.StopOutR && !flagDiv) {
                    posStatus = ePosStatus.StopOutL;
                    objData.SetTurn();
                } else if (posStatus == ePosStatus.StopOutL && flagDiv) {
                    posStatus = ePosStatus.StopOutR;
                    objData.SetTurn();
                }
            } else {
                if (posStatus == ePosStatus.StopOutR && flagDiv is true) {
                    posStatus = ePosStatus.StopOutL;
                    objData.SetTurn();
                } else if (posStatus == ePosStatus.StopOutL && !flagDiv) {
                    posStatus = ePosStatus.StopOutR;
                    objData.SetTurn();
                }
            }
        }
        // Counts down across frames; at 60 fps the 2.2 s wait lasts about 132 frames.
        if (timerWaitDiv > 0) {
            timerWaitDiv -= Time.deltaTime;
            return;
        }
        gameObject.GetComponent<EnemyCtrl>().SetFlagThrough(false);
        if (goDiv != null) {
            DestroyImmediate(goDiv);
        }
        // The same re-entry as AIOutOfCam1st, but it starts Atk2nd.
        objData.SetTurn();
        Vector3 newPos;
        if (posStatus == ePosStatus.StopOutR) {
            newPos = new Vector3(9f + SIZE_1MAP, objData.PosInit.y, 0);
            posStatus = ePosStatus.MoveL;
            SetGOYazirusi(eYazirusi.Right);
        } else {
            newPos = new Vector3(-9f, objData.PosInit.y, 0);
            posStatus = ePosStatus.MoveR;
            SetGOYazirusi(eYazirusi.Left);
        }
        transform.position = newPos;
        SetAttachGO();
        indexNextAttck = 1;
        SetAtk(EnAtkInd.Atk2nd);
        SetTactics(EnTactics.B_Active);
        // Restores the sentinel so that the next exit starts a new split.
        timerWaitDiv = TIME_WAIT_DIV;
        return;
    }

    // returnでカメラ外
    bool CheckOutOfCam() {
        bool ret = false;
        if (posStatus == ePosStatus.StopOutL || posStatus == ePosStatus.StopOutR) {
            ret = true;
        } else {
            float posX = transform.position.x;
            if (posX < -25.5f && objData.FlagLR == ObjData.FLAG_LEFT) {
                posStatus = ePosStatus.StopOutL;
                ret = true;
            } else if (posX > 25.5f + SIZE_1MAP && objData.FlagLR == ObjData.FLAG_RIGHT) {
                posStatus = ePosStatus.StopOutR;
                ret = true;
            }
            if (ret) {
                r2D.velocity = Vector2.zero;
                SetTactics(EnTactics.S_Wait);
                ClearAttachGO();
                objWAtk.ClearEfc();
            }
        }
        return ret;
    }

    // yazirusi
    void SetGOYazirusi(eYazirusi rect) {
        var objPL = objPLSeek.GetPlayerTF();
        GameObject myGO = Instantiate(goYazirusi, objPL);
        myGO.transform.position = new Vector3(objPL.position.x
            , objPL.position.y + 2f, objPL.position.z);
        if (rect == eYazirusi.Left) {
            myGO.transform.rotation = Quaternion.Euler(0, 0, 180f);
        } else if (rect == eYazirusi.TopL) {
            myGO.transform.rotation = Quaternion.Euler(0, 0, 110f);
        } else if (rect == eYazirusi.TopR) {
            myGO.transform.rotation = Quaternion.Euler(0, 0, 70f);
        }
    }

    void SetLyrWhl(bool setFlag) {
        scWhl1.ChangeLyr(setFlag);
        scWhl2.ChangeLyr(setFlag);
        scWhl3.ChangeLyr(setFlag);
    }

    /// <summary>
    /// Both attacks last EA_01.TimeAll. Setting state Attck hands control to WorkAttck, with
    /// indexNextAttck selecting the ListAtkInfo entry.
    /// </summary>
    void SetAtk(EnAtkInd atk) {
        indexNextAttck = (int)atk;
        float atkTime = 0f;
        if (atk == EnAtkInd.Atk1st || atk == EnAtkInd.Atk2nd) {
            atkTime = EA_01.TimeAll;
        }
        objWAtk.WoakAtkPre();
        enemyCtrl.SetState(States.Attck);
        AiMove = EnMove.wait;
        TimerAct = atkTime;
        flagSetRun = true;
    }

    /// <summary>
    /// Appends entry 0 for Atk1st and entry 1 for Atk2nd, in enum order. Each waits TimeSetEfc,
    /// places efcMgrAtk01 and efcMgrTail at fixed offsets, then waits TimeAftEfc + TimeRest; entry
    /// 0 also places efcMgrHire, but only with Option.FlagOVTreat. It is called once, at battle
    /// start.
    /// </summary>
    void SetAtkInfo() {
        ActInfo tmpAct = new ActInfo();
        //次攻撃までの時間
        tmpAct.ListAction.Add(new Act(EA_01.TimeSetEfc));
        tmpAct.ListAction.Add(new Act(efcMgrAtk01, new Vector2(0.3f, -1.08f), EA_01.FEfcInfo));
        if (Option.FlagOVTreat) {
            tmpAct.ListAction.Add(new Act(efcMgrHire, new Vector2(-5.52f, -1.14f), EA_01H.FEfcInfo));
        }
        tmpAct.ListAction.Add(new Act(efcMgrTail, new Vector2(-16.9f, -1.0f), EA_01T.FEfcInfo));
        tmpAct.ListAction.Add(new Act(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(tmpAct);

        tmpAct = new ActInfo();
        //次攻撃までの時間
        tmpAct.ListAction.Add(new Act(EA_01.TimeSetEfc));
        tmpAct.ListAction.Add(new Act(efcMgrAtk01, new Vector2(0.3f, -1.08f), EA_01.FEfcInfo));
        tmpAct.ListAction.Add(new Act(efcMgrTail, new Vector2(-16.9f, -1.0f), EA_01T.FEfcInfo));
        tmpAct.ListAction.Add(new Act(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(tmpAct);
    }
}
