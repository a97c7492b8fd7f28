/*
 * Drives one enemy that closes on the player and attacks with a dive, a quicker diveQ with an
 * extra picture, a hammer swing, or an ltBs hop. Start sets HP, speed and search settings by
 * ChType, halves HP for summoned copies, and builds the attack sequences in objWAtk. Each Update,
 * while in Normal state with TimerAct used up, CheckAI runs a per-type routine. That routine sets
 * tactics, picks the next attack from distance and a 0–99 roll, and fires it through CheckSetAtk
 * once the player is in range. Firing switches to Attck and sets TimerAct to the attack's total
 * time; when WorkAttck reports completion, EndAct returns to Normal.
 */
using UnityEngine;

// 自機追尾型の敵
public class Smk01Ctrl : EnemyBase
{
    // ========================================
    // 公開変数
    public GameObject sdw;
    /// <summary>
    /// Effect object spawned by both dive sequences, at offset (0, -0.1), with each dive's own
    /// effect info.
    /// </summary>
    public GameObject efcSmkAtk01;
    /// <summary>
    /// Effect object spawned by the hammer sequence, at offset (1.1, -0.5).
    /// </summary>
    public GameObject efcSmkAtk02;
    /// <summary>
    /// Passed to the hammer sequence right after its animation step; no other sequence uses it.
    /// </summary>
    public GameObject seHammar;
    /// <summary>
    /// Picture object shown only in the diveQ sequence, driven by PI_GAIN02.
    /// </summary>
    public GameObject pictGain02;


    // ========================================
    // 定数

    // ----------------------------------------
    // 基本情報

    // 体力
    private static readonly float MAX_HP = 40;

    // 攻撃待機時間
    private static readonly float TIME_WARNING = 3;

    // ダメージアニメーション時間
    private static readonly float TIME_ANM_DMG = 0.267f;

    // 走り始める力
    private static readonly float FORCE_RUN = 100;

    // 走りの最高速度(右方向へ移動するためプラスとする)
    private static readonly float SPEED_MAX_RUN = 4.5f;


    // ----------------------------------------
    // アクション

    // 急降下時の初速度
    private static readonly Vector2 SPEED_IV_DIVE = new Vector2(17.5f, 0);

    // 地上離脱時の移動速度
    private static readonly Vector2 SPEED_IV_LTBS = new Vector2(-6f, 0);


    // ----------------------------------------
    // 攻撃

    private enum EnAtkInd
    {
        /// <summary>
        /// indexNextAttck holds these values, and SetAtkInfo appends one sequence per value in this
        /// same 0-to-3 order, so keep the two in step when adding or reordering attacks.
        /// </summary>
        dive    = 0,
        diveQ   = 1,
        hammer  = 2,
        ltBs    = 3,
    }

    // 急降下
    private static readonly ElemAtk EA_01 = new ElemAtk(0, 0.617f, 0.117f, 0.7f, 6, 0,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(4.5f, 0), 17,
        EfcData.StopPwrs.heavy, true));

    // 急降下Q
    private static readonly ElemAtk EA_01Q = new ElemAtk(0, 0.617f, 0.117f, 0.1f, 51.2f, 0,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(4.5f, 0), 17,
        EfcData.StopPwrs.heavy, true));

    // ハンマー
    private static readonly ElemAtk EA_02 = new ElemAtk(1, 0.617f, 0.417f, 0.7f, 2, 0,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(4, 0), 21,
        EfcData.StopPwrs.heavy, true));

    // 地上離脱
    private static readonly ElemAtk EA_03 = new ElemAtk(-1, 0, 0, 0.1f, 7, 0, null);

    // グラフィック情報
    private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();


    // ========================================
    // 変数
    private float   TimerResetNext;
    /// <summary>
    /// Only SetSummon sets this; Start reads it to cut HP and EndAct reads it to add a pause after
    /// each attack.
    /// </summary>
    private bool    flagSummon;

    // ========================================
    // 作用素

    void Start()
    {
        // Fetched first because every later branch in Start reads enemyCtrl.ChType.
        enemyCtrl = GetComponent<EnemyCtrl>();

        // ステータスの初期化
        float hpMax = MAX_HP;
        // Defaults shared by NAT, BSK, COW and any other type; only SCM replaces them below.
        BasicInfo basicInfo = new BasicInfo(TIME_ANM_DMG,
                FORCE_RUN, SPEED_MAX_RUN, new FindInfo(9, 5, World.SIZE_1MAP + World.SIZE_HALFMAP, World.SIZE_1MAP));
        // Stays null for every type but NAT and SCM, so BSK and COW reach Init with no SearchInfo.
        SearchInfo searchInfo = null;
        if (enemyCtrl.ChType == EnEnm.ChTypes.NAT)
        {
            searchInfo = new SearchInfo(0.7f, 0.4f);
        }
        else if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            searchInfo = new SearchInfo(0.7f, 0.4f);
            // SCM gets 10% more HP and 0.5 more top speed: 40 × 1.1 = 44 HP, and 4.5 + 0.5 = 5.0
            // speed.
            hpMax       = MAX_HP * 1.1f;
            basicInfo = new BasicInfo(TIME_ANM_DMG,
                    FORCE_RUN, (SPEED_MAX_RUN + 0.5f), new FindInfo(10, World.SIZE_HALFMAP, World.SIZE_1MAP + World.SIZE_HALFMAP, World.SIZE_1MAP));
        }
        // Runs after the type branches so it receives the final basicInfo and searchInfo.
        Init(basicInfo, searchInfo);

        // 影の左右設定
        SdwCtrl sdwCtrl = sdw.GetComponent<SdwCtrl>();
        sdwCtrl.SetOffsetRightX(-0.07f);
        // The shadow's side is set from the facing held in objData.FlagLeft at this point.
        sdwCtrl.SetLR(objData.FlagLeft);

        // 召喚体の場合ライフを減らす
        if (flagSummon == true)
        {
            // This is computed from MAX_HP, not from hpMax, so a summoned SCM also ends at 40 ×
            // 0.5 = 20 HP and loses its 44.
            hpMax = MAX_HP * 0.5f;
        }

        // 敵制御クラスの初期化
        enemyCtrl.Init(EnemyCtrl.Types.Normal, hpMax, TIME_WARNING, sdw);

        // 攻撃クラス初期化
        objWAtk.Init();

        // グラフィック情報の初期化
        SetPictInfo();

        // 攻撃情報初期化
        SetAtkInfo();
    }

    /// <summary>
    /// Nothing runs unless UpdateEx returns true. State is read again after CheckAI, so an attack
    /// fired there has already switched to Attck, and WorkAttck begins in that same frame instead
    /// of WorkNormal.
    /// </summary>
    void Update()
    {
        if (UpdateEx() == true)
        {
            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                // AI is skipped while TimerAct is above zero; CheckSetAtk, EndAct and SetSummon
                // set it to hold off the next decision.
                if (TimerAct <= 0)
                {
                    // AI
                    CheckAI();
                }
            }

            // チェック結果に対する動作
            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                WorkNormal();
            }
            else if (enemyCtrl.State == BasePECtrl.States.Attck)
            {
                // 攻撃中
                if (WorkAttck() == true)
                {
                    // 攻撃終了
                    EndAct();
                }
            }
        }
    }

    // AIチェック（親は30fpsで動くのでこっちは重いチェックをする）
    private void CheckAI()
    {
        // キャラ別
        if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
        {
            AIBsk();
        }
        else if (enemyCtrl.ChType == EnEnm.ChTypes.COW)
        {
            AICow();
        }
        else if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            AIScm();
        }
        else
        {
            // Every type not listed above, NAT included, falls through to AINat.
            AINat();
        }

        // NEXT攻撃までの時間（ここで減らしておいて、攻撃が出来ない時は早めに終わるようにしとく）
        if (TimerResetNext > 0)
        {
            // Counted down only while CheckAI runs, that is in Normal state with TimerAct at zero
            // or below. Once it reaches zero, the per-type routine rerolls the queued attack on
            // its next pass.
            TimerResetNext -= Time.deltaTime;
        }
    }

    // エネミー（通常）
    private void AINat()
    {
        // --------------------
        // 探索状態
        if (Situation == EnemyBase.Situations.Find)
        {
            // 索敵戦術
            SetTactics(EnemyBase.EnTactics.B_Active);
        }
        else if (Situation == EnemyBase.Situations.Lost)
        {
            // Skipped when tactics already equal S_RTB. The argument differs by type: 1.5 here and
            // for SCM, 2 for BSK, 1 for COW.
            if (GetTactics() != EnemyBase.EnTactics.S_RTB)
            {
                // RTB確定
                ReserveRTB(1.5f);
            }
        }

        // --------------------
        // 自機を見つけている
        if (enemyCtrl.FlagFindPL == true)
        {
            // 攻撃を選択
            if (TimerResetNext <= 0)
            {
                // Rerolls only after TimerResetNext runs out, so a chosen attack stays queued for
                // its hold time while the enemy keeps moving toward the player.
                AIAtkSelectNat();
            }

            // ----------
            // 攻撃の発動チェック
            if (CheckSetAtk() == true)
            {
                // Zeroing the hold makes the first AI pass after this attack pick a fresh attack.
                TimerResetNext = 0;

            }
            else
            {
                // ----------
                // 移動の開始チェック
                // 通常状態の時
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    // 相手を向く
                    objPLSeek.OrientedPlayer();

                    // 接近戦術（プレイヤーにいきなり攻撃はしない）
                    if (GetTactics() == EnemyBase.EnTactics.B_Active)
                    {
                        // 動く
                        AiMove = EnemyBase.EnMove.move;
                    }
                    else
                    {
                        // 止まる
                        AiMove = EnemyBase.EnMove.wait;
                    }
                }
            }
        }
    }

    // エネミー（ベスク）
    private void AIBsk()
    {
        // --------------------
        // 探索状態
        if (Situation == EnemyBase.Situations.Find)
        {
            // 索敵戦術
            SetTactics(EnemyBase.EnTactics.B_Active);
        }
        else if (Situation == EnemyBase.Situations.Lost)
        {
            // Apart from this 2 and its own selector, AIBsk follows the same steps as AINat.
            if (GetTactics() != EnemyBase.EnTactics.S_RTB)
            {
                // RTB確定
                ReserveRTB(2f);
            }
        }

        // --------------------
        // 自機を見つけている
        if (enemyCtrl.FlagFindPL == true)
        {
            // 攻撃を選択
            if (TimerResetNext <= 0)
            {
                AIAtkSelectBsk();
            }

            // ----------
            // 攻撃の発動チェック
            if (CheckSetAtk() == true)
            {
                TimerResetNext = 0;

            }
            else
            {
                // ----------
                // 移動の開始チェック
                // 通常状態の時
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    // 相手を向く
                    objPLSeek.OrientedPlayer();

                    // 接近戦術（プレイヤーにいきなり攻撃はしない）
                    if (GetTactics() == EnemyBase.EnTactics.B_Active)
                    {
                        // 動く
                        AiMove = EnemyBase.EnMove.move;
                    }
                    else
                    {
                        // 止まる
                        AiMove = EnemyBase.EnMove.wait;
                    }
                }
            }
        }
    }

    // エネミー（カウ）
    private void AICow()
    {
        // --------------------
        // 探索状態
        if (Situation == EnemyBase.Situations.Find)
        {
            // 回避戦術
            SetTactics(EnemyBase.EnTactics.B_Passive);
        }
        else if (Situation == EnemyBase.Situations.Lost)
        {
            // COW starts in B_Passive rather than B_Active when searching, and passes 1 to
            // ReserveRTB.
            if (GetTactics() != EnemyBase.EnTactics.S_RTB)
            {
                // RTB確定
                ReserveRTB(1f);
            }
        }

        // --------------------
        // 自機を見つけている
        if (enemyCtrl.FlagFindPL == true)
        {
            // 攻撃を選択
            if (TimerResetNext <= 0)
            {
                // AIAtkSelectCow can set B_Leave when the player is close, and the movement branch
                // below acts on it.
                AIAtkSelectCow();
            }

            // ----------
            // 攻撃の発動チェック
            if (CheckSetAtk() == true)
            {
                TimerResetNext = 0;

            }
            else
            {
                // ----------
                // 移動の開始チェック
                // 通常状態の時
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    // Only the COW selector sets B_Leave: the enemy turns its back to the player
                    // and moves, walking away instead of approaching.
                    if (GetTactics() == EnemyBase.EnTactics.B_Leave)
                    {
                        // 逆をむく
                        objPLSeek.OrientedPlayerRe();

                        // 動く
                        AiMove = EnemyBase.EnMove.move;
                    }
                    else
                    {
                        // 相手を向く
                        objPLSeek.OrientedPlayer();

                        // 接近戦術（プレイヤーにいきなり攻撃はしない）
                        if (GetTactics() == EnemyBase.EnTactics.B_Active)
                        {
                            // 動く
                            AiMove = EnemyBase.EnMove.move;
                        }
                        else
                        {
                            // 止まる
                            AiMove = EnemyBase.EnMove.wait;
                        }
                    }
                }
            }
        }
    }

    // エネミー（スカウト）
    private void AIScm()
    {
        // --------------------
        // 探索状態
        if (Situation == EnemyBase.Situations.Find)
        {
            // 接近戦術（取り逃がしたくないのでウロウロはせずずっと探す）
            SetTactics(EnemyBase.EnTactics.B_Active);
        }
        else if (Situation == EnemyBase.Situations.Lost)
        {
            // Same flow as AINat, including the 1.5 here; only the selector called below differs.
            if (GetTactics() != EnemyBase.EnTactics.S_RTB)
            {
                // RTB確定
                ReserveRTB(1.5f);
            }
        }

        // --------------------
        // 自機を見つけている
        if (enemyCtrl.FlagFindPL == true)
        {
            // 攻撃を選択
            if (TimerResetNext <= 0)
            {
                AIAtkSelectScm();
            }

            // ----------
            // 攻撃の発動チェック
            if (CheckSetAtk() == true)
            {
                TimerResetNext = 0;

            }
            else
            {
                // ----------
                // 移動の開始チェック
                // 通常状態の時
                if (enemyCtrl.State == BasePECtrl.States.Normal)
                {
                    // 相手を向く
                    objPLSeek.OrientedPlayer();

                    // 接近戦術（プレイヤーにいきなり攻撃はしない）
                    if (GetTactics() == EnemyBase.EnTactics.B_Active)
                    {
                        // 動く
                        AiMove = EnemyBase.EnMove.move;
                    }
                    else
                    {
                        // 止まる
                        AiMove = EnemyBase.EnMove.wait;
                    }
                }
            }
        }
    }

    // 攻撃選択（通常）
    private void AIAtkSelectNat()
    {
        // ゾーン
        int enmZone = 0;

        // 乱数（0～99）
        int randNum = Random.Range(0, 100);

        // NEXT攻撃には、自分を見つけてるかどうかチェック
        if (objPLSeek.CheckPlayerFindMe() == true)
        {
            // こっちを見ている
            SetTactics(EnemyBase.EnTactics.B_Passive);
        }
        else
        {
            // AINat's movement reads this: B_Passive, set when CheckPlayerFindMe is true, makes
            // the enemy wait, and B_Active makes it move.
            SetTactics(EnemyBase.EnTactics.B_Active);
        }

        // ゾーン0（上から3つ目までの敵）
        if (enmZone == 0)
        {
            // Three distance bands: beyond the dive's RangeMax plus 0.1 it always queues diveQ,
            // beyond the hammer's RangeMax plus 1 it mixes dive and hammer, and closer in it adds
            // ltBs.
            if (objPLSeek.Distance > (EA_01.RangeMax + 0.1f))
            {
                // 急降下（遠い）
                TimerResetNext = 0.5f;
                // The short 0.5 hold lets a distant enemy reroll soon after it closes the gap.
                indexNextAttck = (int)EnAtkInd.diveQ; ;
            }
            else if (objPLSeek.Distance > (EA_02.RangeMax + 1f))
            {
                // 急降下とハンマー
                TimerResetNext = Random.Range(0.9f, 2f);
                // randNum runs 0 to 99: 0–74 picks dive and 75–99 hammer, so a roll of 80 gives
                // hammer.
                if (randNum < 75)
                {
                    // 急降下（75%）
                    indexNextAttck = (int)EnAtkInd.dive;
                }
                else
                {
                    // ハンマー（25%）
                    indexNextAttck = (int)EnAtkInd.hammer;
                }
            }
            else
            {
                // 急降下とハンマー
                TimerResetNext = Random.Range(0.8f, 1.8f);
                // Cumulative thresholds: 0–14 dive, 15–74 hammer, 75–99 ltBs; a roll of 50 gives
                // hammer, 90 gives ltBs.
                if (randNum < 15)
                {
                    // 急降下（15%）
                    indexNextAttck = (int)EnAtkInd.dive;
                }
                else if (randNum < 75)
                {
                    // ハンマー（60%）
                    indexNextAttck = (int)EnAtkInd.hammer;
                }
                else
                {
                    // 地上離脱（25%）
                    indexNextAttck = (int)EnAtkInd.ltBs;
                }
            }
        }
    }

    // 攻撃選択（ベスク）
    private void AIAtkSelectBsk()
    {
        // ゾーン
        int enmZone = 0;

        // 乱数（0～99）
        int randNum = Random.Range(0, 100);

        // NEXT攻撃には、自分を見つけてるかどうかチェック
        if (objPLSeek.CheckPlayerFindMe() == true)
        {
            // こっちを見ている
            SetTactics(EnemyBase.EnTactics.B_Passive);
        }
        else
        {
            // BSK uses the same bands and hold times as NAT but leans toward dive: 80/20 in the
            // middle band and 35/45/20 up close.
            SetTactics(EnemyBase.EnTactics.B_Active);
        }

        // ゾーン0（上から3つ目までの敵）
        if (enmZone == 0)
        {
            if (objPLSeek.Distance > (EA_01.RangeMax + 0.1f))
            {
                // 急降下（遠い）
                TimerResetNext = 0.5f;
                indexNextAttck = (int)EnAtkInd.diveQ; ;
            }
            else if (objPLSeek.Distance > (EA_02.RangeMax + 1f))
            {
                // 急降下とハンマー
                TimerResetNext = Random.Range(0.9f, 2f);
                if (randNum < 80)
                {
                    // 急降下（80%）
                    indexNextAttck = (int)EnAtkInd.dive;
                }
                else
                {
                    // ハンマー（20%）
                    indexNextAttck = (int)EnAtkInd.hammer;
                }
            }
            else
            {
                // 急降下とハンマー
                TimerResetNext = Random.Range(0.8f, 1.8f);
                // 0–34 dive, 35–79 hammer, 80–99 ltBs; a roll of 20 gives dive here but hammer in
                // AIAtkSelectNat.
                if (randNum < 35)
                {
                    // 急降下（35%）
                    indexNextAttck = (int)EnAtkInd.dive;
                }
                else if (randNum < 80)
                {
                    // ハンマー（45%）
                    indexNextAttck = (int)EnAtkInd.hammer;
                }
                else
                {
                    // 地上離脱（20%）
                    indexNextAttck = (int)EnAtkInd.ltBs;
                }
            }
        }
    }

    // 攻撃選択（カウ）
    private void AIAtkSelectCow()
    {
        // ゾーン
        int enmZone = 0;

        // 乱数（0～99）
        int randNum = Random.Range(0, 100);

        // NEXT攻撃には、自分を見つけてるかどうかチェック
        if (objPLSeek.Distance <= (EA_02.RangeMax + 1f))
        {
            // 逃げ戦術
            SetTactics(EnemyBase.EnTactics.B_Leave);
        }
        else if (objPLSeek.CheckPlayerFindMe() == true)
        {
            // こっちを見ている
            SetTactics(EnemyBase.EnTactics.B_Passive);
        }
        else
        {
            // Distance is tested before CheckPlayerFindMe, so a player within the hammer's
            // RangeMax plus 1 always sets B_Leave, whichever way they face.
            SetTactics(EnemyBase.EnTactics.B_Active);
        }

        // ゾーン0（上から3つ目までの敵）
        if (enmZone == 0)
        {
            // COW has only two bands and never queues ltBs. Its holds are much shorter, 0.2 or
            // 0.4–0.6, so it rerolls more often.
            if (objPLSeek.Distance > (EA_01.RangeMax + 0.1f))
            {
                // 急降下（遠い）
                TimerResetNext = 0.2f;
                indexNextAttck = (int)EnAtkInd.diveQ; ;
            }
            else
            {
                // 急降下とハンマー
                TimerResetNext = Random.Range(0.4f, 0.6f);
                // 0–39 dive, 40–99 hammer; a roll of 55 gives hammer.
                if (randNum < 40)
                {
                    // 急降下（40%）
                    indexNextAttck = (int)EnAtkInd.dive;
                }
                else
                {
                    // ハンマー（60%）
                    indexNextAttck = (int)EnAtkInd.hammer;
                }
            }
        }
    }

    // 攻撃選択（スカウト）
    private void AIAtkSelectScm()
    {
        // ゾーン
        int enmZone = 0;

        // 乱数（0～99）
        int randNum = Random.Range(0, 100);

        // 接近戦術
        SetTactics(EnemyBase.EnTactics.B_Active);

        // ゾーン0（上から3つ目までの敵）
        if (enmZone == 0)
        {
            // SCM never turns passive. Its bands and percentages match NAT, with slightly shorter
            // holds of 0.8–1.8 and 0.7–1.5.
            if (objPLSeek.Distance > (EA_01.RangeMax + 0.1f))
            {
                // 急降下（遠い）
                TimerResetNext = 0.5f;
                indexNextAttck = (int)EnAtkInd.diveQ; ;
            }
            else if (objPLSeek.Distance > (EA_02.RangeMax + 1f))
            {
                // 急降下とハンマー
                TimerResetNext = Random.Range(0.8f, 1.8f);
                if (randNum < 75)
                {
                    // 急降下（75%）
                    indexNextAttck = (int)EnAtkInd.dive;
                }
                else
                {
                    // ハンマー（25%）
                    indexNextAttck = (int)EnAtkInd.hammer;
                }
            }
            else
            {
                // 急降下とハンマー
                TimerResetNext = Random.Range(0.7f, 1.5f);
                if (randNum < 15)
                {
                    // 急降下（15%）
                    indexNextAttck = (int)EnAtkInd.dive;
                }
                else if (randNum < 75)
                {
                    // ハンマー（60%）
                    indexNextAttck = (int)EnAtkInd.hammer;
                }
                else
                {
                    // 地上離脱（25%）
                    indexNextAttck = (int)EnAtkInd.ltBs;
                }
            }
        }
    }

    // 攻撃の発動チェック
    private bool CheckSetAtk()
    {
        // 仕込んでる攻撃の情報チェック
        float   rangeMax = 0;
        // Becomes TimerAct when the attack fires.
        float   timeAll = 0;
        // Turns true only when the player is within rangeMax and either this is SCM or
        // CheckPlayerFindMe is false. Otherwise the attack stays queued and the caller keeps
        // steering movement.
        bool    checkFlag = false;
        // Reads range and total time from the ElemAtk matching the queued index; any other index
        // fires nothing.
        if (indexNextAttck == (int)EnAtkInd.dive)
        {
            rangeMax    = EA_01.RangeMax;
            timeAll     = EA_01.TimeAll;
        }
        else if(indexNextAttck == (int)EnAtkInd.diveQ)
        {
            rangeMax    = EA_01Q.RangeMax;
            timeAll     = EA_01Q.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.hammer)
        {
            rangeMax    = EA_02.RangeMax;
            timeAll     = EA_02.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.ltBs)
        {
            rangeMax    = EA_02.RangeMax;
            timeAll     = EA_02.TimeAll;
        }
        else
        {
            // その他）攻撃は発動しない
            return false;
        }

        // 範囲チェック
        if (objPLSeek.CheckPlayerFind(rangeMax) == true)
        {
            // 奇襲が出来る場合
            if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
            {
                // スカウトの時は奇襲が強いので取り逃がしたくないので気付かれても発動する
                checkFlag = true;
            }
            else
            {
                // 攻撃の射程にいる場合
                if (objPLSeek.CheckPlayerFindMe() == false)
                {
                    // 相手が自分を見ていなければ発動する（見ている時は後ろから発動はされない）
                    checkFlag = true;
                }
            }
        }

        // チェック成功
        if (checkFlag == true)
        {
            // 自分の移動情報を全停止
            objWAtk.WoakAtkPre();

            // 攻撃
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            // Movement is set to wait for the attack's duration, and TimerAct takes the attack's
            // total time.
            AiMove      = EnemyBase.EnMove.wait;
            TimerAct    = timeAll;

            // 移動させたくないので、攻撃発動したらフラグオンにして動ても移動値をいじらない様にしとく
            flagSetRun = true;
        }

        // True means the state is now Attck and WorkAttck takes over; false sends the caller into
        // its movement branch.
        return checkFlag;
    }

    // 行動終了
    private void EndAct()
    {
        // 逃げ切られたらRTBさせる
        if (enemyCtrl.FlagFindPL == false)
        {
            // RTB確定
            ReserveRTB(0.5f);
        }

        // 攻撃状態を終了させる
        enemyCtrl.SetState(BasePECtrl.States.Normal);

        // 召喚攻撃に関する処理は、数少し停滞して続きをするようにしとく
        if (flagSummon == true)
        {
            // 敵を召喚した時、マネージャがタイマーを持っているので、少し停滞して続きをするように修正する
            TimerAct = 0.4f;
        }
    }

    // 攻撃情報設定
    private void SetAtkInfo()
    {
        // --------------------
        // 攻撃情報

        // 急降下
        ObjWAtk.AtkInfo             atkInfo;
        // Each AtkInfo holds its steps in ListAction in the order added, and each finished AtkInfo
        // is appended to objWAtk.ListAtkInfo.
        atkInfo         = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_IV_DIVE, ObjWAtk.Kinds.move));
        // Through is switched on for the dash and off again after a 0.18 wait, bracketing the fast
        // SPEED_IV_DIVE move and the effect spawn.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSmkAtk01, new Vector2(0, -0.1f), EA_01.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.18f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        // Subtracting the 0.18 already waited makes the two waits after the effect add up to
        // TimeAftEfc + TimeRest, the single wait the hammer uses.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest - 0.18f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        // diveQ repeats the dive steps with EA_01Q's data, plus a pictGain02 step right after the
        // animation.
        atkInfo = new ObjWAtk.AtkInfo();
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01Q.AnmAtkInt));
        // PI_GAIN02 has already been set up by SetPictInfo, which Start calls before SetAtkInfo.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01Q.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_IV_DIVE, ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSmkAtk01, new Vector2(0, -0.1f), EA_01Q.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.18f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01Q.TimeAftEfc + EA_01Q.TimeRest - 0.18f));
        objWAtk.ListAtkInfo.Add(atkInfo);

        // ハンマー
        atkInfo = new ObjWAtk.AtkInfo();
        // No move step, so the hammer strikes in place; the sound object is passed right after the
        // animation.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seHammar));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSmkAtk02, new Vector2(1.1f, -0.5f), EA_02.FEfcInfo));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);

        // 地上離脱
        atkInfo = new ObjWAtk.AtkInfo();
        // ltBs has no animation or effect step. It is just the SPEED_IV_LTBS move, opposite in x
        // sign to the dive's 17.5, followed by a wait of EA_03.TimeRest.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_IV_LTBS, ObjWAtk.Kinds.move));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);
    }

    // グラフィック情報初期化
    private void SetPictInfo()
    {
        // 急降下Q
        PI_GAIN02.Init(new Vector2(0, -0.2f), 0, 0.283f, false);
    }

    // RTBポジションを変える
    public void SetPosRTBtoGO(float posX)
    {
        // Only x is replaced; the y of PosStart is kept.
        PosStart = new Vector2(posX, PosStart.y);
    }

    // 召喚敵用（タイマーをセットできるようにした）
    public void SetSummon(float time)
    {
        // 敵を召喚した時、マネージャがタイマーを持っているので、少し停滞して続きをするように修正する
        TimerAct = time;
        // The flag also halves HP in Start and sets TimerAct to 0.4 in EndAct. Call this before
        // Start runs, or the HP cut does not apply.
        flagSummon = true;
    }

}
