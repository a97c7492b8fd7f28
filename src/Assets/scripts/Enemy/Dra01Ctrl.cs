/*
 * Runs a boss enemy built on EnemyBase. Start configures the shared controllers, builds eight
 * attack scripts into objWAtk.ListAtkInfo and sets up the event object according to
 * EventListAll.FlagStg5Clr. In battle, when the enemy is in the Act state and TimerAct has run
 * out, AIAttckSelect picks an attack index from distance, phase (enemyCtrl.flag2ndAI) and a random
 * roll. CheckSetAtk then starts that attack once the player is within its range; until then the
 * boss turns toward the player and moves. Jumps bypass the range check and end in
 * OnCollisionEnter2D when the boss touches ground.
 */
using System.Collections.Generic;
using UnityEngine;

public class Dra01Ctrl : EnemyBase {
    //定数
    public static readonly int EVTVAL_WIN = 2;  //勝利で設置するイベント数値
    /// <summary>
    /// Vertical offset of the event guide, used only when FlagStg5Clr is false.
    /// </summary>
    private static readonly float GUIDE_OFFSET_Y = 1f;
    private static readonly float OFFSET_Y_MSG = 1.6f;  //セリフを出すオフセット値
    private static readonly float MAX_HP = 230f;    //最大HP
    private static readonly float TIME_ANM_DMG = 0.417f;    //振り向きでのダメージくらい判定用
    private static readonly float TIME_WARNING = 5;    //警告開始のダメージ
    /// <summary>
    /// Also the boundary between the middle and near distance tiers in AIAttckSelect.
    /// </summary>
    private static readonly float DEST_CLOSE_PL = 4f;    //接近扱いの距離
    /// <summary>
    /// The RUN1 pair goes into BasicInfo at Start, and AIAttckSelect applies the RUN2 pair once
    /// enemyCtrl.flag2ndAI is set.
    /// </summary>
    private static readonly float FORCE_RUN1 = 200f;    //走行時の横向きの力第1段階
    private static readonly float FORCE_RUN2 = 240f;    //走行時の横向きの力第2段階
    private static readonly float SPEED_MAX_RUN1 = 4f; //最大速度第1段階
    private static readonly float SPEED_MAX_RUN2 = 5.5f; //最大速度第2段階

    //エレメント参照攻撃データ
    private static readonly ElemAtk EA_01 = new ElemAtk(0, 0.417f, 0.5f, 0.7f, 3f, 0, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.high, new Vector2(8f, 0), 30f, EfcData.StopPwrs.heavy));
    private static readonly ElemAtk EA_02 = new ElemAtk(1, 1.55f, 0.5f, 1.5f, 4.5f, 0, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.high, new Vector2(8f, 0), 30, EfcData.StopPwrs.heavy));
    /// <summary>
    /// Second hit of the combo. Compared with EA_02, only its third argument, its push vector (25
    /// rather than 8) and the value after it (60 rather than 30) change.
    /// </summary>
    private static readonly ElemAtk EA_02b = new ElemAtk(1, 1.55f, 1.05f, 1.5f, 4.5f, 0, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.high, new Vector2(25f, 0), 60, EfcData.StopPwrs.heavy));
    /// <summary>
    /// Moment within the combo, between the two hits, when the forward move and low shake happen;
    /// SetAtkInfo splits the delays around it.
    /// </summary>
    private static readonly float ATK02_TIME_MOVE = 0.95f;
    private static readonly ElemAtk EA_03 = new ElemAtk(2, 0.867f, 0.517f, 0.3f, 3.5f, 0, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.high, new Vector2(4, 0), 30, EfcData.StopPwrs.heavy));
    private static readonly ElemAtk EA_04 = new ElemAtk(3, 1.183f, 0.683f, 0.7f, 0f, 0, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.high, new Vector2(0.5f, 0), 2, EfcData.StopPwrs.none, false));
    /// <summary>
    /// EA_04b and EA_04c carry no EfcInfo and only supply timings for the second and third volleys,
    /// so every breath shot uses EA_04.FEfcInfo.
    /// </summary>
    private static readonly ElemAtk EA_04b = new ElemAtk(3, 1.183f, 0.783f, 0.7f, 0f, 0);
    private static readonly ElemAtk EA_04c = new ElemAtk(3, 1.183f, 0.883f, 0.7f, 0f, 0);
    /// <summary>
    /// Base fourth-argument vectors for the breath volleys. Shot i of a volley adds (0.2 * i, 0.1 *
    /// i), so ATK04b runs from (3, -1) to (3.8, -0.6).
    /// </summary>
    private static readonly Vector2 ATK04_EFC_INITV_X = new Vector2(4.8f, 0);
    private static readonly Vector2 ATK04b_EFC_INITV_X = new Vector2(3f, -1f);
    private static readonly Vector2 ATK04c_EFC_INITV_X = new Vector2(1f, -2f);
    /// <summary>
    /// Jump attack; AIAttckSelect and the landing handler read its TimeAll, TimeAnm, TimeAftEfc and
    /// TimeRest.
    /// </summary>
    private static readonly ElemAtk EA_06 = new ElemAtk(4, 7f, 0.75f, 1.2f, 3f, 0, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.high, new Vector2(22f, 0), 50, EfcData.StopPwrs.heavy));

    /// <summary>
    /// Listed in the same order in which SetAtkInfo adds entries to objWAtk.ListAtkInfo, so each
    /// member's integer value equals the position of its script. Reordering either side breaks that
    /// match.
    /// </summary>
    enum EnAtkInd {
        hikkaki,
        combo,
        tail,
        breath,
        breath2,
        jump,
        jumpS,
        breath3
    }

    //参照
    public GameObject sdw;
    public GameObject evRange; //イベント開始のトリガー
    public GameObject efcYukiTama_E;
    public GameObject efcDra01;
    public GameObject efcDra02;
    public GameObject efcDra03;
    public GameObject seSwingDra;

    /// <summary>
    /// Forces the very first selection to the jumpS attack.
    /// </summary>
    bool flag1stAtk = true;
    ObjBoss objBoss = null;
    ObjEvent objEvent = null;

    /// <summary>
    /// How long a chosen attack that has not yet started is kept. While it is above zero
    /// AIAttckSelect is skipped and the boss keeps moving toward the player.
    /// </summary>
    float TimerResetNext = 0f;  //見失った時の一定時間以下での再検索用

    /// <summary>
    /// Set when a jump is chosen. TimerJump counts down from EA_06.TimeAnm, so a landing is only
    /// accepted late in the jump.
    /// </summary>
    bool flagJump = false;
    float TimerJump = 0f;

    bool flag2ndAIInit = false;

    /// <summary>
    /// Makes the first-battle-frame setup in Update run only once.
    /// </summary>
    bool flagBtlStart = false;
    /// <summary>
    /// Setup order: enemyCtrl is fetched before Init(biInfo), objWAtk.Init runs before SetAtkInfo
    /// appends scripts, and SetEvent runs last, so its layer change overrides the Default layer set
    /// here.
    /// </summary>
    void Start() {
        this.enemyCtrl = GetComponent<EnemyCtrl>();
        EnemyBase.BasicInfo biInfo = new EnemyBase.BasicInfo(TIME_ANM_DMG, FORCE_RUN1, SPEED_MAX_RUN1);
        Init(biInfo);
        gameObject.layer = NameLyr.Default;
        objBoss = GetComponent<ObjBoss>();
        objEvent = GetComponent<ObjEvent>();
        objEvent.Init(NameEObj.YukiDra);    //臆病獣以外でやるには禁じ手だが、共通で設置しているためそれで行く

        enemyCtrl.Init(EnemyCtrl.Types.HBoss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.Half, 0,sdw);
        objWAtk.Init();
        objBoss.Init(BossBarCtrl.BossNames.yukidra, DEST_CLOSE_PL, 0);
        SetAtkInfo();
        objBoss.AddStartDelList(evRange);
        SetEvent();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);
    }
    /// <summary>
    /// Nothing runs until objBoss reports battle mode and the state is not DontFight. TimerAct and
    /// TimerJump also pause during that time.
    /// </summary>
    void Update() {
        if (objBoss.FlagBattleMode == false || enemyCtrl.State == BasePECtrl.States.DontFight) {
            return;
        }
        // On the first battle frame only, FlagSpecial resets HP and maximum HP to MAX_HP.
        if (flagBtlStart == false) {
            flagBtlStart = true;
            if (Option.FlagSpecial == true) {
                enemyCtrl.SetHpAndMaxHp(MAX_HP);
            }
        }
        CheckFlagSetRun();
        // A new decision is made only when the boss is idle and TimerAct, which attacks and
        // landings set, has run out.
        if(enemyCtrl.State == BasePECtrl.States.Act && TimerAct <= 0f) {
            CheckAI();
        }
        //攻撃モーション中以外
        if (enemyCtrl.State == BasePECtrl.States.Act) {
            WorkNormal();

        } else if (enemyCtrl.State == BasePECtrl.States.Attck) {
            WorkAttck();
        }
        //ブルブル
        if (TimerAct > 0f) {
            TimerAct -= Time.deltaTime;
        }
        //ジャンプ関連
        if(TimerJump > 0f) {
            TimerJump -= Time.deltaTime;
        }
    }
    /// <summary>
    /// TimerResetNext is decremented here, after the decision, so it only counts down in frames
    /// where the AI is allowed to act.
    /// </summary>
    void CheckAI() {
        AILevel04();
        if (TimerResetNext > 0f) {
            TimerResetNext -= Time.deltaTime;
        }
    }
    /// <summary>
    /// Picks a new attack only when the previous choice has expired, then tries to start it. If the
    /// attack cannot start, the boss faces the player and moves.
    /// </summary>
    void AILevel04() {
        if (TimerResetNext <= 0f) {
            AIAttckSelect();
        }
        if (CheckSetAtk()) {
            // Clearing the timer makes the next decision pick a fresh attack instead of retrying
            // this one.
            TimerResetNext = 0f;
            return;
        }
        if (enemyCtrl.State == BasePECtrl.States.Act) {
            objPLSeek.OrientedPlayer();
            AiMove = EnMove.move;
        }
    }

    /// <summary>
    /// Sets indexNextAttck and TimerResetNext. per is an integer from 0 to 99, so per &lt; 40 is a
    /// 40% chance.
    /// </summary>
    void AIAttckSelect() {
        var per = UnityEngine.Random.Range(0, 100);
        var flagSet = false;
        // This value is kept only when the first-attack jump or the tail swipe was forced; the
        // distance tiers replace it with 2.3, 1.9 or 1.3.
        var timerResetNext = 2.7f;    //次回の選択までにかける時間
        
        // The unseen-player check below still runs afterwards, so a close player who is not found
        // can replace this jump with the tail swipe.
        if (flag1stAtk == true) {
            indexNextAttck = (int)EnAtkInd.jumpS;  //最初はジャンプ
            flag1stAtk = false;
            flagSet = true;

        } else if(flag2ndAIInit == false && enemyCtrl.flag2ndAI == true) {
            // Because of the else, this is skipped on the very first selection. After that, once
            // flag2ndAI is set, run force rises from 200 to 240 and maximum speed from 4 to 5.5.
            objWStdRun.SetRunSpeed(FORCE_RUN2, SPEED_MAX_RUN2);
            enemyCtrl.SetAntiHitMove(EnemyCtrl.AHMPows.large);
        }
        //見失っている場合は検索
        if (objPLSeek.CheckPlayerFind() == false) {
            // When the player is not found, a player within tail range gives a 70% chance of the
            // tail swipe; in every other case the boss turns around.
            if (objPLSeek.Distance <= EA_03.RangeMax && per < 70) {
                indexNextAttck = (int)EnAtkInd.tail;
                flagSet = true;

            } else {
                objData.SetTurn();
            }
        }
        if(flagSet == false) {
            if (objPLSeek.Distance >= World.SIZE_1MAP) {  //1マップ分以上開いている場合、かなり遠い扱い（ただし、見えるとは限らない）
                timerResetNext = 2.3f;
                if(enemyCtrl.flag2ndAI == false) {
                    indexNextAttck = (int)EnAtkInd.jump;    //ジャンプ
                } else {
                    // Example: second phase, far player, per = 55 picks breath2. If breath2 was
                    // the last choice, the boss jumps instead.
                    if(per < 40) {
                        indexNextAttck = (int)EnAtkInd.jump;    //ジャンプ
                    } else if(per < 80) {
                        if(indexNextAttck != (int)EnAtkInd.breath2) {
                            indexNextAttck = (int)EnAtkInd.breath2;    //ブレス2
                        } else {
                            indexNextAttck = (int)EnAtkInd.jump;    //ジャンプ
                        }
                    } else {
                        indexNextAttck = (int)EnAtkInd.combo;    //トリプル
                    }
                }
            
            } else if (objPLSeek.Distance > DEST_CLOSE_PL) {  //やや遠いり
                // The middle tier covers distances above 4 and below one map size.
                timerResetNext = 1.9f;
                if(enemyCtrl.flag2ndAI == false) {
                    if (per < 65) {
                        indexNextAttck = (int)EnAtkInd.breath;    //ブレス
                    } else {
                        indexNextAttck = (int)EnAtkInd.hikkaki;   //引っ掻き
                    }
                } else {
                    if (per < 40) {
                        indexNextAttck = (int)EnAtkInd.breath2;   //ブレス2
                    } else {
                        indexNextAttck = (int)EnAtkInd.combo;    //トリプル
                    }
                }
            
            } else {    //近い
                timerResetNext = 1.3f;
                if(enemyCtrl.flag2ndAI == false) {
                    // In the near tier during the first phase, the CheckCTW result decides between
                    // a mostly-claw choice and a mix that avoids repeating jumpS.
                    if (objPLSeek.CheckCTW(transform.position.x) == true) {
                        if (per < 10) {
                            indexNextAttck = (int)EnAtkInd.breath;    //ブレス
                        } else {
                            indexNextAttck = (int)EnAtkInd.hikkaki;   //引っ掻き
                        }
                    } else {
                        if (per < 20) {
                            if(indexNextAttck != (int)EnAtkInd.jumpS) {
                                indexNextAttck = (int)EnAtkInd.jumpS;
                            } else {
                                indexNextAttck = (int)EnAtkInd.breath;    //ブレス
                            }
                        } else if (per < 40) {
                            if (indexNextAttck != (int)EnAtkInd.breath) {
                                indexNextAttck = (int)EnAtkInd.breath;    //ブレス
                            } else {
                                indexNextAttck = (int)EnAtkInd.jumpS;   //ジャンプ
                            }
                            indexNextAttck = (int)EnAtkInd.breath;    //ブレス
                        } else {
                            indexNextAttck = (int)EnAtkInd.hikkaki;   //引っ掻き
                        }
                    }
                } else {
                    if (per < 25) {
                        // A breath is not chosen twice in a row, and Option.FlagOVTreat swaps
                        // breath2 for the 25-shot breath3.
                        if(indexNextAttck != (int)EnAtkInd.breath2 && indexNextAttck != (int)EnAtkInd.breath3) {
                            if (Option.FlagOVTreat == false) {
                                indexNextAttck = (int)EnAtkInd.breath2;   //ブレス２
                            } else {
                                indexNextAttck = (int)EnAtkInd.breath3;   //ブレス３
                            }
                        } else {
                            indexNextAttck = (int)EnAtkInd.hikkaki;   //引っ掻き
                        }
                    } else if (per < 75) {
                        indexNextAttck = (int)EnAtkInd.combo;    //トリプル
                    } else {
                        indexNextAttck = (int)EnAtkInd.hikkaki;   //引っ掻き
                    }
                }
            }
        }
        // Jumps start here rather than in CheckSetAtk. The state switches to Attck, TimerAct
        // covers the whole jump, and TimerJump starts the countdown to the landing window.
        if (indexNextAttck == (int)EnAtkInd.jump || indexNextAttck == (int)EnAtkInd.jumpS) {
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;
            TimerAct = EA_06.TimeAll;
            flagSetRun = true;
            flagJump = true;
            TimerJump = EA_06.TimeAnm;
        }
        TimerResetNext = timerResetNext;
    }


    /// <summary>
    /// Returns true when the chosen attack starts, or when it is a jump that was already started.
    /// Unknown indexes return false and leave the boss moving.
    /// </summary>
    bool CheckSetAtk() {
        float range = 0f;
        float TimerNextInit = 0f;
        bool flagRangeX = false;
        bool seen = false;
        if (indexNextAttck == (int)EnAtkInd.jump || indexNextAttck == (int)EnAtkInd.jumpS) {
            return true;
        } else if (indexNextAttck == (int)EnAtkInd.hikkaki) {
            range = EA_01.RangeMax;
            TimerNextInit = EA_01.TimeAll;

        } else if (indexNextAttck == (int)EnAtkInd.combo) {
            range = EA_02.RangeMax;
            TimerNextInit = EA_02.TimeAll;

        } else if (indexNextAttck == (int)EnAtkInd.tail) {
            range = EA_03.RangeMax;
            TimerNextInit = EA_03.TimeAll;
            flagRangeX = true;

        } else if (indexNextAttck == (int)EnAtkInd.breath  || indexNextAttck == (int)EnAtkInd.breath2 || indexNextAttck == (int)EnAtkInd.breath3) {
            // All three breath variants share a one-map range and use EA_04.TimeAll as their lock
            // time.
            range = World.SIZE_1MAP;
            TimerNextInit = EA_04.TimeAll;

        } else {
            return false;
        }
        //1マップ離れていたら攻撃させない
       if(flagRangeX == true) {
            // The tail swipe uses the two-argument check with 0 first; every other attack passes
            // its range as the only argument.
            if(objPLSeek.CheckPlayerFind(0, range) == true) {
                seen = true;
            }
        } else {
            if (objPLSeek.CheckPlayerFind(range) == true) {
                seen = true;
            }
        }
        // Starting an attack locks the AI for TimerNextInit seconds through TimerAct, and in the
        // second phase the boss also gains armor.
        if(seen == true) {
            objWAtk.WoakAtkPre();
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;
            TimerAct = TimerNextInit;
            flagSetRun = true;
            if(enemyCtrl.flag2ndAI == true) {
                enemyCtrl.SetFlagArmor(true);
            }
        }
        return seen;
    }


    //ジャンプ後の着地用
    void OnCollisionEnter2D(Collision2D other) {
        // Ground contact counts as a landing only after TimerJump drops below EA_06.TimeAftEfc.
        // Touching ground at take-off is ignored, as is contact with objects of other tags.
        if(flagJump == false || TimerJump >= EA_06.TimeAftEfc || other.gameObject.tag != NameTag.Ground) {
            return;
        }
        //着地
        flagJump = false;
        SetShake(ObjShake.Impacts.high);
        objWAtk.SetStan();
        objData.SetChangeAnm(ObjData.ANM_END);
        // Landing replaces the remaining jump lock with EA_06.TimeRest, and TimerJump is zeroed so
        // the landing window closes.
        TimerAct = EA_06.TimeRest;
        TimerJump = 0f;
    }


    /// <summary>
    /// Builds one action script per EnAtkInd member, in enum order. Float entries are written as
    /// differences of ElemAtk timings, so their running sum lands on each timing. In the combo, for
    /// example, the delays EA_02.TimeSetEfc, 0.95 - EA_02.TimeSetEfc and EA_02b.TimeSetEfc - 0.95
    /// add up to 0.95 at the move and to EA_02b.TimeSetEfc at the second hit.
    /// </summary>
    void SetAtkInfo() {
        //引っ掻き1
        ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));          
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));           
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwingDra));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcDra01, new Vector2(2.08f, -0.96f), EA_01.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //攻撃コンボ2に変更        
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));          
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));           
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwingDra));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcDra01, new Vector2(2.08f, -0.96f), EA_02.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ATK02_TIME_MOVE - EA_02.TimeSetEfc));            
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(20f, 0.5f), ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.low));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02b.TimeSetEfc - ATK02_TIME_MOVE));           
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwingDra));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcDra02, new Vector2(1.55f, -0.88f), EA_02b.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02b.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //尻尾  
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));          
        // The delay is split 80/20 around the mid shake, so the effect still lands at
        // EA_03.TimeSetEfc.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc * 0.8f));    
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc * 0.2f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcDra01, new Vector2(-2.16f, -1.59f), EA_03.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //ブレス 
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));   
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04b.TimeSetEfc));
        //弾系設置
        for(int i = 0; i < 5; i++) {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(2.07f, 0.17f), EA_04.FEfcInfo, new Vector2(ATK04b_EFC_INITV_X.x + i * 0.2f, ATK04b_EFC_INITV_X.y + i * 0.1f)));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04c.TimeSetEfc - EA_04b.TimeSetEfc));
        //弾系設置
        for (int i = 0; i < 5; i++) {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(2.06f, 0.24f), EA_04.FEfcInfo, new Vector2(ATK04c_EFC_INITV_X.x + i * 0.2f, ATK04c_EFC_INITV_X.y + i * 0.1f)));
        }
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04c.TimeAftEfc + EA_04c.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //ブレス 2連
        atkInfo = new ObjWAtk.AtkInfo();
        // Same as the single breath, with an extra first volley at EA_04 timing that uses the
        // ATK04 vectors from (4.8, 0) to (5.6, 0.4).
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
        //弾系設置
        for (int i = 0; i < 5; i++) {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(1.82f, 0.98f), EA_04.FEfcInfo, new Vector2(ATK04_EFC_INITV_X.x + i * 0.2f, ATK04_EFC_INITV_X.y + i * 0.1f)));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04b.TimeSetEfc - EA_04.TimeSetEfc));
        //弾系設置
        for (int i = 0; i < 5; i++) {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(2.07f, 0.17f), EA_04.FEfcInfo, new Vector2(ATK04b_EFC_INITV_X.x + i * 0.2f, ATK04b_EFC_INITV_X.y + i * 0.1f)));
        }
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04c.TimeSetEfc - EA_04b.TimeSetEfc));
        //弾系設置
        for (int i = 0; i < 5; i++) {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(2.06f, 0.24f), EA_04.FEfcInfo, new Vector2(ATK04c_EFC_INITV_X.x + i * 0.2f, ATK04c_EFC_INITV_X.y + i * 0.1f)));
        }
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04c.TimeAftEfc + EA_04c.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //ジャンプ
        atkInfo = new ObjWAtk.AtkInfo();
        // The two jump scripts differ only in their move vector: (9, 19) for jump and (3, 16) for
        // the opening jumpS.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(4));   //ジャンプ
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(9f, 19f), ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcDra03, new Vector2(0, -2.3f), EA_06.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeAftEfc + EA_06.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //2ndジャンプ
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(4));   //ジャンプ
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(3f, 16f), ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcDra03, new Vector2(0, -2.3f), EA_06.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeAftEfc + EA_06.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        //ブレス 3
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04c.TimeSetEfc));
        //弾系設置
        for (int i = 0; i < 5; i++) {
            for (int j = 0; j < 5; j++) {
                // A 5 by 5 grid of 25 shots fired in one volley: i = 0, j = 0 gives (-0.2, -0.5),
                // and i = 4, j = 4 gives (2.0, -3.34).
                atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcYukiTama_E, new Vector2(2f, 0.2f), EA_04.FEfcInfo, new Vector2(-0.2f + 0.65f * i + -0.1f * j, -0.5f + -0.75f * i + 0.04f * j)));
            }
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04c.TimeAftEfc + EA_04c.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);
    }
    /// <summary>
    /// While FlagStg5Clr is false, the event gets two scenario progress entries, resumes from the
    /// saved value at index 0, and the boss faces the player. Once the flag is set, the trigger
    /// range is disabled, the layer changes to Picture, and ClearJumpOFFAndSetON is called on the
    /// shadow's SdwCtrl.
    /// </summary>
    void SetEvent() {
        if(EventListAll.FlagStg5Clr == false) {
            objEvent.Init(NameEObj.YukiDra, new Vector2(0, GUIDE_OFFSET_Y), 0);

            var list0 = new List<ObjEvent.ScProgInfo>();
            var sc00 = new ObjEvent.ScProgInfo(0, 1, 1);     //眠ってる
            list0.Add(sc00);
            var sc01 = new ObjEvent.ScProgInfo(1, 1, 1);     //普通の状態
            list0.Add(sc01);
            var val0= EventListAll.GetSaveValSc(0);
            objEvent.SetScProgInfo(list0, val0);
            objPLSeek.OrientedPlayer(); //横向かせる
        } else {
            evRange.SetActive(false);
            objEvent.Init(NameEObj.YukiDra);
            gameObject.layer = NameLyr.Picture;
            sdw.GetComponent<SdwCtrl>().ClearJumpOFFAndSetON();
        }


    }
}
