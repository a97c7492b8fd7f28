/*
 * A stationary enemy that fires beam attacks at the player when the player comes within range.
 * Start sets up the base class and the EnemyCtrl, then registers two attack sequences in objWAtk:
 * a single beam and a three-way beam. Each frame, Update runs only when UpdateEx returns true. In
 * Normal state, once TimerAct has run out, CheckAI picks an attack index and CheckSetAtk starts it
 * when the player is close enough. In Attck state, WorkAttck runs until it reports completion, and
 * the enemy then returns to Normal. The three-way beam needs both Set2ndAI to have been called and
 * Option.FlagOVTreat.
 */
using UnityEngine;

// ============================================================================
// カニ(設置砲台)
// [ KbnCtrl ]
// ============================================================================
public class KbnCtrl : EnemyBase
{
    // =======================================================================
    // メンバ定数宣言
    //
    private enum EnAtkInd
    {
        /// <summary>
        /// These values index objWAtk.ListAtkInfo, so their order must match the order in which
        /// SetAtkInfo adds the sequences.
        /// </summary>
        beam = 0,   // beam
        beam3 = 1,  // beam 3 Way
    }
    static readonly float MAX_HP = 1.0f;			// 最大ＨＰ
    static readonly float TIME_WARNING = 5.0f;		// 警戒時間

    static readonly float TIME_ANM_DMG = 0.0f;		// 被ダメージアニメ時間
    static readonly float FORCE_RUN = 0.0f;			// 全力移動判定距離
    static readonly float SPEED_MAX_RUN = 0.0f;		// 最大速度

    /// <summary>
    /// Both attacks read this one entry: CheckSetAtk uses its RangeMax and TimeAll, and SetAtkInfo
    /// uses its timings and effect info.
    /// </summary>
    static readonly ElemAtk EA_01 = new ElemAtk(
                    0,      // 踏(-1:踏不可, 1:踏可)
                    0.9f,   // 射程最小値
                    0.617f,  // 射程最大値
                    3.00f,  // 全体時間
                    1.75f,   // エフェクトタイミング時間
                    0.0f,    // エフェクト後のタイミング時間
                    // エフェクト
                    new EfcData.EfcInfo(
                        EfcData.attribute.heat, // 属性
                        ObjShake.Impacts.mid,   // 画面反動
                        new Vector2(-1, 0),     // 反動力
                        30,   // SE
                        EfcData.StopPwrs.heavy,   // 停止感の度合い
                        false   // オイル(true:効果あり)
                        )
                    );


    // -----------------------------------------------------------------------
    // 状態
    public GameObject efcBeam01C;
    /// <summary>
    /// Side beams used only by the three-way sequence, spawned at mirrored x offsets of +0.58 and
    /// -0.58.
    /// </summary>
    public GameObject efcBeam01R;
    public GameObject efcBeam01L;

    /// <summary>
    /// False until Set2ndAI is called, and nothing here sets it back.
    /// </summary>
    private bool flag2ndAI;			//第二形態AI判定
    /// <summary>
    /// Set to 1 second when an attack is chosen but cannot start, so the next selection waits; it
    /// counts down only while CheckAI is being called.
    /// </summary>
    private float TimerResetNext;	//Next攻撃リセット判定用タイマー


    // =======================================================================
    // 基本アクションメソッド
    // =======================================================================
    //
    // -----------------------------------------------------------------------
    // [ Start ]
    private void Start()
    {
        // 情報初期化
        enemyCtrl = gameObject.GetComponent<EnemyCtrl>();
        BasicInfo bi = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN, new FindInfo(World.SIZE_1MAP, World.SIZE_1MAP, World.SIZE_1MAP, World.SIZE_1MAP));
        base.Init(bi);
        enemyCtrl.Init(
            EnemyCtrl.Types.Normal, // 防御タイプ
            MAX_HP,					// 最大ＨＰ
            TIME_WARNING,			// 警戒時間
            EnemyCtrl.AHMPows.Full,	// 自動回復力
            null					// マテリアルコントローラー
        );
        // SetAtkInfo adds its sequences to objWAtk.ListAtkInfo after this Init call.
        objWAtk.Init();
        SetAtkInfo();

        // エフェクトと当たり判定用敵の場合に使用
        gameObject.layer = NameLyr.EnemyEfcOnly;
    }

    // -----------------------------------------------------------------------
    // [ Update ]	毎フレーム起動
    private void Update()
    {
        // When UpdateEx returns false, the AI and state handling are skipped for this frame.
        if (UpdateEx() == false) return;

        // ユニット別処理
        if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0.0f)
        {
            // CheckSetAtk sets TimerAct to the attack's TimeAll, which is 3.0 seconds for EA_01.
            CheckAI();
        }
        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            WorkNormal();
        }
        else if (enemyCtrl.State == BasePECtrl.States.Attck)
        {
            // A true result means the attack sequence has finished.
            if (WorkAttck() == true)
            {
                enemyCtrl.SetState(BasePECtrl.States.Normal);
            }
        }
    }


    // =======================================================================
    //
    // -----------------------------------------------------------------------
    // [ CheckAI ]	ＡＩのチェック
    private void CheckAI()
    {
        // 攻撃先の選択
        if (enemyCtrl.FlagFindPL == true && TimerResetNext <= 0.0f)
        {
            if (flag2ndAI == false)
            {
                // Before the second form, only the single beam is chosen.
                indexNextAttck = (int)EnAtkInd.beam;
            }
            else
            {
                //第二段階移行
                if (Option.FlagOVTreat == true)
                {
                    indexNextAttck = (int)EnAtkInd.beam3;
                }
                else
                {
                    indexNextAttck = (int)EnAtkInd.beam;
                }
            }

            // 攻撃先更新（経過時間クリア）
            TimerResetNext = 1.0f;

            // If the player is in range, the wait is cleared at once. Otherwise it stays at 1.0:
            // with the player at 0.7, past the 0.617 limit, a new check waits about a second.
            if (CheckSetAtk() == true)
            {
                TimerResetNext = 0.0f;
            }
        }
        if (TimerResetNext > 0.0f)
        {
            // This also runs in the same call that set the timer to 1.0, so the first frame's
            // delta is already subtracted.
            TimerResetNext -= Time.deltaTime;
        }
    }

    // -----------------------------------------------------------------------
    // [ CheckSetAtk ]	攻撃設定のチェック
    private bool CheckSetAtk()
    {
        float AtkDistMin = 0.0f;
        float TimeAll = 0.0f;
        bool retBool = false;
        if (indexNextAttck == (int)EnAtkInd.beam)
        {
            // The player qualifies at any distance up to this value, so 0.617 passes and 0.62 does
            // not.
            AtkDistMin = EA_01.RangeMax;
            TimeAll= EA_01.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.beam3)
        {
            AtkDistMin = EA_01.RangeMax;
            TimeAll = EA_01.TimeAll;
        }
        else
        {
            // Any index outside the enum starts no attack.
            return false;
        }

        if (objPLSeek.Distance <= AtkDistMin)
        {
            // 攻撃範囲内にプレイヤーが居る
            retBool = true;
        }

        if (retBool == true)
        {
            // プレイヤーが攻撃範囲内
            objWAtk.WoakAtkPre();
            // Entering Attck hands the work to WorkAttck, stops movement and holds TimerAct for
            // the whole attack time.
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;
            TimerAct = TimeAll;
            flagSetRun = true;
        }

        return retBool;
    }


    // =======================================================================
    // 
    // -----------------------------------------------------------------------
    // [ Set2ndAI ]
    // 外部から第二形態への変化させる
    public void Set2ndAI()
    {
        flag2ndAI = true;
    }

    // -----------------------------------------------------------------------
    // [ SetAtkInfo ]
    private void SetAtkInfo()
    {
        ObjWAtk.AtkInfo ai;
        // -- 攻撃情報
        ai = new ObjWAtk.AtkInfo();
        // Each sequence runs the attack interval, waits until effect time, spawns the beam effect
        // below the body, then waits the time after the effect plus the rest time.
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        ai.ListAction.Add(new ObjWAtk.AtkAction(efcBeam01C, new Vector2(0.0f, -1.9f), EA_01.FEfcInfo));
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(ai);
        // -- 攻撃情報
        ai = new ObjWAtk.AtkInfo();
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        ai.ListAction.Add(new ObjWAtk.AtkAction(efcBeam01C, new Vector2(0.0f, -1.9f), EA_01.FEfcInfo));
        ai.ListAction.Add(new ObjWAtk.AtkAction(efcBeam01R, new Vector2(0.58f, -1.8f), EA_01.FEfcInfo));
        ai.ListAction.Add(new ObjWAtk.AtkAction(efcBeam01L, new Vector2(-0.58f, -1.8f), EA_01.FEfcInfo));
        ai.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(ai);
    }
}
