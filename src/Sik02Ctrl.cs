/*
 * Drives one enemy's behaviour: Start registers movement and search settings, health and four
 * scripted attack sequences, and Update runs decisions, normal movement or attack work on frames
 * where UpdateEx allows it. Decisions depend on enemyCtrl.ChType: BSK and every type other than
 * COW and SCM roll a tactic and a next attack on a countdown (TimerResetNext). COW and SCM get no
 * decisions here. CheckSetAtk turns the chosen index into a distance test and, when the player is
 * in range, puts enemyCtrl into the attack state for that attack's duration. Separately, a
 * fixed-period cycle damps velocity, and a height limit pushes the body down.
 */
using UnityEngine;

//--------------------------------------------
// Sik_2 の System_Ctrl
//--------------------------------------------
public class Sik02Ctrl : EnemyBase {
    //---- 内部構造 ----
    private enum EnAtkInd {
        /// <summary>
        /// Values match the order in which SetAtkInfo appends attack sequences: 0 is the
        /// 36-direction burst, 1 the dash, 2 the three-shot volley and 3 the 8-direction burst.
        /// </summary>
        AhotARO = 0,
        Dash,
        Shot,
        Shotgun,
    }

    //---- static変数 ----
    static readonly float MAX_HP        = 38f;  // 最大HP
    static readonly float TIME_WARNING  =   7f; // 警告時耐えられる秒数

    static readonly float TIME_ANM_DMG  = 0.267f;			    // ダメージポーズ時間
    /// <summary>
    /// Also used as the final wait of the dash sequence, so the attack state and the scripted move
    /// last the same 0.6 s.
    /// </summary>
    static readonly float TIME_ATK_DASH = 0.6f;                 // 攻撃時移動時間
    /// <summary>
    /// Subtracted from EA_03.TimeSetEfc together with the 0.15 s gap, so both radial bursts fire at
    /// exactly EA_03.TimeSetEfc.
    /// </summary>
    static readonly float TIME_PICT_SHOTGUN = 0.1f;             // 広がる弾幕エフェクト後入れ替え時間

    /// <summary>
    /// Also the distance beyond which attack selection uses its far band.
    /// </summary>
    static readonly float RANGE_EYE = 5.5f;					    // 目による索敵範囲半径

    /// <summary>
    /// Checked in CheckPosOverY: above 5.2 the vertical velocity is overwritten with
    /// -SPEED_POSY_MAX_V (-4) on each frame it runs.
    /// </summary>
    static readonly float POSY_MAX          = 5.2f;     // 上に逃げ続けることを防ぐY限界座標
    static readonly float SPEED_POSY_MAX_V  = 4f;       // posY制限に引っかかったときの速度

    static readonly float FORCE_RUN     = 75f;                  // RUNの力
    static readonly float SPEED_MAX_RUN = 2.8f;                 // RUNの速度MAX
    /// <summary>
    /// Applied by SetMoveLoad once per cycle, not once per frame: a velocity of (2, -1) becomes
    /// (1.9, -0.95).
    /// </summary>
    static readonly float VEL_PAR_MOVELOAD = 0.95f;             // 移動処理荷重時のvelocity割合

    // 攻撃独立情報
    static readonly ElemAtk EA_01 = new ElemAtk(
        1           // 一緒に消えるAtkIndex
        , 0.767f    // PI_ATK_TOTALの時間倍率
        , 0.6f      // 突進時間
        , 1.5f      // 範囲
        , 2.5f      // 範囲不活性値
        , 0f        // 画像移動量X倍率
        , new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 15, EfcData.StopPwrs.none, false));       // 出血と気絶

    /// <summary>
    /// Shot uses this entry's RangeMax and RangeMin in CheckSetAtk and its timings in the
    /// three-shot sequence. RangeMin also separates the middle and near bands of attack selection.
    /// </summary>
    static readonly ElemAtk EA_02 = new ElemAtk(
        0           // 一緒に消えるAtkIndex
        , 1.017f    // PI_ATK_TOTALの時間倍率
        , 0.2f      // 突進時間
        , 0.9f      // 範囲
        , 4.5f      // 範囲不活性値  
        , 2f        // 画像移動量X倍率
        , new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, Vector2.zero, 15, EfcData.StopPwrs.none, false));         // 出血のみ

    /// <summary>
    /// Has the same constructor arguments as EA_01, so the AhotARO check in CheckSetAtk (EA_01) and
    /// the 36-direction sequence it triggers (EA_03) share range and timing. Both radial sequences
    /// are timed with EA_03.
    /// </summary>
    static readonly ElemAtk EA_03 = new ElemAtk(
        1           // 一緒に消えるAtkIndex
        , 0.767f    // PI_ATK_TOTALの時間倍率
        , 0.6f      // 突進時間
        , 1.5f      // 範囲
        , 2.5f      // 範囲不活性値
        , 0f        // 画像移動量X倍率
        , new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 15, EfcData.StopPwrs.none, false));       // 出血と気絶

    //---- インスペクター表示 ----
    public GameObject efcSik01;
    public GameObject efcRed;       // リテイク用赤弾エフェクト
    public GameObject efcGain01R;   // 攻撃と同時に出るエフェクトP
    public GameObject seShot;       // 弾発射音

    //---- private ----
    protected    Rigidbody2D    rigid2D ;

    /// <summary>
    /// Initialized in place by SetPictInfo and passed to the gain-effect actions of both radial
    /// sequences. H and V differ only in the second Init argument.
    /// </summary>
    PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
    PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();

    /// <summary>
    /// Countdown until the next attack roll. The selection methods set it, it is decremented only
    /// on frames where CheckAI runs, and it is cleared to 0 when an attack starts so that the next
    /// CheckAI rolls again.
    /// </summary>
    float TimerResetNext;
    /// <summary>
    /// This flag is only ever set, never cleared in this class, so the rotation freeze happens once
    /// per instance.
    /// </summary>
    bool flagDNFInit = false;       // 戦闘を行わないフェーズに最初入ったとき（その１回目だけ通らせる）
    /// <summary>
    /// Starts true, so SetMoveLoad damps velocity on the very first frame.
    /// </summary>
    bool flagCycle = true;			// 負荷軽減のための耐Cycle制御
    float timerCycle = 0.0f;		// 負荷軽減のため耐Cycle制御用

    //**************************************************
    // 初期設定
    //**************************************************
    void Start()
    {
        // enemyCtrl.ChType is read just below, so the component must be fetched before BasicInfo
        // and SearchInfo are built.
        enemyCtrl = GetComponent<EnemyCtrl>() ;

        // Both eye radii are RANGE_EYE, and both outer distances are five times World.SIZE_1MAP,
        // which is the same reach CheckSetAtk gives the dash.
        BasicInfo BI = new BasicInfo(TIME_ANM_DMG,FORCE_RUN,SPEED_MAX_RUN
                                    ,new FindInfo(RANGE_EYE, RANGE_EYE
                                     , World.SIZE_1MAP * 5f, World.SIZE_1MAP * 5f));
        // Only BSK gets search settings; every other type passes null to Init.
        SearchInfo SI = null;
        if(enemyCtrl.ChType == EnEnm.ChTypes.BSK){
            SI = new SearchInfo(0.75f, 0.75f);
        }
        Init(BI,SI);
        rigid2D = GetComponent<Rigidbody2D>() ;

        enemyCtrl.Init( EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, 
                        EnemyCtrl.AHMPows.Half);
        objWAtk.Init();

        // Runs after objWAtk.Init and appends the four sequences in EnAtkInd order.
        SetAtkInfo();
    }

    //**************************************************
    // 概要：Updateは毎Frameコールされる。
    //**************************************************
    void Update()
    {
        // The first DontFight frame only freezes rotation and skips UpdateEx for that frame. Later
        // DontFight frames fall through to the else branch.
        if( (enemyCtrl.State == BasePECtrl.States.DontFight)&&
            (flagDNFInit == false)
        ){
            flagDNFInit = true;
            // Assigning the constraint replaces any earlier flags, leaving only rotation frozen.
            rigid2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
        else if(UpdateEx()){
            // While TimerAct is above zero no new decision is made, and this also pauses the
            // TimerResetNext countdown inside CheckAI.
            if((enemyCtrl.State == BasePECtrl.States.Normal)&&(TimerAct <= 0f)){
                CheckAI();
            }

            if(enemyCtrl.State == BasePECtrl.States.Normal){
                WorkNormal();
            }
            else if(enemyCtrl.State == BasePECtrl.States.Attck){
                // 攻撃を終了するまで処理を実行
                if(WorkAttck()){
                    EndAct();
                }
            }

            // Runs on every frame where UpdateEx succeeds, regardless of state.
            CheckPosOverY();
        }

        // Cycle damping still runs when UpdateEx returns false and on the DontFight init frame.
        CheckCycle();
        if(flagCycle){
            flagCycle = false;
            SetMoveLoad();
        }
    }

    //**************************************************
    // 概要：移動処理荷重調整
    //**************************************************
    private void SetMoveLoad()
    {
        float wVelX = rigid2D.velocity.x * VEL_PAR_MOVELOAD;
        float wVelY = rigid2D.velocity.y * VEL_PAR_MOVELOAD;
        rigid2D.velocity = new Vector2(wVelX, wVelY);
    }

    //----------------------------------------------------------
    // AI判定
    //----------------------------------------------------------
    // Active時のみTimerAct <= 0タイミングでコールさせ
    // その先で行動は抽象的に決定する。
    // 実行部position決定でAtck開始を行う。
    //----------------------------------------------------------
    void CheckAI()
    {
        // COW and SCM make no tactical or attack decisions here. BSK uses AIBsk, and every other
        // type uses AINat.
        if(enemyCtrl.ChType != EnEnm.ChTypes.COW){
            if(enemyCtrl.ChType == EnEnm.ChTypes.BSK){
                AIBsk();
            }
            else if(enemyCtrl.ChType != EnEnm.ChTypes.SCM){
                AINat();
            }
        }

        // 攻撃リセット有れば減算
        if(TimerResetNext > 0f){
            // Decremented for all types, by one frame's deltaTime per call.
            TimerResetNext -= Time.deltaTime;
        }
    }

    //----------------------------------------------------------
    // NATバトル用のAI
    //----------------------------------------------------------
    void AINat()
    {
        // Finding the player forces active tactics. Losing it reserves a return with argument 0.5
        // unless S_RTB is already set; AIBsk passes 1 instead.
        if(Situation == Situations.Find){
            SetTactics(EnTactics.B_Active);
        }
        else if((Situation == Situations.Lost)&&(GetTactics() != EnTactics.S_RTB)){
            ReserveRTB(0.5f);
        }

        if(enemyCtrl.FlagFindPL){
            // 攻撃リセットが０になっていれば新しい攻撃選択
            if(TimerResetNext <= 0f){
                // A new attack is rolled only once the countdown has run out; otherwise
                // indexNextAttck keeps its previous choice.
                AIAtkSelectNat();
            }

            // Starting an attack zeroes the countdown, so the first decision after the attack
            // rolls afresh.
            if(CheckSetAtk()){
                TimerResetNext = 0f;
            }
            else if(enemyCtrl.State == BasePECtrl.States.Normal){
                // CheckSetAtk may itself switch to B_Leave when the player is closer than the
                // attack's minimum, so this branch then moves away in the same call.
                if(GetTactics() == EnTactics.B_Leave){
                    // 離れるのを優先
                    objPLSeek.OrientedPlayerRe();
                    AiMove = EnMove.move;
                }
                else {
                    objPLSeek.OrientedPlayer();

                    // 攻撃準備しないときはランダム移動だけ行う。
                    if(GetTactics() == EnTactics.B_Active){
                        AiMove = EnMove.move;
                    }
                    else if(GetTactics() == EnTactics.B_Leave){
                        objPLSeek.OrientedPlayerRe();
                        AiMove = EnMove.move;
                    }
                    else {
                        // Any other tactic stands still while still facing the player.
                        AiMove = EnMove.wait;
                    }
                }
            }
        }
    }

    //----------------------------------------------------------
    // BSKバトル用のAI
    //----------------------------------------------------------
    void AIBsk()
    {
        // Same flow as AINat; only the RTB argument and the selection tables differ.
        if(Situation == Situations.Find){
            SetTactics(EnTactics.B_Active);
        }
        else if((Situation == Situations.Lost)&&(GetTactics() != EnTactics.S_RTB)){
            ReserveRTB(1f);
        }

        if(enemyCtrl.FlagFindPL){
            // 攻撃リセットが０になっていれば新しい攻撃選択
            if(TimerResetNext <= 0f){
                AIAtkSelectBsk();
            }

            if(CheckSetAtk()){
                TimerResetNext = 0f;
            }
            else if(enemyCtrl.State == BasePECtrl.States.Normal){
                if(GetTactics() == EnTactics.B_Leave){
                    // 離れるのを優先
                    objPLSeek.OrientedPlayerRe();
                    AiMove = EnMove.move;
                }
                else {
                    objPLSeek.OrientedPlayer();

                    // 攻撃準備しないときはランダム移動だけ行う。
                    if(GetTactics() == EnTactics.B_Active){
                        AiMove = EnMove.move;
                    }
                    else if(GetTactics() == EnTactics.B_Leave){
                        objPLSeek.OrientedPlayerRe();
                        AiMove = EnMove.move;
                    }
                    else {
                        AiMove = EnMove.wait;
                    }
                }
            }
        }
    }

    //**************************************************
    // 様々な攻撃選択（NATバトル用AI）
    //**************************************************
    void AIAtkSelectNat()
    {
        float NextTime = 0f;					// 次の攻撃変更の時間
        bool flagSP = false;
        // Evaluated before the roll. If CheckOOO or CheckCTW is true for the current x, a
        // successful leave roll turns into active tactics instead.
        bool buf_cowL = objPLSeek.CheckOOO(transform.position.x);

        // 離れる確率コントロール
        int Rand = UnityEngine.Random.Range(0, 100);
        // Random.Range with ints (0, 100) yields 0 to 99, so Rand < 20 is a 20% chance.
        if(Rand < 20){
            if(buf_cowL||objPLSeek.CheckCTW(transform.position.x)){
                // 位置的に、離れても意味ない場合は接近
                SetTactics(EnTactics.B_Active);
            }
            else {
                // 離れて各種攻撃
                SetTactics(EnTactics.B_Leave);

                NextTime = UnityEngine.Random.Range(0.5f, 0.7f);// 次の攻撃変更までの時間

                // flagSP skips the attack roll below: indexNextAttck is left unchanged, and only
                // the 0.5 to 0.7 s countdown is set.
                flagSP    = true;
            }
        }
        else {
            SetTactics(EnTactics.B_Active);
        }

        // 攻撃個別抽選
        Rand = UnityEngine.Random.Range(0, 100);
        if(flagSP){
        }            
        else if(objPLSeek.Distance > RANGE_EYE){
            NextTime = 2f;					    // 次の攻撃変更までの時間
            if(Rand < 70){                          // XXX%で突進
                indexNextAttck = (int)EnAtkInd.Dash;  
            }
            else if(Rand < 90){                     // XXX%で三点
                indexNextAttck = (int)EnAtkInd.AhotARO;       
            }
            else {                                  // 残りで薙ぎ払い
                indexNextAttck = (int)EnAtkInd.Shot;       
            }
        }
        else if(objPLSeek.Distance > EA_02.RangeMin){
            NextTime = 1.8f;					// 次の攻撃変更までの時間
            if(Rand < 10){                      // XXX%で前後
                indexNextAttck = (int)EnAtkInd.Dash;  
            }
            else if(Rand < 40){                 // XXX%で三点
                indexNextAttck = (int)EnAtkInd.AhotARO;       
            }
            else if(Rand < 80){                 // XXX%で薙ぎ払い
                indexNextAttck = (int)EnAtkInd.Shot;     
            }
            else{                               // 残りで全方位
                indexNextAttck = (int)EnAtkInd.Shotgun; 
            }
        }
        else {
            // Near band has no Dash: AhotARO 20%, Shot 30%, Shotgun 50%.
            NextTime = 1f;                          // 次の攻撃変更までの時間
            if(Rand < 20){                           // XXX%で三点
                indexNextAttck = (int)EnAtkInd.AhotARO; 
            }
            else if(Rand < 50){                      // XXX%で薙ぎ払い
                indexNextAttck = (int)EnAtkInd.Shot;      
            }
            else {                                  // 残りで全方位
                indexNextAttck = (int)EnAtkInd.Shotgun; 
            }
        }

        // Closer bands reroll sooner: 2 s far, 1.8 s middle, 1 s near.
        TimerResetNext = NextTime;
    }

    //**************************************************
    // 様々な攻撃選択（BSKバトル用AI）
    //**************************************************
    void AIAtkSelectBsk()
    {
        float NextTime = 0f;					// 次の攻撃変更の時間
        bool flagSP = false;
        // Mirrors AIAtkSelectNat, with a 0.4 to 0.6 s leave countdown and different weights.
        bool buf_cowL = objPLSeek.CheckOOO(transform.position.x);

        // 離れる確率コントロール
        int Rand = UnityEngine.Random.Range(0, 100);
        if(Rand < 20){
            if(buf_cowL||objPLSeek.CheckCTW(transform.position.x)){
                // 位置的に、離れても意味ない場合は接近
                SetTactics(EnTactics.B_Active);
            }
            else {
                // 離れて各種攻撃
                SetTactics(EnTactics.B_Leave);

                NextTime = UnityEngine.Random.Range(0.4f, 0.6f);// 次の攻撃変更までの時間

                flagSP    = true;
            }
        }
        else {
            SetTactics(EnTactics.B_Active);
        }

        // 攻撃個別抽選
        Rand = UnityEngine.Random.Range(0, 100);
        if(flagSP){
        }            
        else if(objPLSeek.Distance > RANGE_EYE){
            // Far band: Dash 70%, AhotARO 10%, Shot 20%. Rand 85 gives Shot here, where the NAT
            // table gives AhotARO.
            NextTime = 2f;					    // 次の攻撃変更までの時間
            if(Rand < 70){                          // XXX%で突進
                indexNextAttck = (int)EnAtkInd.Dash;  
            }
            else if(Rand < 80){                      // XXX%で三点
                indexNextAttck = (int)EnAtkInd.AhotARO;       
            }
            else {                                  // 残りで薙ぎ払い
                indexNextAttck = (int)EnAtkInd.Shot;       
            }
        }
        else if(objPLSeek.Distance > EA_02.RangeMin){
            // Middle band: Dash, AhotARO and Shotgun 20% each, Shot 40%.
            NextTime = 1.8f;					// 次の攻撃変更までの時間
            if(Rand < 20){                      // XXX%で前後
                indexNextAttck = (int)EnAtkInd.Dash;  
            }
            else if(Rand < 40){                 // XXX%で三点
                indexNextAttck = (int)EnAtkInd.AhotARO;       
            }
            else if(Rand < 80){                 // XXX%で薙ぎ払い
                indexNextAttck = (int)EnAtkInd.Shot;     
            }
            else{                               // 残りでショットガン
                indexNextAttck = (int)EnAtkInd.Shotgun; 
            }
        }
        else {
            // Near band keeps Dash at 40% but drops AhotARO: Shot 20%, Shotgun 40%.
            NextTime = 1f;                          // 次の攻撃変更までの時間
            if(Rand < 40){                          // XXX%で突進
                indexNextAttck = (int)EnAtkInd.Dash; 
            }
            else if(Rand < 60){                     // XXX%で薙ぎ払い
                indexNextAttck = (int)EnAtkInd.Shot;      
            }
            else {                                  // 残りでショットガン
                indexNextAttck = (int)EnAtkInd.Shotgun; 
            }
        }

        TimerResetNext = NextTime;
    }

    //**************************************************
    // 様々な攻撃間距離較正して設定する
    //**************************************************
    bool CheckSetAtk()
    {
        // Only Shot sets a minimum; the other attacks leave it at 0f.
        float buf_EA_rangeMax = 0f;     // 最大範囲
        float buf_EA_rangeMin = 0f;     // 最小範囲

        float buf_timeAct = 0f;         // 維持時間
        bool flagSetAct = false;        // 攻撃実行
        
        // 初期設定
        if(indexNextAttck == (int)EnAtkInd.AhotARO){
            buf_EA_rangeMax = EA_01.RangeMax;
            buf_timeAct = EA_01.TimeAll;
        }
        else if(indexNextAttck == (int)EnAtkInd.Dash){
            // Dash reaches five times World.SIZE_1MAP, matching the FindInfo distance in Start,
            // and lasts TIME_ATK_DASH.
            buf_EA_rangeMax = World.SIZE_1MAP*5f;
            buf_timeAct = TIME_ATK_DASH;
        }
        else if(indexNextAttck == (int)EnAtkInd.Shot){
            buf_EA_rangeMax = EA_02.RangeMax;
            buf_EA_rangeMin = EA_02.RangeMin;
            buf_timeAct = EA_02.TimeAll;
        }
        else if(indexNextAttck == (int)EnAtkInd.Shotgun){
            buf_EA_rangeMax = EA_03.RangeMax;
            buf_timeAct = EA_03.TimeAll;
        }
        else {
            // An index outside EnAtkInd starts nothing and reports false.
            return false;
        }

        // 行動可否
        // 狭すぎる場合
        if(objPLSeek.CheckPlayerFind(buf_EA_rangeMin)){
            // 離れるへ
            if(GetTactics() != EnTactics.B_Leave){
                // When the player is too close, the enemy switches to leaving instead of
                // attacking. The attack stays selected and is retried on later calls.
                SetTactics(EnTactics.B_Leave);
            }
        }
        // 攻撃可能距離にいる場合
        else if(objPLSeek.CheckPlayerFind(buf_EA_rangeMax)){
            // Inside the maximum but not inside the minimum, so the attack starts.
            flagSetAct = true;
        }
        

        // 各種攻撃
        if(flagSetAct){
            // 弱体化に対応した弱体化処理実行
            objWAtk.WoakAtkPre();

            // 抽象的な判断を元に、実際の行動を決める。
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;	    // 動かない
            // Update calls CheckAI only when TimerAct <= 0, so this duration keeps new decisions
            // out while the attack plays.
            TimerAct = buf_timeAct;	// 攻撃終了まで、維持させる時間
            flagSetRun = true;
        }

        return flagSetAct;
    }

    //**************************************
    // 概要：攻撃Actionが終わった時の処理
    //**************************************
    void EndAct()
    {      
    }



    //----------------------------------------------------------
    // 攻撃情報設定
    //----------------------------------------------------------
    void SetAtkInfo()
    {
        // Runs first so PI_GAIN01_H and PI_GAIN01_V are initialized before the radial sequences
        // receive them.
        SetPictInfo();

        ObjWAtk.AtkInfo buf_ai;

        // A12 怯みはほとんど発生しえないと考えて 0.15f 分速度等は後ろ倒し。
        // 弾早速射時には移動量0幅もしっかりとる。
        // T 0.767f
        // 画像    0 - 0.533f
        // エ A1   0.6 - 0.6f
        // 合計            + 2.5f
        // 待ち    0.534 - 0.767
        // 全方位  A3[  ]
        // 画像           0-0.767
        // 経過                    0.767 - 3.54
        // 待機                             3.54-3.767

        // 周囲に広く撃つモード
        buf_ai = new ObjWAtk.AtkInfo();
        // Entry 0 (AhotARO) plays the animation, then waits 0.1 s, shows gain effect H, waits 0.15
        // s, shows gain effect V, then waits the rest of EA_03.TimeSetEfc, so the shots fire at
        // EA_03.TimeSetEfc.
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_03.AnmAtkInt)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            TIME_PICT_SHOTGUN)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            efcGain01R, PI_GAIN01_H)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            0.15f)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            efcGain01R, PI_GAIN01_V)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_03.TimeSetEfc - TIME_PICT_SHOTGUN -  0.15f)
                        );
        // Rotation 0, 10, ... 350 adds 36 red shots, each using GetPosRound's table entry scaled
        // by 5.5, all queued before a single sound.
        for(int Rotation = 0; Rotation < 360; Rotation += 10)
        {
            Vector2 pos;
            pos = GetPosRound(Rotation);

            buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                                efcRed,Vector2.zero, EA_03.FEfcInfo, new Vector2(5.5f*pos.x, 5.5f*pos.y ))
                            );
        }
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            seShot)
                        );
        // Closes the sequence with the after-effect and rest times.
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_03.TimeAftEfc + EA_03.TimeRest)
                        );
        objWAtk.ListAtkInfo.Add(buf_ai);

        // 突進
        buf_ai = new ObjWAtk.AtkInfo();
        // Entry 1 (Dash) is a move action with (8.5, 0), held for TIME_ATK_DASH.
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            new Vector2(8.5f, 0f), ObjWAtk.Kinds.move)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            TIME_ATK_DASH)
                        );
        objWAtk.ListAtkInfo.Add(buf_ai);

        // 周囲に狭い範囲に撃つモード
        buf_ai = new ObjWAtk.AtkInfo();
        // Entry 2 (Shot) is a zero move, a wait of EA_02.TimeSetEfc, then three shots with vectors
        // (6, 0), (6, 0.3) and (6, -0.3), each followed by a sound and a 0.2 s wait.
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_02.AnmAtkInt)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            Vector2.zero, ObjWAtk.Kinds.move)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_02.TimeSetEfc)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            efcRed,Vector2.zero, EA_02.FEfcInfo, new Vector2(6f,0f))
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            seShot)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            0.2f)     // 維持時間
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            efcRed,Vector2.zero, EA_02.FEfcInfo, new Vector2(6f, 0.3f))
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            seShot)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            0.2f)     // 維持時間
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            efcRed,Vector2.zero, EA_02.FEfcInfo, new Vector2(6f, -0.3f))
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            seShot)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            0.2f)     // 維持時間
                        );
        // The three 0.2 s waits total 0.6 s, so subtracting 0.6 keeps the time from the first shot
        // to the rest period equal to EA_02.TimeAftEfc.
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_02.TimeAftEfc-0.6f)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_02.TimeRest)
                        );
        objWAtk.ListAtkInfo.Add(buf_ai);

        // 周囲に扇状に撃つモード
        buf_ai = new ObjWAtk.AtkInfo();
        // Entry 3 (Shotgun) has the same timing as entry 0 and is built from EA_03, but with fewer
        // shots at a larger scale.
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_03.AnmAtkInt)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            TIME_PICT_SHOTGUN)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            efcGain01R, PI_GAIN01_H)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            0.15f)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            efcGain01R, PI_GAIN01_V)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_03.TimeSetEfc - TIME_PICT_SHOTGUN -  0.15f)
                        );
        // Rotation 0, 45, ... 315 adds 8 shots, each table entry scaled by 8 instead of 5.5.
        for(int Rotation = 0; Rotation < 360; Rotation += 45)
        {
            Vector2 pos;
            pos = GetPosRound(Rotation);

            buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                                efcRed,Vector2.zero, EA_03.FEfcInfo, new Vector2(8f*pos.x, 8f*pos.y ))
                            );
        }
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            seShot)
                        );
        buf_ai.ListAction.Add(new ObjWAtk.AtkAction(
                            EA_03.TimeAftEfc + EA_03.TimeRest)
                        );
        objWAtk.ListAtkInfo.Add(buf_ai);
    }

    //**************************************************
    // 概要：回転位置取得
    //**************************************************
    public static Vector2 GetPosRound(int angle)
    {
        // A negative angle is clamped to 0, not wrapped; for example, -30 returns the entry at
        // index 0.
        while(angle < 0){
            angle = 0;
        }
        // Wraps angles at or past the table size, so World.NUM_TABLE_ROUND + 5 becomes 5. Callers
        // here pass degrees below 360 directly as the index.
        while(angle >= World.NUM_TABLE_ROUND){
            angle -= World.NUM_TABLE_ROUND;
        }

        // Returns a new Vector2 built from the table entry's x and y.
        return new Vector2(World.TableRound[angle].x,World.TableRound[angle].y);
    }

    //----------------------------------------------------------
    // 使用するピクチャー情報設定
    //----------------------------------------------------------
    private void SetPictInfo()
    {
        //--- 効果用 ---
        PI_GAIN01_H.Init( new Vector2(0f,0.36f), -20f, 0.30f, true);
        // Same arguments as the H entry except the second, 70 against -20, which differ by 90.
        PI_GAIN01_V.Init( new Vector2(0f,0.36f), 70f, 0.30f, true);
    }

    //**************************************************
    // Cycle制御
    //**************************************************
    private void CheckCycle()
    {
        timerCycle += Time.deltaTime;
        // The period is subtracted rather than reset, keeping the remainder. If one frame's
        // deltaTime equals 2.5 periods, the flag is set once and 1.5 periods carry over, so the
        // next frame sets it again.
        if(timerCycle >= World.TIME_LOW_FPS){
            timerCycle -= World.TIME_LOW_FPS;
            flagCycle = true;
        }
    }

    //**************************************************
    // 概要：Y限界
    //**************************************************
    private void CheckPosOverY()
    {
        if(transform.position.y > POSY_MAX){
            // Keeps the horizontal velocity and overwrites only the vertical one. This runs only
            // on frames where UpdateEx returns true.
            rigid2D.velocity = new Vector2(rigid2D.velocity.x, -SPEED_POSY_MAX_V);
        }
    }

}
