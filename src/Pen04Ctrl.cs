/*
 * Runs one heavy enemy that thrusts without moving and guards. Start builds the base tuning, sets
 * up the EnemyCtrl, guard and attack components, and registers two action sequences. Each frame,
 * once UpdateEx allows, Update calls CheckAI whenever the state is Normal and TimerAct has run
 * out. The AI either raises a guard against a charging player nearby, or picks the next thrust
 * index and tries to start it. While Normal, a 0.1-second timer also rolls a chance to guard.
 * Attack and Guard states then run until their component reports the end, and EndAct returns the
 * enemy to Normal.
 */
using UnityEngine;

public class Pen04Ctrl : EnemyBase
{
    public GameObject sdw; //影ゲーム
    public GameObject efcPen0401;
    public GameObject efcGain01R;	//エフェクト

    /// <summary>
    /// Two gain-effect settings used by attack 2's gain actions. Start calls SetPictInfo before
    /// SetAtkInfo, so both already hold their settings when the attack list is built.
    /// </summary>
    PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
    PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();

    /// <summary>
    /// Fetched in Start. Update calls its WorkGrd every frame while the state is Guard, and ends
    /// the guard when that returns true.
    /// </summary>
    ObjWGrd objWGrd;			//防御

    /// <summary>
    /// Set when a guard finishes in Update. Both attack selectors read it to choose their
    /// after-guard odds, then clear it, so the bias lasts for one selection only.
    /// </summary>
    bool flagAftGrd = false;	//ガード後か
    /// <summary>
    /// Gates the random guard in CheckMoveReAct. It is set back to true after every CheckAI and on
    /// stun. It is cleared when a reaction roll fails, which stops further rolls until the next AI
    /// decision.
    /// </summary>
    bool flagMoveReAct = true; //移動後リアクションを行うか

    static readonly float MAX_HP = 90f;				//生命値最大値
    static readonly float TIME_WARNING = 5f;			//警戒時間
    static readonly float TIME_ANM_DMG = 0.267f;		//行動不能時間

    /// <summary>
    /// Passed to objWGrd.Init in Start as the guard length in seconds.
    /// </summary>
    static readonly float TIME_ANM_GRD = 0.683f;		//ガード時間
    /// <summary>
    /// Wait between attack 2's animation interval and its first gain effect. It is subtracted again
    /// when SetAtkInfo computes the wait before the hit effect.
    /// </summary>
    static readonly float TIME_PICT_ATK02 = 0.1f;		//攻撃２補正

    /// <summary>
    /// Counted down only by AIBsk, and only when the situation is not Find. Each time it reaches
    /// zero it is rerolled to 2–5 seconds and the facing flips. It starts at 2 seconds.
    /// </summary>
    float TimerWaitTrun = 2f;	//行動待ちタイマ
    /// <summary>
    /// Collects frame time in Update so that CheckMoveReAct runs about every 0.1 seconds.
    /// </summary>
    float TimerMoveReAct = 0f;				//移動後リアクションタイマ


    /// <summary>
    /// Both run values are zero and go into BasicInfo in Start as the run force and the top speed.
    /// </summary>
    static readonly float FORCE_RUN = 0f;			//進行時力
    static readonly float SPEED_MAX_RUN = 0f;		//速度上限

    /// ///////////////////////////////////////////////////////////////////////
    /// 攻撃関係

    //攻撃重要パラメタ[S]
    static readonly ElemAtk EA_01 = new ElemAtk(
        0,       //基本攻撃番号
        0.517f, //アニメ攻撃動作開始時間
        0.217f, //予備動作時間
        0.7f,	//継続時間
        2f,		//最大到達距離
        0f,		//最小到達距離
        new EfcData.EfcInfo(            //エフェクト情報
                EfcData.attribute.slash,	    //属性
                ObjShake.Impacts.mid,			//衝撃
                new Vector2(7.5f, 0f),			//エフェクト生成位置
                16f,							//ダメージ
                EfcData.StopPwrs.heavy,		    //ヒットストップ
                true							//かわせないかフラグ
            )
    );

    // 攻撃2情報 ***************************
    static readonly ElemAtk EA_02 = new ElemAtk(
        1,     //基本攻撃番号
        0.767f,	//アニメ攻撃動作開始時間
        0.6f,	//予備動作時間
        0.5f,	//継続時間
        2.2f,	//最大到達距離
        0f,		//最小到達距離
        new EfcData.EfcInfo(            //エフェクト情報
                EfcData.attribute.slash,	    //属性
                ObjShake.Impacts.mid,			//衝撃
                new Vector2(7.5f, 0f),			//エフェクト生成位置
                40f,							//ダメージ
                EfcData.StopPwrs.heavy,		    //ヒットストップ
                true							//かわせないかフラグ
            )
    );
    /// ///////////////////////////////////////////////////////////////////////

    enum EnAtkInd
    {
        /// <summary>
        /// Values match the indexNextAttck values that CheckSetAtk tests, and the order in which
        /// SetAtkInfo adds entries: 0 uses EA_01 and 1 uses EA_02.
        /// </summary>
        Thrust = 0,                        //刺突
        ThrustC   //刺突コンボ
	}

    // ---------------------
    //開始
    void Start()
    {
        // Fetched first, because the rest of Start calls enemyCtrl.Init and Update reads its
        // state.
        enemyCtrl = GetComponent<EnemyCtrl>();

        //発見行動情報
        EnemyBase.BasicInfo bi = new EnemyBase.BasicInfo(
            TIME_ANM_DMG,								//行動不能時間(被ダメアニメ時間）
            FORCE_RUN,									//進行時力
            SPEED_MAX_RUN,								//進行最大速度
            new EnemyBase.FindInfo(						//発見時行動情報
                7.5f,									//発見距離
                3.5f,									//突撃行動発生距離
                World.SIZE_1MAP,						//追尾距離
                7.5f									//急接近開始距離
                )
        );
        // Hands the damage-stun time, run values and find distances (7.5 find, 3.5 charge, one map
        // width to chase) to the base class.
        Init(bi);

        objWGrd = GetComponent<ObjWGrd>();	//防御

        /// /////////////////////////////
        //エネミー状態関連の初期化を行う

        // EnemyCtrl初期化
        enemyCtrl.Init(
            EnemyCtrl.Types.Heavy,					//敵の重さ
            MAX_HP,									//生命値最大値   
            TIME_WARNING,							//警戒時間
            EnemyCtrl.AHMPows.large,				//探知発見時の意識上昇幅
            sdw										//影ゲーム
        );

        // The guard time here is the length a guard lasts when started. The AI comments say a
        // guard started while waiting for the player runs shorter.
        objWGrd.Init(TIME_ANM_GRD, true);       //ガード情報の初期化
        // Must run before SetAtkInfo, which adds its entries to objWAtk.ListAtkInfo.
        objWAtk.Init();							//攻撃情報の初期化
        SetPictInfo();							//攻撃補正情報の登録
        SetAtkInfo();							//攻撃情報の登録

        //移動後リアクション用（処理負担軽減のため一時的に角の間隔をつめている）
        CapsuleCollider2D cc2d = GetComponent<CapsuleCollider2D>();
        // Right reach from the transform x is the collider's x offset plus half its width. For
        // example, offset 0.2 and width 1.6 give 1.0.
        mySyzeHalfR = cc2d.offset.x + (cc2d.size.x * 0.5f);
        // Left reach uses the same formula as the right, so ChackOverLapPL adds the same margin on
        // both sides of the x position.
        mySyzeHalfL = cc2d.offset.x + (cc2d.size.x * 0.5f);
    }

    //移動後リアクション用
    float mySyzeHalfR;
    /// <summary>
    /// Both reaches are read only by ChackOverLapPL.
    /// </summary>
    float mySyzeHalfL;

    // ---------------------
    //更新
    void Update()
    {
        //行動不能・ポーズ状態を更新
        if (UpdateEx())
        {
            /// ////////////////////////////
            // AIの行動を更新
            // （発見時の行動を決めるだけなので、発見前は更新しない）

            if ((enemyCtrl.State == BasePECtrl.States.Normal)
                && (TimerAct <= 0f))
            {
                // Runs only in Normal once TimerAct is used up. CheckSetAtk sets TimerAct to the
                // chosen attack's total time, which keeps new decisions from running mid-attack.
                CheckAI();			//AI行動選択

                // Re-arms the move reaction after every AI decision, even one that failed to start
                // an attack.
                flagMoveReAct = true;		//移動後リアクション行う
            }

            /// /////////////////////////////
            // 通常状態なら立ち回りを行う

            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                //余裕があれば移動後リアクションを行う
                if (
                    (TimerDmg <= 0f) &&			    //被ダメアニメでない
                    (TimerMoveReAct < 0.1f)		    //発見中の移動リアクションタイマが規定時間でない
                )
                {
                    // The timer only advances while no damage animation is playing, so a hit
                    // pauses the reaction cadence.
                    TimerMoveReAct += Time.deltaTime;	//発見中の移動リアクションタイマ

                    // Fires once the 0.1-second total is reached. With 0.016-second frames that
                    // takes seven frames.
                    if (TimerMoveReAct >= 0.1f)		        //発見中の移動リアクションタイマが規定時間か
                    {
                        // Any overshoot past 0.1 is dropped rather than carried into the next
                        // cycle.
                        TimerMoveReAct = 0f;                //発見中の移動リアクションタイマ

                        // The return value is ignored. If the roll starts a guard, WorkNormal
                        // below still runs this frame, because the state was tested before the
                        // call.
                        CheckMoveReAct();                   //移動後リアクション
                    }
                }

                // スタンした場合、新たなリアクションを再ス決定させる
                if (enemyCtrl.FlagStan)
                {
                    // A stun re-arms the guard roll even if an earlier roll failed.
                    flagMoveReAct = true;
                }

                WorkNormal();
            }
            else
            {
                /// //////////////////////////////////
                //攻撃状態なら攻撃を終わるまで行う

                if (enemyCtrl.State == BasePECtrl.States.Attck)
                {
                    //攻撃の終端到達か
                    if (WorkAttck())
                    {
                        // WorkAttck returns true at the end of the action list. EndAct then puts
                        // the state back to Normal so the AI can run again.
                        EndAct();   //終了
                    }
                }
                else
                {
                    /// /////////////////////////////
                    // 防御状態なら防御を終わるまで行う

                    if (enemyCtrl.State == BasePECtrl.States.Guard)
                    {
                        //防御の終端到達か
                        if (objWGrd.WorkGrd())
                        {
                            // Marks that a guard has just finished, so the next attack selection
                            // uses its after-guard odds.
                            flagAftGrd = true;		//ガード後か

                            EndAct();				//終了
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// While this is above zero, CheckAI skips attack selection and keeps retrying the previous
    /// indexNextAttck. It is zeroed when an attack or guard starts, which forces a fresh pick at
    /// the next decision.
    /// </summary>
    float TimerResetNext = 0f;		//強制行動リセットタイマー

    // ---------------------
    //ＡＩ行動選択
    void CheckAI()
    {
        // 騎兵型AI
        if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
            AIBsk();
        else
            // 通常型AI
            AINat();

        //リセットタイマーが０か(0未満　なら更新）
        if (TimerResetNext > 0f)
        {
            // Only ticks inside CheckAI, so it counts only frames where the state was Normal and
            // TimerAct had run out.
            TimerResetNext -= Time.deltaTime;
        }
    }

    // ---------------------
    //通常型AI
    void AINat()
    {
        // In the Find situation the tactic is always forced to B_Active.
        if (Situation == EnemyBase.Situations.Find)
        {
            SetTactics(EnemyBase.EnTactics.B_Active);							//戦術
        }

        //警戒以上か
        if (enemyCtrl.FlagFindPL == true)
        {
            /// ////////////////////////////////////
            //プレイヤー攻撃待受(プレイヤーの攻撃準備の一部は、敵の攻撃より時間的に前にあるようにしている)

            if (
                    (objPLSeek.CheckPlayerMeet() == true) &&    // プレイヤー発見
                    (objPLSeek.GetPLState() == BasePECtrl.States.Charge) &&//プレイヤーが攻撃準備中
                    (objPLSeek.Distance <= 3.4f) &&             //プレイヤーまで３．４ｍ以内
                    (ChackOverLapPL() == false)                 //プレイヤーと位置が重ならないか
                )
            {
                // Range(0, 100) yields 0–99, so below 95 is 95 values in 100. When the roll fails,
                // nothing else is decided this pass: no attack is selected or started.
                if (UnityEngine.Random.Range(0, 100) < 95)      //９５％か
                {
                    SetGrd();                                   // 防御開始攻撃（待受時は防御時間が設定よりも短くなる）
                    TimerResetNext = 0f;
                }
            }
            else
            {
                //強制行動リセットタイマー
                if (TimerResetNext <= 0f)
                {
                    // A new index is drawn only when the reset timer is used up. Otherwise the
                    // earlier choice is retried against the current distance.
                    AIAtkSelectNat();	//行動番号選択
                }

                //攻撃を設定できるなら行う
                if (CheckSetAtk() == true)
                {
                    // A started attack clears the hold, so the next decision redraws.
                    TimerResetNext = 0f;    //強制行動リセットタイマーリセット
                }
                else
                {
                    //通常状態（攻撃開始してタイマーで状態管理しているとき以外）
                    if (enemyCtrl.State == BasePECtrl.States.Normal)
                    {
                        // When no attack fits the distance, the enemy faces the player and stands
                        // still.
                        objPLSeek.OrientedPlayer();         //プレイヤーの方向に振り向く
                        AiMove = EnemyBase.EnMove.wait;		//待機
                    }
                }
            }
        }
    }

    // ---------------------
    //騎兵型AI
    void AIBsk()
    {
        //（発見1update目はCheckObserveで行動パターンが決められる。本ルーチンは発見中の状態を想定している）
        if (Situation == EnemyBase.Situations.Find)
        {
            // In Find the tactic is forced to B_Active, and the turn timer below is skipped.
            SetTactics(EnemyBase.EnTactics.B_Active);							//戦術
        }

        // 行動待ちタイマが０でないか(0以下　なら更新しない）
        else if (TimerWaitTrun > 0f)
        {
            // Counts down only outside Find, so a BSK enemy that is not in Find turns around every
            // few seconds.
            TimerWaitTrun -= Time.deltaTime;

            // 行動待ちタイマが０以下か（行動待ちを終了したか）
            if (TimerWaitTrun <= 0f)
            {
                // The float overload of Range gives any value from 2 to 5 seconds.
                TimerWaitTrun = UnityEngine.Random.Range(2f, 5f);	//行動待ちタイマにランダムにセット 

                // Flips the current facing. This happens regardless of where the player is.
                objData.SetTurn();				//現在の顔の向きを逆にセット
            }
        }

        //警戒以上か
        if (enemyCtrl.FlagFindPL == true)
        {

            /// ////////////////////////////////////
            //プレイヤー攻撃待受(プレイヤーの攻撃準備の一部は、敵の攻撃より時間的に前にあるようにしている)

            if (
                    (objPLSeek.CheckPlayerMeet() == true) &&    // プレイヤー発見
                    (objPLSeek.GetPLState() == BasePECtrl.States.Charge) &&//プレイヤーが攻撃準備中
                    (objPLSeek.Distance <= 3.4f) &&             //プレイヤーまで３．４ｍ以内
                    (ChackOverLapPL() == false)                 //プレイヤーと位置が重ならないか
                )
            {
                // The BSK variant guards on 85 of 100 rolls, against 95 in AINat.
                if (UnityEngine.Random.Range(0, 100) < 85)      //８５％か
                {
                    SetGrd();                                   // 防御開始攻撃（待受時は防御時間が設定よりも短くなる）
                    TimerResetNext = 0f;
                }
            }
            else
            {
                //強制行動リセットタイマー
                if (TimerResetNext <= 0f)
                {
                    // Uses the BSK transition table in place of the normal one.
                    AIAtkSelectBsk();	//行動番号選択
                }

                //攻撃を設定できるなら行う
                if (CheckSetAtk() == true)
                {
                    TimerResetNext = 0f;	//強制行動リセットタイマーリセット
                }
                else
                {
                    //通常状態（攻撃開始してタイマーで状態管理しているとき以外）
                    if (enemyCtrl.State == BasePECtrl.States.Normal)
                    {
                        objPLSeek.OrientedPlayer();         //プレイヤーの方向に振り向く
                        AiMove = EnemyBase.EnMove.wait;		//待機
                    }
                }
            }
        }
    }


    // ---------------------
    //攻撃番号選択　通常型AI
    void AIAtkSelectNat()
    {
        // The dice roll and the reset timer are set on every call, before the branch on
        // flagAftGrd.
        int index = 0;
        if (index == 0)
        {
            int dice = UnityEngine.Random.Range(0, 100);
            // Holds this choice for 0.5 to 1 second of decision frames before a redraw.
            TimerResetNext = UnityEngine.Random.Range(0.5f, 1f); //リセットタイマーセット

            if (index == 0)
            {
                // ガード直後なら
                if (flagAftGrd == true)
                {
                    //1では、0が80%1が20%
                    if (indexNextAttck == 0)
                    {
                        // After a guard, index 0 is kept on rolls 0–79 and becomes 1 on 80–99.
                        if (dice < 80)    //80%
                        {
                            indexNextAttck = 0;
                        }
                        else
                        {
                            indexNextAttck = 1;
                        }
                    }
                    else
                        //2では、0が95%1が5%
                        if (indexNextAttck == 1)
                    {
                        // After a guard, index 1 returns to 0 on rolls 0–94 and stays 1 only on
                        // 95–99.
                        if (dice < 95)    //95%
                        {
                            indexNextAttck = 0;
                        }
                        else
                        {
                            indexNextAttck = 1;
                        }
                    }
                }
                else
                {
                    //1では、0が20%1が80%
                    if (indexNextAttck == 0)
                    {
                        // Without a guard, index 0 stays only on rolls 0–19. For example, a roll
                        // of 85 moves it to 1.
                        if (dice < 20)    //20%
                        {
                            indexNextAttck = 0;
                        }
                        else
                        {
                            indexNextAttck = 1;
                        }
                    }
                    else
                        //2では、0が70%1が30%
                        if (indexNextAttck == 1)
                    {
                        // Without a guard, index 1 goes back to 0 on rolls 0–69 and repeats on
                        // 70–99.
                        if (dice < 70)    //70%
                        {
                            indexNextAttck = 0;
                        }
                        else
                        {
                            indexNextAttck = 1;
                        }
                    }
                }
            }
        }

        // Cleared after every draw, so a guard biases exactly one selection.
        flagAftGrd = false;

    }

    // ---------------------
    //攻撃番号選択　騎兵型AI
    void AIAtkSelectBsk()
    {
        int index = 0;
        if (index == 0)
        {
            // One roll from 0 to 99 decides the next index from the current one.
            int dice = UnityEngine.Random.Range(0, 100);

            TimerResetNext = UnityEngine.Random.Range(0.5f, 1f); //リセットタイマーセット

            if (index == 0)
            {
                // ガード直後なら
                if (flagAftGrd == true)
                {
                    //1では、0が90%1が10%
                    if (indexNextAttck == 0)
                    {
                        // After a guard, index 0 stays on rolls 0–89 and moves to 1 on 90–99.
                        if (dice < 90)    //90%
                        {
                            indexNextAttck = 0;
                        }
                        else
                        {
                            indexNextAttck = 1;
                        }
                    }
                    else
                        //2では常に0
                        if (indexNextAttck == 1)
                    {
                        // After a guard, index 1 always becomes 0, and the roll is not used.
                        indexNextAttck = 0;
                    }
                }
                else
                {
                    //1では、1が90%	　0が10%
                    if (indexNextAttck == 0)
                    {
                        // Without a guard, index 0 stays only on rolls 0–9, so the combo follows
                        // 90% of the time.
                        if (dice < 10)    //10%
                        {
                            indexNextAttck = 0;
                        }
                        else
                        {
                            indexNextAttck = 1;
                        }
                    }
                    else
                        //2では、0が80%1が20%
                        if (indexNextAttck == 1)
                    {
                        // Without a guard, index 1 returns to 0 on rolls 0–79.
                        if (dice < 80)    //80%
                        {
                            indexNextAttck = 0;
                        }
                        else
                        {
                            indexNextAttck = 1;
                        }
                    }
                }
            }
        }

        // Cleared so the after-guard table applies to one draw only.
        flagAftGrd = false;
    }

    /// ////////////////////////////////////////////////////////////////////
    /// 攻撃開始（設置）

    // ---------------------
    //攻撃開始（設置）の可能性を確認　共用
    bool CheckSetAtk()
    {
        // Looks up the reach and total time for indexNextAttck. Any index other than 0 or 1
        // returns false and changes nothing.
        float TimerForSet = 0f;		//次設定時間
        float RangeMax = 0f;			                    //次攻撃最大値
        bool flagSet = false;			                    //セットできるか

        //最大攻撃の範囲を取る
        if (indexNextAttck == (int)EnAtkInd.Thrust)					        //刺突攻撃１
        {
            RangeMax = EA_01.RangeMax;
            TimerForSet = EA_01.TimeAll;
        }
        else
            if (indexNextAttck == (int)EnAtkInd.ThrustC)                    //刺突攻撃２
        {
            RangeMax = EA_02.RangeMax;
            TimerForSet = EA_02.TimeAll;
        }
        else
        {
            /// //////////////////////////
            // エラー

            return (false);
        }

        //攻撃可能な距離にあるか
        if (objPLSeek.CheckPlayerFind(RangeMax) == true)
        {
            // The player must be within the attack's maximum reach: 2 for the thrust, 2.2 for the
            // combo.
            flagSet = true;
        }

        //攻撃できるなら
        if (flagSet == true)
        {
            // Order matters: the combo correction is reset, then the state becomes Attck and
            // TimerAct holds the attack's total time. Update then runs WorkAttck instead of the AI
            // until the end.
            objWAtk.WoakAtkPre();							//攻撃補正前処理（コンボ補正をリセットする）
            enemyCtrl.SetState(BasePECtrl.States.Attck);	//攻撃中状態にする
            AiMove = EnemyBase.EnMove.wait;					//待機
            TimerAct = TimerForSet;							//タイマセット

            flagSetRun = true;                              //モーションセット
        }

        return (flagSet);
    }

    // ---------------------
    //防御開始（設置）
    void SetGrd()
    {
        // Update then runs objWGrd.WorkGrd each frame until it reports the end.
        enemyCtrl.SetState(BasePECtrl.States.Guard);	//防御中状態にする
        TimerResetNext = 0f;                            //強制行動リセットタイマークリア
    }

    //---------------------
    //移動後リアクション
    bool CheckMoveReAct()
    {
        // Returns true only when a guard was started. Update ignores the result.
        bool result = true;

        // リアクション確率
        float RateReAct = 1.4f;                                         //リアクション圏範囲

        //プレイヤーが攻撃可能な距離に居ないか
        if (objPLSeek.CheckPlayerFind() == false)
        {
            // When CheckPlayerFind with its default range does not see the player, the facing is
            // flipped.
            objData.SetTurn(); //振り向きをリセットする
        }

        //移動中リアクションが必要か
        if (
            (flagMoveReAct == true) &&
            (objPLSeek.CheckInRangePLEfc(RateReAct) == true)    //何かが範囲内に居る場合
        )
        {
            // One roll from 0 to 99. BSK guards on 0–19 and other types on 0–9. Both also require
            // that the player is not overlapping.
            int nnn = UnityEngine.Random.Range(0, 100);
            if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)	//騎兵型オーク
            {

                // 確率で防御する
                if (
                    (nnn < 20)	                         //20%
                    &&(ChackOverLapPL() == false)       //位置が重なっていないか
                    ) 
                {
                    SetGrd();	//防御
                }
                else
                {
                    // A failed roll disarms further reaction rolls until CheckAI or a stun re-arms
                    // them.
                    flagMoveReAct = false;		//移動後リアクションを行わない
                    result = false;
                }
            }
            else
            {
                // 確率で防御する
                if (
                    (nnn < 10)	                        // 10%
                    && (ChackOverLapPL() == false))     //位置が重なっていないか
                {
                    SetGrd();	//防御
                }
                else
                {
                    flagMoveReAct = false;		//移動後リアクションを行わない
                    result = false;
                }
            }
        }
        else
        {
            result = false;
        }

        return (result);
    }


    // ---------------------
    // 終了
    void EndAct()
    {
        //通常状態へ移行
        if (enemyCtrl.FlagFindPL == false)   //プレイヤーを見失ったなら
        {
            // A lost player schedules a return to base with 0.5 before the state is reset.
            ReserveRTB(0.5f);			//基地へ帰還
        }

        enemyCtrl.SetState(BasePECtrl.States.Normal);
    }

    //---------------------
    //プレイヤーと位置が被っていないかを判定
    //被りが強すぎると、オブジェクトに返される。当人よりオブジェクトが下にあるように見えるのでNG
    bool ChackOverLapPL()
    {
        // True means the player's x lies inside this body's width plus margin. Both guard paths
        // skip guarding in that case.
        bool result = true;
        // Margin added to each side. With x = 10 and both reaches 0.6, the bounds are 9.0 and
        // 11.0.
        float OverWide = 0.4f;                  //横幅を多少余裕をもたせる

        //プレイヤーが自分の範囲内に居ないかをチェック
        float MaxR = this.transform.position.x + (mySyzeHalfR + OverWide);
        float MaxL = this.transform.position.x - (mySyzeHalfL + OverWide);
        Vector2 v2 = objPLSeek.GetPLPos();

        // Strict comparisons, so a player exactly on a bound still counts as overlapping. In the
        // example above, a player at 11.2 gives false.
        if ((MaxR < v2.x) || (MaxL > v2.x) )
        {
            result = false;
        }

        return (result);
    }

    //---------------------
    //攻撃情報の登録
    void SetAtkInfo()
    {
        /// /////////////////////////////
        // 攻撃情報

        ObjWAtk.AtkInfo Atk;

        //攻撃基本は２セットある
        // １つの攻撃は　「攻撃「攻撃前エフェクト」「攻撃後エフェクト」「硬直時間」の組合せに決めている

        // 攻撃１情報 ***************************
        Atk = new ObjWAtk.AtkInfo();

        // Attack 1 at list index 0: animation wait, wait until the effect time, spawn the thrust
        // effect at offset (1.2, -0.5), then wait for the rest of the effect plus recovery.
        Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));				//アニメ開始間隔

        Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));				//エフェクト設置のための時間調整（エフェクト表示間隔）
        Atk.ListAction.Add(new ObjWAtk.AtkAction(efcPen0401, new Vector2(1.2f, -0.5f), EA_01.FEfcInfo));
        Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));	//エフェクト設置のための時間調整（硬直時間）

        //エフェクト時間の残りプラス攻撃後硬直
        objWAtk.ListAtkInfo.Add(Atk);
        // **************************************

        // 攻撃２情報 ***************************
        Atk = new ObjWAtk.AtkInfo();
        // Attack 2 at list index 1. It adds two gain effects, split by a 0.15-second pause, before
        // the same thrust effect.
        Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));				//アニメ開始間隔

        Atk.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_ATK02));				//攻撃２補正時間

        Atk.ListAction.Add(new ObjWAtk.AtkAction(efcGain01R, PI_GAIN01_H));		//ゲイン効果(前右)
        Atk.ListAction.Add(new ObjWAtk.AtkAction(0.15f));							//エフェクト表示瞬間にゲイン効果を一時的にとめる
        Atk.ListAction.Add(new ObjWAtk.AtkAction(efcGain01R, PI_GAIN01_V));		//ゲイン効果(前上)

        // Subtracts the 0.1 and 0.15 already waited, so the hit still lands TimeSetEfc after the
        // animation wait. TimeSetEfc must be at least 0.25 for this wait to stay non-negative.
        Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc - TIME_PICT_ATK02 - 0.15f));		//エフェクト設置のための時間調整（エフェクト表示間隔）
        Atk.ListAction.Add(new ObjWAtk.AtkAction(efcPen0401, new Vector2(1.2f, -0.5f), EA_02.FEfcInfo));
        Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));	//エフェクト設置のための時間調整（硬直時間）

        //エフェクト時間の残りプラス攻撃後硬直
        objWAtk.ListAtkInfo.Add(Atk);
        // **************************************
    }

    //--------------
    //表示情報初期化
    void SetPictInfo()
    {                                   //寿命         ゲイン     上昇表示    上昇表示        
        // Both settings share position (0,0), 0.3 and true. They differ only in -20 against 70,
        // giving the horizontal and vertical gain used by attack 2.
        PI_GAIN01_H.Init(new Vector2(0, 0), -20f, 0.3f, true);
        PI_GAIN01_V.Init(new Vector2(0, 0), 70f, 0.3f, true);
    }
}
