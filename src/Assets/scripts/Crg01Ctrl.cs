/*
 * Drives one enemy that starts invisible and passable, reveals itself once the player is found
 * inside a distance band, opens with an electric attack, and then runs the usual find, chase and
 * attack loop. Each frame, Update either runs the hidden routine or, when UpdateEx allows, picks
 * an attack in Normal state, moves, and returns to Normal when WorkAttck reports the attack
 * finished. The AI randomly sets indexNextAttck, and CheckSetAtk starts that attack only once the
 * player is within its range. The SCM variant reveals at a closer band, swings less often and
 * waits longer before returning to base.
 */
using UnityEngine;

public class Crg01Ctrl : EnemyBase
{

	//=========================================================================
	// 固定値
	//=========================================================================
	// 基本情報
	private static readonly float MAX_HP = 65;				// HP
	private static readonly float TIME_WARNING = 5.0f;      // 警戒バー表示時間
	// 体表示
	private static readonly float TIME_ANM_DMG  = 0.433f;   //被弾アニメーション時間
	// 移動
	private static readonly float FORCE_RUN = 98f;
	private static readonly float SPEED_MAX_RUN = 3.2f;		// 最高速度
	// その他
	private static readonly ElemAtk EA_02 = new ElemAtk(0, 0.717f, 0.517f, 0.75f, 2.3f, 0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(4f, 0f), 32f, EfcData.StopPwrs.heavy, true));
	/// <summary>
	/// Supplies only the range and total time for the wait01 choice; the wait entry built in
	/// SetAtkInfo takes its timings from EA_02 instead.
	/// </summary>
	private static readonly ElemAtk EA_03 = new ElemAtk(-1, 0f, 0f, 0.1f, 0f, 0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(4f, 0f), 20f, EfcData.StopPwrs.heavy, true));
	/// <summary>
	/// Electric attack, started only from WorkHide at the end of the reveal. The AI selection never
	/// picks it.
	/// </summary>
	private static readonly ElemAtk EA_01 = new ElemAtk(0, 0f, 0f, 0f, 0f, 0f, new EfcData.EfcInfo(EfcData.attribute.elec, ObjShake.Impacts.low, Vector2.zero, 15f, EfcData.StopPwrs.light, true));

	//=========================================================================
	// 列挙型
	//=========================================================================
	private enum EnAtkInd {
		/// <summary>
		/// Used as int values of indexNextAttck. SetAtkInfo adds one objWAtk entry per value, in
		/// this same order.
		/// </summary>
		elc, sks, wait01
	}
	//=========================================================================
	// public
	//=========================================================================
	public GameObject sdw;						// 影
	//エフェクト
	public GameObject efcKrgAtk1;				//攻撃①前振り
	public GameObject efcKrgSks;				//攻撃②
	//SE
	public GameObject seSwing2;
	//=========================================================================
	// private
	//=========================================================================
	// 影
	private SdwCtrl scSdwCtrl;
	/// <summary>
	/// While above zero, the AI keeps the current indexNextAttck instead of re-rolling. It is
	/// zeroed whenever an attack starts.
	/// </summary>
	private float TimerResetNext;   //次行動探査の間合い
    /// <summary>
    /// Reveal band: x is the minimum and y the maximum player distance, both inclusive.
    /// </summary>
    private Vector2 rangeIn;
    private bool flagIn = false;

	//=========================================================================
	// Start
	//=========================================================================
	void Start()
	{
		// Fetched first because ChType is read below to choose the reveal band.
		enemyCtrl = GetComponent<EnemyCtrl>();
		// 基本情報
		EnemyBase.BasicInfo info = new EnemyBase.BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN, new FindInfo(6f, 4f, 10.5f, 6.5f));
		Init(info);
		// その他
		if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            // For example, a player at distance 2.5 reveals an SCM unit, while one at 1.5 leaves
            // it hidden.
            rangeIn = new Vector2(2f, 3f);
        }
		else
        {
            rangeIn = new Vector2(2.6f, 3.6f);
        }
		scSdwCtrl = sdw.GetComponent<SdwCtrl>();
		// enemyCtrl.Init receives the shadow object, so sdw must be assigned before Start runs.
		enemyCtrl.Init(EnemyCtrl.Types.Heavy, MAX_HP, TIME_WARNING, sdw);
		objWAtk.Init();
		// 攻撃情報セット
		SetAtkInfo();
        //建物出現対応
        SetOnOff(false);
        scSdwCtrl.SetOnOff(false);
        gameObject.layer = NameLyr.EnemyPass;
    }
	//=========================================================================
	// Update
	//=========================================================================
	void Update() {
        //建物出現時は息を潜めて対処
        if (flagHide == true)
        {
            // The early return skips UpdateEx and all AI while hidden.
            WorkHide();
            return;
        }
        if (UpdateEx())
        {
            // The AI re-evaluates only after TimerAct has run out, so a running attack's timer
            // blocks new choices.
            if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0f)
            {
                CheckAI();
            }
            if (enemyCtrl.State == BasePECtrl.States.Normal)
            {
                WorkNormal();
            }
            else if (enemyCtrl.State == BasePECtrl.States.Attck)
            {
                // WorkAttck returning true marks the current attack as done, and EndAct restores
                // Normal state.
                if (WorkAttck())
                {
                    EndAct();
                }
            }
        }
    }
    //=========================================================================
    // 各アクション
    //=========================================================================
    /// <summary>
    /// 出現時行動
    /// </summary>
    private void WorkHide()
    {
        if (flagIn == false)
        {
            // Revealing needs both a find and the distance inside rangeIn; a player standing too
            // close does not trigger it.
            if (objPLSeek.CheckPlayerFind() && objPLSeek.Distance >= rangeIn.x && objPLSeek.Distance <= rangeIn.y)
            {
                flagIn = true;
                SetOnOff(true);
                scSdwCtrl.SetOnOff(true);
                // Fires the event animation with integer 0 for the reveal.
                GetComponent<Animator>().SetInteger(AnmTrg.EvtInt, 0);
                GetComponent<Animator>().SetTrigger(AnmTrg.EvtTrigger);
            }
        }
        else
        {
            // timerIn counts down only after the reveal; when it reaches zero, the unit leaves
            // hiding and starts the electric attack directly, without waiting for the AI.
            if (timerIn > 0)
            {
                timerIn -= Time.deltaTime;
                if (timerIn <= 0f)
                {
                    flagHide = false;
                    indexNextAttck = (int)EnAtkInd.elc;
                    SetAtk(EA_01.TimeAll);
                    gameObject.layer = NameLyr.Enemy;
                }
            }
        }
    }
    #region 建物出現
    /// <summary>
    /// Starts true, so every instance begins hidden and goes through WorkHide first.
    /// </summary>
    private bool flagHide = true;
    private float timerIn = 0.433f;
    #endregion
    /// <summary>
    /// 画像描画ON/OFF
    /// </summary>
    /// <param name="show"></param>
    private void SetOnOff(bool show)
    {
		if (show)
        {
            // Alpha 1 shows the sprite, and alpha 0 below hides it without disabling the renderer.
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
        }
		else
        {
            GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// AIチェック
    /// </summary>
    private void CheckAI()
	{
		if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            AIScm();
        }
		else
        {
            AINat();
        }
		// Counts down only on frames where CheckAI runs, which means in Normal state with TimerAct
		// expired.
		if (TimerResetNext > 0f) { TimerResetNext -= Time.deltaTime; }
	}
	/// <summary>
	/// AIチェック:ナット
	/// </summary>
	private void AINat()
	{
		// プレイヤーを発見していない場合
		if (Situation == Situations.Find)
		{
			// On finding the player, the unit turns active. On losing the player, it books a
			// return to base after 1.0 unless a return is already set.
			SetTactics(EnTactics.B_Active);
		}
		else if (Situation == Situations.Lost && GetTactics() != EnTactics.S_RTB)
		{
			ReserveRTB(1.0f);
		}
		// プレイヤー発見
		if (enemyCtrl.FlagFindPL)
		{
			// 攻撃選択
			if (TimerResetNext <= 0f) { AIAtkSelectNat(); }
			// 攻撃チェック
			if (CheckSetAtk()) { TimerResetNext = 0f; return; }
			// 通常時
			if (enemyCtrl.State == BasePECtrl.States.Normal)
			{
				// Reached only when no attack was started: the unit faces the player and moves
				// only if its tactics are B_Active.
				objPLSeek.OrientedPlayer();
				if (GetTactics() == EnTactics.B_Active)
				{
					AiMove = EnMove.move;
				}
				else
				{
					AiMove = EnMove.wait;
				}
			}
		}
	}
	/// <summary>
	/// AIチェック:スキャンモード
	/// </summary>
	private void AIScm()
	{
		// プレイヤーを発見していない場合
		if (Situation == Situations.Find)
		{
			SetTactics(EnTactics.B_Active);
		}
		else if (Situation == Situations.Lost&& GetTactics() != EnTactics.S_RTB)
		{
			// The SCM variant waits 1.5 before returning, compared with 1.0 for the other variant.
			ReserveRTB(1.5f);
		}
		// プレイヤー発見
		if (enemyCtrl.FlagFindPL)
		{
			// 攻撃選択
			if (TimerResetNext <= 0f) { AIAtkSelectScm(); }
			// 攻撃チェック
			if (CheckSetAtk()) { TimerResetNext = 0f; return; }
			// 通常時
			if (enemyCtrl.State == BasePECtrl.States.Normal)
			{
				objPLSeek.OrientedPlayer();
				if (GetTactics()== EnTactics.B_Active)
				{
					AiMove = EnMove.move;
				}
				else
				{
					AiMove = EnMove.wait;
				}
			}
		}
	}
	/// <summary>
	/// 攻撃選択 ナット
	/// </summary>
	private void AIAtkSelectNat()
	{
		// ランダム値
		int n = Random.Range(0, 100);
		// 探査状態にセット
		if (GetTactics() != EnTactics.B_Active)
		{
			SetTactics(EnTactics.B_Active);
		}
		// 探査時間
		TimerResetNext = Random.Range(0.8f, 2f);
		// n runs from 0 to 99, so sks is picked 80% of the time. The remaining 20% toggles, so
		// this branch never picks wait01 twice in a row.
		if (n < 80)
		{
			indexNextAttck = (int)EnAtkInd.sks;
		}
		else
		{
			if (indexNextAttck == (int)EnAtkInd.wait01)
			{
				indexNextAttck = (int)EnAtkInd.sks;
			}
			else
			{
				indexNextAttck = (int)EnAtkInd.wait01;
			}
		}
	}
	/// <summary>
	/// 攻撃選択 スキャンモード
	/// </summary>
	private void AIAtkSelectScm()
	{                
        // ランダム値
        int n = Random.Range(0, 100);
		// 探査状態にセット
		if (GetTactics() != EnTactics.B_Active)
		{
			SetTactics(EnTactics.B_Active);
		}
		// 探査時間
		TimerResetNext = Random.Range(0.8f, 1.8f);
		// For SCM, sks is picked 70% of the time, with a 0.8 to 1.8 re-roll window.
		if (n < 70)
		{
            indexNextAttck = (int)EnAtkInd.sks;
		}
		else
		{
			if (indexNextAttck == (int)EnAtkInd.wait01)
			{
                indexNextAttck = (int)EnAtkInd.sks;
			}
			else
			{
                indexNextAttck = (int)EnAtkInd.wait01;
			}
		}
	}
	/// <summary>
	/// 攻撃チェック
	/// </summary>
	/// <returns></returns>
	private bool CheckSetAtk()
	{
		// Returns true only when an attack was actually started this call.
		float atkRange = 0f;
		float timerAtk = 0f;
		bool atkWithIn = false;
        if (indexNextAttck == (int)EnAtkInd.sks)
		{
			atkRange = EA_02.RangeMax;
			timerAtk = EA_02.TimeAll;
		}
        else if (indexNextAttck == (int)EnAtkInd.wait01)
		{
			atkRange = EA_03.RangeMax;
			timerAtk = EA_03.TimeAll;
		}
		else
		{
			// elc, or any other index, is never started from here.
			return false;
		}
		// 攻撃射程チェック
		if (objPLSeek.CheckPlayerFind(atkRange))
		{
			atkWithIn = true;
		}
		// 攻撃セット
		if (atkWithIn)
		{
			// Uses the chosen attack's total time as TimerAct.
			SetAtk(timerAtk);
		}
		return atkWithIn;
	}
	/// <summary>
	/// 攻撃セット
	/// </summary>
	/// <param name="timerVal"></param>
	private void SetAtk(float timerVal)
	{
		// Puts the unit in attack state, stops movement, and blocks CheckAI until TimerAct
		// expires.
		objWAtk.WoakAtkPre();
		enemyCtrl.SetState(EnemyCtrl.States.Attck);
		AiMove = EnMove.wait;
		TimerAct = timerVal;
		flagSetRun = true;
	}
	/// <summary>
	/// 行動終了
	/// </summary>
	private void EndAct()
	{
		// If the player was lost during the attack, the unit books a return to base after 0.5.
		if (enemyCtrl.FlagFindPL == false)
		{
			ReserveRTB(0.5f);
		}
		enemyCtrl.SetState(EnemyCtrl.States.Normal);
	}
	/// <summary>
	/// 攻撃情報セット
	/// </summary>
	private void SetAtkInfo()
	{
		ObjWAtk.AtkInfo info;
		// 感電攻撃
		info = new ObjWAtk.AtkInfo();
        // Electric sequence: it waits, spawns the pre-swing effect slightly below the body, then
        // waits for the after-effect and rest time.
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcKrgAtk1, new Vector2(0f, -0.1f), EA_01.FEfcInfo));
        info.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(info);
		// スイングスパーク
		info = new ObjWAtk.AtkInfo();
		// Swing sequence: it sets the animation, waits, plays the swing sound, spawns the spark
		// 1.38 forward and 0.5 down, then waits.
		info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		info.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		info.ListAction.Add(new ObjWAtk.AtkAction(efcKrgSks, new Vector2(1.38f, -0.5f), EA_02.FEfcInfo));
		info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
		objWAtk.ListAtkInfo.Add(info);
		// スイング時待機
		info = new ObjWAtk.AtkInfo();
		// Wait entry: only a pause, lasting as long as the swing's after-effect plus rest.
		info.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
		objWAtk.ListAtkInfo.Add(info);
	}

}
