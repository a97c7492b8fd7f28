/*
 * Runs a two-phase boss enemy inside Unity. Start wires the components, builds one attack action
 * list per attack index and sets up scenario progress. While the boss object is in battle mode,
 * Update calls UpdateBttle, which branches on the enemy state. In Normal, a phase-specific
 * selector either queues an attack index in indexNextAttck or starts a charge or dodge through
 * SetCrg or SetDog, and CheckSetAtkCommon starts the queued attack once the player is in its
 * range. Charge, Dodge and Attck run until their worker reports completion, then EndAct records
 * the action and returns to Normal. Outside battle, Update drives the post-defeat return sequence
 * or just faces the player.
 */
using System.Collections.Generic;
using UnityEngine;

//==========================================================================================
// クラス概略：D・P、ボス戦
//==========================================================================================
public class Dp01Ctrl : EnemyBase
{
	/// <summary>
	/// Each value from Ice to Aura2 matches, in order, the [n] label of the entry SetAtkInfo adds
	/// to objWAtk.ListAtkInfo, so inserting or reordering values breaks that pairing. NoAtk has no
	/// entry. CheckSetAtkCommon returns false for it, so it means that nothing is queued.
	/// </summary>
	private enum EnAtkInd
	{// 攻撃インデックス
		Ice,
		IceQ,
		IceC,
		IceWS,
		Turara,
		Block,
		Block2,
		TYK,
		Kick,
		KickQ,
		IceC2,
		BDash,
		EPS,
		TYK2,
		TYK3,
		Aura1,
		Aura1Q,
		Aura2,
		NoAtk,
	}
	/// <summary>
	/// SetCrg reads this. NORMAL only starts the charge. BACK_S and BACK_L turn first and arm a
	/// cancel timer. FRONT_L arms the long timer without turning. AROUND enables player-loss
	/// cancelling. NO_CRG starts no charge and only clears the selection cooldown.
	/// </summary>
	private enum EnTypeCrg
	{// 次のチャージタイプ
		NORMAL,   // 通常
		BACK_S,   // 後方　近い
		BACK_L,   // 後方　遠い
		FRONT_L,  // 前方　遠い
		AROUND,   // 回り込み
		NO_CRG,   // 止まる
	}

	/// <summary>
	/// EndAct sets ATK, CRG or DOG, and the selectors' wait branches set WAIT. The selectors read
	/// it to avoid chaining, for example two charges in a row. NONE is the initial value.
	/// </summary>
	private enum EnBefAct
	{// 直前の行動
		NONE,
		ATK,
		CRG,
		DOG,
		WAIT,
	}

	/// <summary>
	/// Steps of the post-defeat handling in Update. Init starts the return tactic, Move waits for
	/// it to finish, and End stops any further handling. The field starts at Init because it is the
	/// first member.
	/// </summary>
	private enum EnOnDnf
	{// 死亡処置
		Init,
		Move,
		End,
	}

	/// <summary>
	/// SetEvent registers one progress entry for End + 1 (that is, 0) and one for each later value.
	/// t98 through t133 are 1 to 5, so t127 is 4, and SetEvent uses these numbers for its
	/// comparisons.
	/// </summary>
	private enum ScProg
	{// シナリオ進行度 (セーブ値) End+1=0:初回
		End = -1,
		t98 = 1,	// 戦闘
		t105,		// 勝利後 (WinBossで2)
		t106,
		t127,
		t133,
	}

	// 定数
	private static readonly float GUIDE_OFFSET_Y = 1.8f;
	/// <summary>
	/// Vertical offset handed to objData for the speech bubble at the end of Start.
	/// </summary>
	private static readonly float OFFSET_Y_MSG = 1.8f;
	/// <summary>
	/// Full HP at battle start. Update also resets HP to this value when Option.FlagSpecial is set.
	/// </summary>
	private static readonly float MAX_HP = 400f;
	/// <summary>
	/// The four HP thresholds below are only starting values. They are copied into maxHp1B, maxHp2A
	/// and maxHp2B, which Update may scale, and the AI always reads the copies.
	/// </summary>
	private static readonly float MAX_HP_1B = 300f;
	private static readonly float MAX_HP_2A = 200f;
	private static readonly float MAX_HP_2B = 100f;
	/// <summary>
	/// Charge, cancel and dodge durations, passed to objWDogCrg.SetElement in Start.
	/// </summary>
	private static readonly float TIME_CRG = 0.367f;
	private static readonly float TIME_CCL = 0.267f;
	private static readonly float TIME_DOG = 0.417f;
	/// <summary>
	/// Pause after an uncancelled first-phase charge, set by EndAct.
	/// </summary>
	private static readonly float TIME_STP = 0.317f;
	/// <summary>
	/// Damage reaction time, passed to the base class through BasicInfo.
	/// </summary>
	private static readonly float TIME_DMG = 0.267f;
	private static readonly float TIME_WARNING = 7f;
	private static readonly float DEST_CLOSE_PL = 5.5f;
	/// <summary>
	/// Run force and top speed. The first-phase speed goes into BasicInfo, and AIAttckSelect2nd
	/// switches to SPEED_MAX_RUN2 with the same force when the second phase begins.
	/// </summary>
	private static readonly float FORCE_RUN = 120f;
	private static readonly float SPEED_MAX_RUN = 3.4f;
	private static readonly float SPEED_MAX_RUN2 = 3.6f;
	private static readonly float SPEED_IV_CRG = 25f;
	/// <summary>
	/// Delays before a backward or forward charge cancels itself. SetCrg loads TimerCcl with one of
	/// them, and UpdateBttle raises flagCclStart when TimerCcl reaches zero.
	/// </summary>
	private static readonly float TIME_RSV_CCL_S = 0.075f;
	private static readonly float TIME_RSV_CCL_L = 0.155f;
	/// <summary>
	/// How long TimerAR stays positive. The long value is used after approaching attacks in EndAct,
	/// and the short value after the wait branches. While TimerAR is positive, CheckMoveReAct uses
	/// its more evasive odds.
	/// </summary>
	private static readonly float TIME_AR = 1.7f;
	private static readonly float TIME_AR_S = 0.7f;
	/// <summary>
	/// Cooldown loaded into TimerEPS when the EPS attack actually starts.
	/// </summary>
	private static readonly float TIME_EPS = 5f;

	// 攻撃情報
	private static readonly ElemAtk EA_01 = new ElemAtk(0, 0.517f, 0.267f, 0.7f, 2.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 27f, EfcData.StopPwrs.light, true));
	/// <summary>
	/// Each ElemAtk entry is read through RangeMax and TimeAll in CheckSetAtkCommon, through
	/// TimeRest in EndAct, and through AnmAtkInt, TimeSetEfc, TimeAftEfc and FEfcInfo in
	/// SetAtkInfo. EA_02, EA_09 and EA_16 serve the quick variants IceQ, KickQ and Aura1Q, next to
	/// EA_01, EA_08 and EA_15 for their normal forms.
	/// </summary>
	private static readonly ElemAtk EA_02 = new ElemAtk(0, 0.517f, 0.267f, 0.1f, 2.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 27f, EfcData.StopPwrs.light, true));
	private static readonly ElemAtk EA_03 = new ElemAtk(1, 0.683f, 0.433f, 0.82f, 4f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 35f, EfcData.StopPwrs.light, false));
	private static readonly ElemAtk EA_04 = new ElemAtk(2, 0.433f, 0f, 0.82f, 3.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 20f, EfcData.StopPwrs.light, true));
	private static readonly ElemAtk EA_05 = new ElemAtk(3, 0.433f, 0.1f, 0.72f, 7f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.4f, 0f), 20f, EfcData.StopPwrs.light, false));
	private static readonly ElemAtk EA_06 = new ElemAtk(4, 0.85f, 0.6f, 1.1f, 8f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2(0.6f, 0f), 40f, EfcData.StopPwrs.heavy, false));
	private static readonly ElemAtk EA_07 = new ElemAtk(3, 0.433f, 0.1f, 0.7f, 7.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, new Vector2(0.3f, 0f), 7f, EfcData.StopPwrs.light, false));
	private static readonly ElemAtk EA_08 = new ElemAtk(5, 0.617f, 0.367f, 0.8f, 3f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2(0f, 0f), 35f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk EA_09 = new ElemAtk(5, 0.617f, 0.367f, 0.1f, 4f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2(0f, 0f), 35f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk EA_10 = new ElemAtk(8, 0.993f, 0.683f, 0.8f, 5f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 50f, EfcData.StopPwrs.heavy, false));
	private static readonly ElemAtk EA_11 = new ElemAtk(6, 0.817f, 0.417f, 1f, 5f, 0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 20f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk EA_12 = new ElemAtk(7, 0.517f, 0.317f, 0.4f, 5.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 20f, EfcData.StopPwrs.light, true));
	/// <summary>
	/// Effect data for the second effect of the EPS action list. It has no timings of its own
	/// because that list reuses EA_12's.
	/// </summary>
	private static readonly EfcData.EfcInfo EFC_INFO_EPS = new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 10f, EfcData.StopPwrs.light, false);
	private static readonly ElemAtk EA_13 = new ElemAtk(3, 0.433f, 0.15f, 0.7f, 8.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, Vector2.zero, 7f, EfcData.StopPwrs.light, false));
	private static readonly ElemAtk EA_14 = new ElemAtk(4, 0.85f, 0.6f, 1f, 7.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, Vector2.zero, 7f, EfcData.StopPwrs.light, false));
	private static readonly ElemAtk EA_15 = new ElemAtk(0, 0.517f, 0.267f, 0.75f, 4.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2(0.1f, 0f), 27f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk EA_16 = new ElemAtk(0, 0.517f, 0.267f, 0.1f, 4.5f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2(0.1f, 0f), 27f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk EA_17 = new ElemAtk(2, 0.433f, 0.067f, 1.2f, 4.8f, 0f, new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2(0.1f, 0f), 20f, EfcData.StopPwrs.heavy, true));

	/// <summary>
	/// Shadow object. Its SdwCtrl goes to objData, and the object itself is passed to
	/// enemyCtrl.Init.
	/// </summary>
	public GameObject sdw;          // 影オブジェクト
	/// <summary>
	/// These two are registered with objBoss in Start as objects to switch off when the battle
	/// starts.
	/// </summary>
	public GameObject evRangeR;
	public GameObject evRangeL;
	/// <summary>
	/// Holds the DpAuraCtrl whose animation CheckSetAtkCommon, SetDog, SetCrg and EndAct switch. It
	/// is shown when the second phase begins and hidden when the defeat sequence starts.
	/// </summary>
	public GameObject goAura;
	// エフェクト
	public GameObject efcIce_E;
	/// <summary>
	/// Effect prefabs set in the inspector and placed into the action lists by SetAtkInfo with
	/// per-attack offsets.
	/// </summary>
	public GameObject efcIceBig_E;
	public GameObject efcIceBig2_E;
	public GameObject efcIce02_E;
	public GameObject efcIce02Big_E;
	public GameObject efcTrr;
	public GameObject efcTyk;
	public GameObject efcTyk2;
	public GameObject efcTykSP;
	public GameObject efcKick;
	public GameObject efcDpBD;
	public GameObject efcSzEPS;
	public GameObject efcEctPls_E;
	public GameObject efcAura1;
	public GameObject efcAura2;
	// 予兆
	public GameObject pictGain01;
	/// <summary>
	/// Warning-sign objects, shown through the PI_ settings below before the slower attacks.
	/// </summary>
	public GameObject pictGain01R;
	public GameObject pictGain02;
	// SE
	public GameObject seSwing1;
	/// <summary>
	/// Sound objects that SetAtkInfo inserts into the action lists next to their effects.
	/// </summary>
	public GameObject seSwing2;
	public GameObject seIceberg;

	// 予兆情報
	private PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
	/// <summary>
	/// Filled by SetPictInfo, which Start calls before SetAtkInfo, so these objects are initialised
	/// before the action lists refer to them.
	/// </summary>
	private PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();
	private PictData.PictInfo PI_GAIN01B_H = new PictData.PictInfo();
	private PictData.PictInfo PI_GAIN01B_V = new PictData.PictInfo();
	private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();
	
	// boolプロパティ
	private bool flagAIModeB
	{
		get
		{
			// True in two HP bands: at or below maxHp1B but above maxHp2A, or at or below maxHp2B.
			// With the unscaled 300/200/100, HP 250 gives true, HP 150 gives false and HP 80 gives
			// true. CheckSetAtkCommon gives the boss armor for any attack started while this is
			// true.
			return (enemyCtrl.Hp <= maxHp1B && enemyCtrl.Hp > maxHp2A) || enemyCtrl.Hp <= maxHp2B;
		}
	}

	// ローカル変数
	private ObjBoss objBoss;                    // オブジェクト情報：ボス
	/// <summary>
	/// Reference to the event component. SetEvent initialises it and feeds it the scenario progress
	/// list.
	/// </summary>
	private ObjEvent objEvent;                  // オブジェクト情報：イベント
	private Animator animator;                 // アニメーター
	private ObjWDogCrg objWDogCrg;              // ステート実装物：突進情報
	private SdwCtrl scSdw;                      // スプライト制御
	private DpAuraCtrl scDpAura;                // 制御：ダークプリヴェール
	/// <summary>
	/// Unscaled copies of the HP thresholds. Update multiplies all three by Option.CoefModeEnmHP
	/// once at battle start when Option.FlagSpecial is set.
	/// </summary>
	private float maxHp1B = MAX_HP_1B;          // HP：第1AI・第2モード 移行値
	private float maxHp2A = MAX_HP_2A;          // HP：第1AI・停止2回	移行値
	private float maxHp2B = MAX_HP_2B;          // HP：第2回　			移行値
	/// <summary>
	/// Cooldown before the selector may choose again. It is decremented only inside CheckAI, so it
	/// pauses whenever the state is not Normal or TimerAct is still positive. SetDog, SetCrg and a
	/// started attack reset it to 0.
	/// </summary>
	private float TimerResetNext;               // タイマー：次の攻撃
	/// <summary>
	/// Makes the very first first-phase selection start the snowstorm and a short backward charge
	/// instead of rolling.
	/// </summary>
	private bool flag1stAtk = true;             // AIフラグ：1回目の攻撃か
	/// <summary>
	/// Ensures the second-phase setup in AIAttckSelect2nd runs once.
	/// </summary>
	private bool flag2ndAIInit;					// 初期化しているかフラグ
	/// <summary>
	/// Arms CheckMoveReAct. It is cleared when the reaction roll chooses to do nothing. It is set
	/// again by each selection, by the wait branches, by EndAct after approaching attacks and on
	/// stun recovery.
	/// </summary>
	private bool flagMoveReAct = true;          // AIフラグ：移動後の反応をするか
	/// <summary>
	/// Allows one anti-dash reaction per action. CheckAntiDash clears it on trigger, and only
	/// EndAct sets it again.
	/// </summary>
	private bool flagAD = true;                 // ボス特殊行動：アンチダッシュ
	/// <summary>
	/// flagCcl is the cancel value handed to WorkCrg during the current charge. flagCclStart is the
	/// timer-driven request that turns it on. flagCrgPLSeek lets an AROUND charge cancel when it
	/// loses the player.
	/// </summary>
	private bool flagCcl;                       // AIフラグ：チャージキャンセル
	private bool flagCclStart;                  // AIフラグ：チャージキャンセル開始
	private bool flagCrgPLSeek;					// AIフラグ：主人公探査を行う
	private float TimerCcl;                     // タイマー：チャージキャンセル実行
	/// <summary>
	/// Value passed to objWDogCrg.WorkDog. It is 0, or objData.FlagLR cast to int for a forward
	/// dodge.
	/// </summary>
	private int valDogKey;                      // 値：行動キー
	/// <summary>
	/// Accumulates frame time up to 0.1 and then restarts, so CheckMoveReAct runs about once every
	/// 0.1 s while the state is Normal.
	/// </summary>
	private float TimerMoveReAct;               // タイマー：移動したときの反応
	private EnOnDnf flagSetDnfPos;				// フラグ：死亡処置の位置補正
	/// <summary>
	/// Set when a quick variant starts. The next selection consumes it to try a follow-up attack.
	/// </summary>
	private bool flagCombo;						// フラグ：コンボ中
	private EnBefAct befAct;                    // 直前の行動
	/// <summary>
	/// Counts down in UpdateBttle. While it is positive, CheckMoveReAct picks from its more evasive
	/// table.
	/// </summary>
	private float TimerAR;                      // タイマー：アンチリアクトを行う時間
	private float TimerEPS;                      // タイマー：EPSの使用間隔
	/// <summary>
	/// Guards the one-time HP setup done on the first battle frame in Update.
	/// </summary>
	private bool flagBtlStart;                  // フラグ：戦闘開始済み

	//==========================================================================================
	// [Start] 
	//==========================================================================================
	private void Start()
	{
		// The enemy control is fetched first. The base Init call and every later enemyCtrl call in
		// Start work through this reference.
		enemyCtrl = GetComponent<EnemyCtrl>();
		// The damage time, run force and first-phase top speed go to the base class. Phase two
		// later changes only the speed.
		BasicInfo basicInfo = new BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
		Init(basicInfo);

		// 処理まとめ
		gameObject.layer = NameLyr.Picture;

		// 大元取得
		objWDogCrg = GetComponent<ObjWDogCrg>();
		// The boss and event components are fetched here and initialised further down. SetEvent
		// depends on objEvent being set.
		objBoss = GetComponent<ObjBoss>();
		objEvent = GetComponent<ObjEvent>();


		// 制御取得
		scSdw = sdw.GetComponent<SdwCtrl>();
		// The aura control is taken from goAura while the object may still be inactive. The
		// object's visibility is toggled later, in AIAttckSelect2nd and Update.
		animator = GetComponent<Animator>();
		scDpAura = goAura.GetComponent<DpAuraCtrl>();
		scDpAura.Init(objData);
		// 大元初期化
		objEvent.Init(NameEObj.Dp);
		// Starts as a normal boss type with no anti-hit movement. AIAttckSelect2nd switches the
		// type to HBoss and sets anti-hit movement to Little.
		enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.None, 0, sdw);
		objWDogCrg.Init();
		// The dodge, charge and cancel durations and the charge speed constant are passed in
		// order, together with an extra value of 1.5.
		objWDogCrg.SetElement(TIME_DOG, TIME_CRG, TIME_CCL, SPEED_IV_CRG, 1.5f);
		objWAtk.Init();
		// Registers the boss bar name and the close-to-player distance. SetFlagNextBar follows
		// right after, and the second phase calls ResetBossBar.
		objBoss.Init(BossBarCtrl.BossNames.dp, DEST_CLOSE_PL, 0);
		objBoss.SetFlagNextBar();
		// 各攻撃情報設定
		SetPictInfo();
		// Must come after SetPictInfo, because the action lists take the PI_ objects. Each added
		// entry's position must match its EnAtkInd value.
		SetAtkInfo();
		// 影設定
		scSdw.SetOffsetRightX(-0.07f);
		// objData keeps the shadow control so its left/right side can follow the character's
		// facing. The next call sets the starting side.
		objData.SetScSdw(scSdw);
		scSdw.SetLR(objData.FlagLeft);
		// 戦闘開始時に起動がオフにするギミック
		objBoss.AddStartActOffList(evRangeR);
		// The range objects are turned off when the battle begins, according to the list name.
		objBoss.AddStartActOffList(evRangeL);
		// イベント設定
		SetEvent();

		// 吹き出しオフセット設定
		objData.SetOffsetYMsg(OFFSET_Y_MSG);
	}

	//==========================================================================================
	// [Update] 更新処理
	//==========================================================================================
	/// <summary>
	/// 更新処理
	/// </summary>
	private void Update()
	{
		// Battle logic runs only while objBoss reports battle mode and the enemy is not in
		// DontFight. The Move step of the defeat sequence sets DontFight, so the battle branch
		// cannot resume afterwards.
		if (objBoss.FlagBattleMode && enemyCtrl.State != BasePECtrl.States.DontFight)
		{
			// Runs once on the first battle frame, not in Start, so that Option values are read
			// when the fight actually begins.
			if(!flagBtlStart)
			{
				flagBtlStart = true;
				if(Option.FlagSpecial)
				{
					// In the special mode, HP is reset to MAX_HP, and all three phase thresholds
					// are scaled by the same coefficient. For example, a coefficient of 2 gives
					// 600, 400 and 200.
					enemyCtrl.SetHpAndMaxHp(MAX_HP);
					maxHp1B = MAX_HP_1B * Option.CoefModeEnmHP;
					maxHp2A = MAX_HP_2A * Option.CoefModeEnmHP;
					maxHp2B = MAX_HP_2B * Option.CoefModeEnmHP;
				}
			}
			UpdateBttle();
		}
		else
		{
			// After defeat, the boss is walked back by a return tactic. When the sequence reaches
			// End, this branch stops running and the else branch is also skipped, because
			// FlagOnDnf stays true.
			if (objBoss.FlagOnDnf && flagSetDnfPos != EnOnDnf.End)
			{
				switch(flagSetDnfPos)
				{
					case EnOnDnf.Init:
						// RTB
						animator.SetTrigger(AnmTrg.RstTrigger);
						// Clears pending animation triggers and stun so that the return movement
						// is not blocked, then switches to the S_RTB tactic.
						enemyCtrl.SetFlagStanOff();
						SetTactics(EnTactics.S_RTB);
						flagSetDnfPos = EnOnDnf.Move;
						goAura.SetActive(false);
						// Resets the weather that the first first-phase action set to a snowstorm.
						GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().SetWeatherInit();
						break;

					case EnOnDnf.Move:
						// The base tactic code leaves S_RTB once the return is complete. At that
						// point the boss is stopped, parked in DontFight, and objBoss switches to
						// its after-battle state.
						if(GetTactics() != EnTactics.S_RTB)
						{
							GetComponent<Rigidbody2D>().velocity = Vector2.zero;
							enemyCtrl.SetState(BasePECtrl.States.DontFight);
							objBoss.SetAftBttle();
							flagSetDnfPos = EnOnDnf.End;
						}
						else
						{
							// Until CheckRTB reports success, normal walking continues toward the
							// return point each frame.
							if(!CheckRTB())
							{
								AiMove = EnMove.move;
								WorkNormal();
							}
						}
						break;

					default:
						break;
				}
			}
			else
			{
				// Idle or pre-battle frames only keep the boss facing the player.
				objPLSeek.OrientedPlayer();
			}
		}
	}

	//==========================================================================================
	// [UpdateBttle] 更新処理：戦闘、死亡処置から
	//==========================================================================================
	private void UpdateBttle()
	{
		// Run-flag bookkeeping in the base class comes first, before any AI or state work in this
		// frame.
		CheckFlagSetRun();

		// AI: Normal
		if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0)
		{
			// A new decision is made only in Normal and only after TimerAct, which a started
			// attack or a wait sets, has run out.
			CheckAI();
		}

		// ステート Normalのとき
		if (enemyCtrl.State == BasePECtrl.States.Normal)
		{
			// プレイヤモーションに合わせた反応の動作
			bool flagSetMoveReAct = false;
			// Every 0.1 s, CheckMoveReAct may start a dodge or charge. For example, at 60 fps this
			// happens on about every sixth frame. When it does start one, normal movement is
			// skipped for that frame.
			if (TimerMoveReAct < 0.1f)
			{
				TimerMoveReAct += Time.deltaTime;
				if (TimerMoveReAct >= 0.1f)
				{
					// 便宜上設定
					TimerMoveReAct = 0;
					flagSetMoveReAct = CheckMoveReAct();
				}
			}
			// セットオフのとき
			if (!flagSetMoveReAct)
			{
				// スタンからの復帰
				if(enemyCtrl.FlagStan)
				{
					// A stunned boss re-arms its reaction, so it can react right after recovering.
					flagMoveReAct = true;
				}
				// Normal movement uses AiMove, which AINormal set to move or wait.
				WorkNormal();
			}
		}
		// Charge
		else if(enemyCtrl.State == BasePECtrl.States.Charge)
		{
			// これはWChargeで必ずやる処理
			if (!flagCcl)
			{
				// The cancel request armed by SetCrg through TimerCcl takes effect on the first
				// Charge frame after the timer expires.
				if(flagCclStart)
				{
					flagCcl = true;
				}
				// An AROUND charge cancels once the player is neither found nor within 1.6 units.
				// After flagCcl is set, the whole block is skipped for the rest of the charge.
				if(flagCrgPLSeek && !objPLSeek.CheckPlayerFind() && !objPLSeek.CheckInRange(1.6f))
				{
					flagCcl = true;
				}
			}
			// チャージの動作自体
			if(objWDogCrg.WorkCrg(false, flagCcl))
			{
				// WorkCrg reports that the charge is over. EndAct receives whether it was
				// cancelled, then all three charge flags are cleared so that the next charge
				// starts unarmed.
				EndAct(BasePECtrl.States.Charge, flagCcl);
		 		flagCcl = false;
				flagCclStart = false;
				flagCrgPLSeek = false;
			}
		}
		// 回避
		else if(enemyCtrl.State == BasePECtrl.States.Dodge)
		{
			// ドッグ
			if (objWDogCrg.WorkDog(valDogKey))
			{
				// Dodges are never treated as cancelled.
				EndAct(BasePECtrl.States.Dodge, false);
			}
		}
		// 攻撃
		else if(enemyCtrl.State == BasePECtrl.States.Attck)
		{
			// 戻る動き
			if (WorkAttck())
			{
				// バリアオフ
				if (enemyCtrl.FlagBarrier)
				{
					// Barrier and armor last only for one attack. CheckSetAtkCommon sets the armor
					// in mode B, and both are dropped before returning to Normal.
					enemyCtrl.SetFlagBarrier(false);
				}
				// アーマーオフ
				if (enemyCtrl.FlagArmor)
				{
					enemyCtrl.SetFlagArmor(false);
				}
				EndAct(BasePECtrl.States.Attck, false);
			}
		}

		// ---ここから下はすべてで必ずやる処理---

		// 行動
		if (TimerAct > 0)
		{
			// The timers below tick every battle frame in every state, unlike TimerResetNext,
			// which only ticks in CheckAI.
			TimerAct -= Time.deltaTime;
		}
		// チャージキャンセル
		if(TimerCcl > 0)
		{
			TimerCcl -= Time.deltaTime;
			// flagCclStart is raised only on the frame TimerCcl crosses zero. It stays raised
			// until the charge ends and clears it.
			if(TimerCcl <= 0f)
			{
				flagCclStart = true;
			}
		}
		// アンチリアクト実行時間
		if(TimerAR > 0)
		{
			TimerAR -= Time.deltaTime;
		}
		// 使用間隔
		if(TimerEPS > 0)
		{
			TimerEPS -= Time.deltaTime;
		}
	}

	//==========================================================================================
	// [CheckAI] AI更新
	//==========================================================================================
	private void CheckAI()
	{
		AINormal();

		// 次の攻撃のための待ち時間
		if(TimerResetNext > 0f)
		{
			// The cooldown is decremented after AINormal, so a selection that loads, for example,
			// 1.25 begins counting down on the next CheckAI call.
			TimerResetNext -= Time.deltaTime;
		}
	}

	//==========================================================================================
	// [AINormal] AI通常
	//==========================================================================================
	private void AINormal()
	{
		// CheckAntiDash is evaluated first. When it acts or reports true, no new selection is made
		// on this call, even if the cooldown is over.
		if(!CheckAntiDash() && TimerResetNext <= 0f)
		{
			// The enemy control decides which phase's table is used.
			if(!enemyCtrl.flag2ndAI)
			{
				AIAttckSelect1st();
			}
			else
			{
				AIAttckSelect2nd();
			}
			// アンチリアクト行動になっていない場合リセット
			flagMoveReAct = true;
		}

		// A selector may already have switched to Charge or Dodge. Otherwise the queued attack is
		// tried, or the boss moves or waits.
		if (enemyCtrl.State == BasePECtrl.States.Normal)
		{
			// Runs on every Normal AI call, even during the cooldown. A queued attack therefore
			// starts as soon as the player comes into its range.
			if(CheckSetAtkCommon())
			{
				// Clearing the cooldown lets the selector pick again on the first CheckAI call
				// after the attack ends.
				TimerResetNext = 0f;
			}
			else
			{
				// The selectors set B_Active, and the wait branches and EndAct set B_Passive. This
				// choice decides whether the boss approaches or holds position while out of range.
				if(GetTactics() == EnTactics.B_Active)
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

	//==========================================================================================
	// [AIAttckSelect1st] 1形態目
	//==========================================================================================
	private void AIAttckSelect1st()
	{
		// 攻撃戦術に設定
		if(GetTactics() != EnTactics.B_Active)
		{
			// The selector always switches back to the active tactic before choosing, so passive
			// phases last only until the next selection.
			SetTactics(EnTactics.B_Active);
		}

		// One roll from 0 to 99 is shared by every band below. Each band compares it against
		// rising cut-offs, so the gaps between them are the odds.
		int iR = UnityEngine.Random.Range(0, 100);
		bool flagSelect = false;

		// 状態の判定 --------------------------
		if (!objPLSeek.CheckPlayerFind())
		{
			// Turns to face the player when the player is not found in front.
			objData.SetTurn();
		}
		// 1回目の事前行動
		if(flag1stAtk)
		{
			// The first choice of the fight starts a level-4 snowstorm with a duration value of 4
			// * 60f, then charges a short way backward. Update resets the weather when the defeat
			// sequence begins.
			GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().SetWeather(AreaCtrlProc.AreaWeathers.Snowstorm,
							PSysSnowCtrl.Volumes.Level4, 4 * 60f);
			SetCrg(EnTypeCrg.BACK_S);
			flag1stAtk = false;
			flagSelect = true;
		}
		// コンボ中
		else if(flagCombo)
		{
			// The combo flag is consumed even when the player is too far for the follow-up. In
			// that case, selection falls through to the normal tables.
			flagCombo = false;
			if(objPLSeek.Distance <= 4.0f)
			{
				// IceWS follows a quick variant only within 4.0 units, with a short 0.25 cooldown.
				indexNextAttck = (int)EnAtkInd.IceWS;
				TimerResetNext = 0.25f;
				flagSelect = true;
			}
		}
		// ------------------------
		if (!flagSelect)
		{
			// 画面内にいないとき強制
			if(objPLSeek.Distance > World.SIZE_1MAP)
			{
				// Beyond one map width, the boss charges forward no matter what the roll is.
				SetCrg(EnTypeCrg.NORMAL);
				flagSelect = true;
			}
			// 自身がいる方向以外から攻撃が来たとき
			else if(objPLSeek.CheckOOO(transform.position.x) && objPLSeek.CheckPlayerFind() && befAct != EnBefAct.CRG)
			{
				// When CheckOOO reports true for the boss's own x while the player is found, the
				// boss charges, unless the previous action was already a charge.
				SetCrg(EnTypeCrg.NORMAL);
				flagSelect = true;
			}
			// 範囲攻撃回避
			else if (!objPLSeek.CheckPlayerFindMe() && objPLSeek.CheckPlayerFind() && 1.75f <= objPLSeek.Distance &&
					 objPLSeek.Distance <= 3f && UnityEngine.Random.Range(0, 100) < 30 && indexNextAttck != (int)EnAtkInd.TYK)
			{
				// With a 30% chance, when the player is found but not facing the boss, is 1.75 to
				// 3 units away, and TYK was not the last queued attack, TYK is queued.
				indexNextAttck = (int)EnAtkInd.TYK;
				TimerResetNext = 0.25f;
				flagSelect = true;
			}
		}
		// ------------------------
		if (!flagSelect)
		{
			// 第一、第2段階
			if (enemyCtrl.Hp > maxHp1B)
			{
				// 遠い
				if (objPLSeek.Distance > 5.2f)
				{
					// Far band, beyond 5.2 units, while HP is above maxHp1B. Rolls 0-39 give
					// Turara, 40-79 give Block, and 80-99 give an around-charge. Turara falls back
					// to a charge if it is already queued, and the around-charge becomes Turara
					// right after a charge.
					TimerResetNext = 1.5f;
					if (iR < 40)
					{
						// indexNextAttck still holds the last attack chosen, unless EndAct cleared
						// it to NoAtk. A repeat therefore takes the alternative instead.
						if (indexNextAttck != (int)EnAtkInd.Turara)
						{
							indexNextAttck = (int)EnAtkInd.Turara;
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					else if (iR < 80)
					{
						indexNextAttck = (int)EnAtkInd.Block;
					}
					else
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Turara;
						}
					}
				}
				// 近い
				else if (objPLSeek.Distance > EA_01.RangeMax + 0.1f)
				{
					// Near band, from just beyond Ice's range up to 5.2. The cut-offs 8, 25, 50,
					// 70 and 80 give 8% Turara, 17% Block, 25% IceC, 20% Ice, 10% around-charge
					// and 20% wait.
					TimerResetNext = 1.25f;
					// Turara
					if (iR < 8)
					{
						if (indexNextAttck != (int)EnAtkInd.Turara)
						{
							indexNextAttck = (int)EnAtkInd.Turara;
						}
						else if (!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// Block
					else if (iR < 25)
					{
						if (indexNextAttck != (int)EnAtkInd.Block)
						{
							indexNextAttck = (int)EnAtkInd.Block;
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// IceC
					else if (iR < 50)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC)
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
						else
						{
							SetCrg(EnTypeCrg.BACK_S);
						}
					}
					// Ice
					else if (iR < 70)
					{
						// The option flag decides whether the quick variant IceQ, which also sets
						// flagCombo, replaces plain Ice.
						if(Option.FlagOVTreat)
						{
							indexNextAttck = (int)EnAtkInd.IceQ;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}
					// 回り込み
					else if (iR < 80)
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
					}
					// 待機
					else
					{
						// 中央エリアにいるとき待機
						if (befAct != EnBefAct.CRG && CheckCenterArea())
						{
							// A wait is chosen only inside CheckCenterArea and not right after a
							// charge. It holds for 0.25 s in the passive tactic with NoAtk queued,
							// and it opens a short window of evasive reactions.
							TimerAct = 0.25f;
							indexNextAttck = (int)EnAtkInd.NoAtk;
							SetTactics(EnTactics.B_Passive);
							flagMoveReAct = true;
							TimerAR = TIME_AR_S;
							befAct = EnBefAct.WAIT;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
					}
				}
				// 至近
				else
				{
					// Close band, within Ice's range plus 0.1. The odds are 30% Ice, 30% IceQ, 10%
					// IceC, 15% forward dodge and 15% charge.
					TimerResetNext = 1.0f;
					// Ice
					if (iR < 30)
					{
						if (indexNextAttck != (int)EnAtkInd.Ice)
						{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
						else
						{
							// A forward dodge replaces a repeated Ice.
							SetDog(true);
						}
					}
					// IceQ
					else if (iR < 60)
					{
						if (indexNextAttck != (int)EnAtkInd.IceQ)
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.IceQ;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}
						else if (!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					// IceC
					else if (iR < 70)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC)
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
						else
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.IceQ;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}
					}
					// ダッシュ
					else if (iR < 85)
					{
						if (befAct != EnBefAct.CRG)
						{
							SetDog(true);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
					}
					// 突進
					else
					{
						// The charge goes forward when CheckCTW is false for the boss's x
						// position, and otherwise goes backward over the long distance.
						if (!objPLSeek.CheckCTW(transform.position.x))
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
						else
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
					}
				}
			}
			// 第3段階？
			else
			{
				// 遠い
				if (objPLSeek.Distance > 5.2f)
				{
					// Far band after HP drops to maxHp1B or below. The odds are 25% Turara, 30%
					// Block, 20% around-charge and 25% TYK.
					TimerResetNext = 1.5f;
					if (iR < 25)
					{
						if (indexNextAttck != (int)EnAtkInd.Turara)
						{
							indexNextAttck = (int)EnAtkInd.Turara;
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					else if (iR < 55)
					{
						indexNextAttck = (int)EnAtkInd.Block;
					}
					else if (iR < 75)
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Turara;
						}
					}
					else
					{
						if (indexNextAttck != (int)EnAtkInd.TYK)
						{
							indexNextAttck = (int)EnAtkInd.TYK;
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
				}
				// 近い
				else if (objPLSeek.Distance > EA_01.RangeMax + 0.1f)
				{
					// Near band, same range as above. The cut-offs 7, 17, 30, 50, 60, 70 and 80
					// give 7% Turara, 10% Block, 13% TYK, 20% Kick, 10% IceC, 10% Ice, 10%
					// around-charge and 20% wait.
					TimerResetNext = 1.25f;
					// Turara
					if (iR < 7)
					{
						if (indexNextAttck != (int)EnAtkInd.Turara)
						{
							indexNextAttck = (int)EnAtkInd.Turara;
						}
						else if (!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// Block
					else if (iR < 17)
					{
						if (indexNextAttck != (int)EnAtkInd.Block)
						{
							indexNextAttck = (int)EnAtkInd.Block;
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// TYK
					else if (iR < 30)
					{
						if (indexNextAttck != (int)EnAtkInd.TYK)
						{
							indexNextAttck = (int)EnAtkInd.TYK;
						}
						else
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.IceQ;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}
					}
					// Kick
					else if (iR < 50)
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
						else
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.IceQ;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}
					}
					// IceC
					else if (iR < 60)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC)
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					// Ice
					else if (iR < 70)
					{
						if(Option.FlagOVTreat)
						{
							indexNextAttck = (int)EnAtkInd.IceQ;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}
					// 回り込み
					else if (iR < 80)
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					// 待機
					else
					{
						// 中央エリアにいるとき待機
						if (befAct != EnBefAct.CRG && CheckCenterArea())
						{
							TimerAct = 0.25f;
							indexNextAttck = (int)EnAtkInd.NoAtk;
							SetTactics(EnTactics.B_Passive);
							flagMoveReAct = true;
							TimerAR = TIME_AR_S;
							befAct = EnBefAct.WAIT;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
					}
				}
				// 至近
				else
				{
					// Close band. The odds are 10% Ice, 25% IceQ, 10% IceC, 10% dodge, 15% charge
					// and 30% Kick.
					TimerResetNext = 1.0f;
					// Ice
					if (iR < 10)
					{
						if (indexNextAttck != (int)EnAtkInd.Ice)
						{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
						else
						{
							SetDog(true);
						}
					}
					// IceQ
					else if (iR < 35)
					{
						if (indexNextAttck != (int)EnAtkInd.IceQ)
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.IceQ;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}
						else if (!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					// IceC
					else if (iR < 45)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC)
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// ダッシュ
					else if (iR < 55)
					{
						if (befAct != EnBefAct.CRG)
						{
							SetDog(true);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.IceC;
						}
					}
					// 突進
					else if (iR < 70)
					{
						if (!objPLSeek.CheckCTW(transform.position.x))
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
						else
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
					}
					// Kick
					else
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
				}
			}
		}
	}

	//==========================================================================================
	// [AIAttckSelect2nd] 2nd形態目
	//==========================================================================================
	private void AIAttckSelect2nd()
	{
		// 攻撃戦術に設定
		if(GetTactics() != EnTactics.B_Active)
		{
			// Same structure as the first-phase selector, with second-phase attacks and wider
			// distance bands.
			SetTactics(EnTactics.B_Active);
		}

		int iR = UnityEngine.Random.Range(0, 100);
		bool flagSelect = false;

		// 状態の判定 --------------------------
		if (!objPLSeek.CheckPlayerFind())
		{
			objData.SetTurn();
		}
		// 第2フェーズに行った最初
		if(!flag2ndAIInit && enemyCtrl.flag2ndAI)
		{
			// One-time switch into the second phase. It resets the boss bar, raises the top run
			// speed, changes the enemy type and anti-hit movement, and shows the aura. This branch
			// takes the place of the combo check on that call.
			flag2ndAIInit = true;
			objBoss.ResetBossBar();
			objWStdRun.SetRunSpeed(FORCE_RUN, SPEED_MAX_RUN2);
			enemyCtrl.SetEnemyType(EnemyCtrl.Types.HBoss);
			enemyCtrl.SetAntiHitMove(EnemyCtrl.AHMPows.Little);
			goAura.SetActive(true);
		}
		// コンボ中
		else if(flagCombo)
		{
			// Aura2 follows a quick variant when the player is within 5.0 units.
			flagCombo = false;
			if(objPLSeek.Distance <= 5.0f)
			{
				indexNextAttck = (int)EnAtkInd.Aura2;
				TimerResetNext = 0.25f;
				flagSelect = true;
			}
		}
		// ------------------------
		if (!flagSelect)
		{
			// 画面内にいないとき強制
			if(objPLSeek.Distance > World.SIZE_1MAP)
			{
				// The out-of-screen and wrong-side checks work as in the first phase.
				SetCrg(EnTypeCrg.NORMAL);
				flagSelect = true;
			}
			// 自身がいる方向以外から攻撃が来たとき
			else if(objPLSeek.CheckOOO(transform.position.x) && objPLSeek.CheckPlayerFind() && befAct != EnBefAct.CRG)
			{
				SetCrg(EnTypeCrg.NORMAL);
				flagSelect = true;
			}
			// EPS
			else if(enemyCtrl.Hp <= maxHp2B && TimerEPS <= 0f && objPLSeek.Distance <= 6f && iR < 50)
			{
				// EPS is possible only at or below maxHp2B, once TimerEPS has run out, and within
				// 6 units. It uses the shared roll, so when only the roll blocks it, the band
				// tables below see a roll of 50-99.
				indexNextAttck = (int)EnAtkInd.EPS;
				TimerResetNext = 0.5f;
				flagSelect = true;
			}
			// 範囲攻撃回避
			else if (!objPLSeek.CheckPlayerFindMe() && objPLSeek.CheckPlayerFind() && 1.75f <= objPLSeek.Distance &&
					 objPLSeek.Distance <= 3.5f && UnityEngine.Random.Range(0, 100) < 30)
			{
				// Against the player's area attacks, BDash is used inside the centre area unless
				// it was the last queued attack. Otherwise TYK is used.
				if(CheckCenterArea() && indexNextAttck != (int)EnAtkInd.BDash )
				{
					indexNextAttck = (int)EnAtkInd.BDash;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.TYK;
				}
				TimerResetNext = 0.25f;
				flagSelect = true;
			}
		}
		// ------------------------
		if (!flagSelect)
		{
			// 第一、第2段階
			if (enemyCtrl.Hp > maxHp2B)
			{
				// 遠い
				if (objPLSeek.Distance > 5.5f)
				{
					// Far band, beyond 5.5 units, while HP is above maxHp2B. The odds are 35%
					// TYK2, 35% Block2, 20% BDash and 10% around-charge.
					TimerResetNext = 1.4f;
					if (iR < 35)
					{
						if (indexNextAttck != (int)EnAtkInd.TYK2)
						{
							indexNextAttck = (int)EnAtkInd.TYK2;
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					else if (iR < 70)
					{
						indexNextAttck = (int)EnAtkInd.Block2;
					}
					else if (iR < 90)
					{
						if (indexNextAttck != (int)EnAtkInd.BDash)
						{
							indexNextAttck = (int)EnAtkInd.BDash;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Block2;
						}
					}
					else
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.TYK2;
						}
					}
				}
				// 近い
				else if (objPLSeek.Distance > EA_08.RangeMax)
				{
					// Near band, beyond the Kick range. The cut-offs give 8% each to TYK2, Block2,
					// BDash, IceC2 and Kick, then 15% Aura1, 15% Aura1Q, 10% around-charge and 20%
					// wait.
					TimerResetNext = 1.2f;
					// TYK2
					if (iR < 8)
					{
						if (indexNextAttck != (int)EnAtkInd.TYK2)
						{
							indexNextAttck = (int)EnAtkInd.TYK2;
						}
						else if (!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_S);
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// Block2
					else if (iR < 16)
					{
						if (indexNextAttck != (int)EnAtkInd.Block2)
						{
							indexNextAttck = (int)EnAtkInd.Block2;
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// BDash
					else if (iR < 24)
					{
						if (indexNextAttck != (int)EnAtkInd.BDash)
						{
							indexNextAttck = (int)EnAtkInd.BDash;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Block2;
						}
					}
					// IceC2
					else if (iR < 32)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC2)
						{
							indexNextAttck = (int)EnAtkInd.IceC2;
						}
						else
						{
							SetCrg(EnTypeCrg.BACK_S);
						}
					}
					// Kick
					else if (iR < 40)
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// Aura1
					else if (iR < 55)
					{
						indexNextAttck = (int)EnAtkInd.Aura1;
					}
					// Aura1Q
					else if (iR < 70)
					{
						if(Option.FlagOVTreat)
						{
							indexNextAttck = (int)EnAtkInd.Aura1Q;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
					// 回り込み
					else if (iR < 80)
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Block2;
						}
					}
					// 待機
					else
					{
						// 中央エリアにいるとき待機
						if (befAct != EnBefAct.CRG && CheckCenterArea())
						{
							TimerAct = 0.25f;
							indexNextAttck = (int)EnAtkInd.NoAtk;
							SetTactics(EnTactics.B_Passive);
							flagMoveReAct = true;
							TimerAR = TIME_AR_S;
							befAct = EnBefAct.WAIT;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
				}
				// 至近 
				else
				{
					// Close band, within the Kick range. The odds are 20% IceC2, 20% Aura1, 20%
					// Aura1Q, 10% BDash, 10% Kick and 20% charge.
					TimerResetNext = 0.9f;
					// IceC2
					if (iR < 20)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC2)
						{
							indexNextAttck = (int)EnAtkInd.IceC2;
						}
						else
						{
							SetDog(true);
						}
					}
					// Aura1
					else if (iR < 40)
					{
						if (indexNextAttck != (int)EnAtkInd.Aura1)
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
						else if (!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					// Aura1Q
					else if (iR < 60)
					{
						// Aura1Q is refused right after any attack, rather than only after itself,
						// and the boss charges around instead.
						if (befAct != EnBefAct.ATK)
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.Aura1Q;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Aura1;
							}
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// BDash
					else if (iR < 70)
					{
						if (indexNextAttck != (int)EnAtkInd.BDash)
						{
							indexNextAttck = (int)EnAtkInd.BDash;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
					// Kick
					else if (iR < 80)
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
					// 突進
					else
					{
						if (befAct != EnBefAct.CRG)
						{
							if (!objPLSeek.CheckOOO(transform.position.x))
							{
								SetCrg(EnTypeCrg.BACK_L);
							}
							else
							{
								SetCrg(EnTypeCrg.AROUND);
							}
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
				}
			}
			// 第3段階（死亡直前）
			else
			{
				// 遠い
				if (objPLSeek.Distance > 5.5f)
				{
					// Far band once HP is at or below maxHp2B. The odds are 25% TYK2, 35% Block2,
					// 25% BDash and 15% around-charge.
					TimerResetNext = 1.4f;
					if (iR < 25)
					{
						if (indexNextAttck != (int)EnAtkInd.TYK2)
						{
							indexNextAttck = (int)EnAtkInd.TYK2;
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					else if (iR < 60)
					{
						indexNextAttck = (int)EnAtkInd.Block2;
					}
					else if (iR < 85)
					{
						if (indexNextAttck != (int)EnAtkInd.BDash)
						{
							indexNextAttck = (int)EnAtkInd.BDash;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Block2;
						}
					}
					else
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.TYK2;
						}
					}
				}
				// 近い
				else if (objPLSeek.Distance > EA_08.RangeMax)
				{
					// Near band in the last stage. The cut-offs give 8% each to TYK2, Block2,
					// BDash, IceC2, KickQ and Aura1, then 12% Aura1Q, 10% TYK3, 10% around-charge
					// and 20% wait.
					TimerResetNext = 1.2f;
					// TYK2
					if (iR < 8)
					{
						if (indexNextAttck != (int)EnAtkInd.TYK2)
						{
							indexNextAttck = (int)EnAtkInd.TYK2;
						}
						else if (!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// Block2
					else if (iR < 16)
					{
						if (indexNextAttck != (int)EnAtkInd.Block2)
						{
							indexNextAttck = (int)EnAtkInd.Block2;
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// BDash
					else if (iR < 24)
					{
						if (indexNextAttck != (int)EnAtkInd.BDash)
						{
							indexNextAttck = (int)EnAtkInd.BDash;
						}
						else
						{
							// A repeated BDash is replaced by TYK3 in this stage.
							indexNextAttck = (int)EnAtkInd.TYK3;
						}
					}
					// IceC2
					else if (iR < 32)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC2)
						{
							indexNextAttck = (int)EnAtkInd.IceC2;
						}
						else
						{
							SetCrg(EnTypeCrg.BACK_S);
						}
					}
					// KickQ
					else if (iR < 40)
					{
						if (indexNextAttck != (int)EnAtkInd.KickQ)
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.KickQ;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Kick;
							}
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// Aura1
					else if (iR < 48)
					{
						indexNextAttck = (int)EnAtkInd.Aura1;
					}
					// Aura1Q
					else if (iR < 60)
					{
						if(Option.FlagOVTreat)
						{
							indexNextAttck = (int)EnAtkInd.Aura1Q;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
					// TYK3
					else if (iR < 70)
					{
						if (indexNextAttck != (int)EnAtkInd.TYK3)
						{
							indexNextAttck = (int)EnAtkInd.TYK3;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.IceC2;
						}
					}
					// 回り込み
					else if (iR < 80)
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.AROUND);
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Block2;
						}
					}
					// 待機
					else
					{
						// 中央エリアにいるとき待機
						if (befAct != EnBefAct.CRG && CheckCenterArea())
						{
							TimerAct = 0.25f;
							indexNextAttck = (int)EnAtkInd.NoAtk;
							SetTactics(EnTactics.B_Passive);
							flagMoveReAct = true;
							TimerAR = TIME_AR_S;
							befAct = EnBefAct.WAIT;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
				}
				// 至近 
				else
				{
					// Close band in the last stage. The odds are 20% IceC2, 15% Aura1, 15% Aura1Q,
					// 10% BDash, 10% Kick, 10% KickQ and 20% charge.
					TimerResetNext = 0.9f;
					// IceC2
					if (iR < 20)
					{
						if (indexNextAttck != (int)EnAtkInd.IceC2)
						{
							indexNextAttck = (int)EnAtkInd.IceC2;
						}
						else
						{
							SetDog(true);
						}
					}
					// Aura1
					else if(iR < 35)
					{
						if(indexNextAttck != (int)EnAtkInd.Aura1)
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
						else if(!objPLSeek.CheckOOO(transform.position.x))
						{
							SetCrg(EnTypeCrg.BACK_L);
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					// Aura1Q
					else if (iR < 50)
					{
						if (befAct != EnBefAct.ATK)
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.Aura1Q;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Aura1;
							}
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// BDash
					else if (iR < 60)
					{
						if (indexNextAttck != (int)EnAtkInd.BDash)
						{
							indexNextAttck = (int)EnAtkInd.BDash;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
					// Kick
					else if (iR < 70)
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Aura1;
						}
					}
					// KickQ
					else if (iR < 80)
					{
						if (befAct != EnBefAct.ATK)
						{
							if(Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.KickQ;
							}
							else
							{
								indexNextAttck = (int)EnAtkInd.Kick;
							}
						}
						else
						{
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					// 突進
					else 
					{
						if (befAct != EnBefAct.CRG)
						{
							if (!objPLSeek.CheckOOO(transform.position.x))
							{
								SetCrg(EnTypeCrg.BACK_L);
							}
							else
							{
								SetCrg(EnTypeCrg.AROUND);
							}
						}
						else
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
				}
			}
		}
	}

	//==========================================================================================
	// [CheckSetAtkCommon] 攻撃手順の判定、共通
	//==========================================================================================
	private bool CheckSetAtkCommon()
	{
		// Looks up the queued attack's range and total time, starts it if the player is inside
		// that range, and returns whether it started. The three flags pick the aura animation:
		// Kick, KickQ and BDash use act, Aura1 and Aura1Q use atk1, and Aura2 uses atk2.
		bool flagSet = false;
		// エフェクトの範囲
		bool flagCnpEfc = false;
		bool flagAft = false;
		bool flagAft2 = false;
		// 索敵の範囲用
		float efcRange = 0f;
		float timeAll = 0f;
		if (indexNextAttck == (int)EnAtkInd.Ice)
		{
			efcRange = EA_01.RangeMax;
			timeAll = EA_01.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.IceQ)
		{
			efcRange = EA_02.RangeMax;
			timeAll = EA_02.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.IceC)
		{
			efcRange = EA_03.RangeMax;
			timeAll = EA_03.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.IceWS)
		{
			efcRange = EA_04.RangeMax;
			timeAll = EA_04.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Turara)
		{
			efcRange = EA_05.RangeMax;
			timeAll = EA_05.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Block || indexNextAttck == (int)EnAtkInd.Block2)
		{
			// Block and Block2 share EA_06 for range and timing. Only their action lists differ.
			efcRange = EA_06.RangeMax;
			timeAll = EA_06.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.TYK)
		{
			efcRange = EA_07.RangeMax;
			timeAll = EA_07.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Kick)
		{
			efcRange = EA_08.RangeMax;
			timeAll = EA_08.TimeAll;
			flagCnpEfc = true;
		}
		else if (indexNextAttck == (int)EnAtkInd.KickQ)
		{
			efcRange = EA_09.RangeMax;
			timeAll = EA_09.TimeAll;
			flagCnpEfc = true;
		}
		else if (indexNextAttck == (int)EnAtkInd.IceC2)
		{
			efcRange = EA_10.RangeMax;
			timeAll = EA_10.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.BDash)
		{
			efcRange = EA_11.RangeMax;
			timeAll = EA_11.TimeAll;
			flagCnpEfc = true;
		}
		else if (indexNextAttck == (int)EnAtkInd.EPS)
		{
			efcRange = EA_12.RangeMax;
			timeAll = EA_12.TimeAll;
		}
		else if(indexNextAttck == (int)EnAtkInd.TYK2)
		{
			efcRange = EA_13.RangeMax;
			timeAll = EA_13.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.TYK3)
		{
			efcRange = EA_14.RangeMax;
			timeAll = EA_14.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Aura1)
		{
			efcRange = EA_15.RangeMax;
			timeAll = EA_15.TimeAll;
			flagAft = true;
		}
		else if (indexNextAttck == (int)EnAtkInd.Aura1Q)
		{
			efcRange = EA_16.RangeMax;
			timeAll = EA_16.TimeAll;
			flagAft = true;
		}
		else if (indexNextAttck == (int)EnAtkInd.Aura2)
		{
			efcRange = EA_17.RangeMax;
			timeAll = EA_17.TimeAll;
			flagAft2 = true;
		}
		else
		{
			// NoAtk, or any index without a branch, never starts an attack.
			return false;
		}
		// PL索敵
		if (objPLSeek.CheckPlayerFind(efcRange))
		{
			// Out of range, the index stays queued. AINormal then moves or waits, and this check
			// is repeated on the next AI call.
			flagSet = true;
		}
		// 実行
		if (flagSet)
		{
			// Prepares the attack worker before the state changes to Attck. UpdateBttle then runs
			// WorkAttck until it reports completion.
			objWAtk.WoakAtkPre();
			enemyCtrl.SetState( BasePECtrl.States.Attck);
			AiMove = EnMove.wait;
			// TimerAct blocks CheckAI for the attack's whole duration. EndAct may later replace it
			// with a rest time.
			TimerAct = timeAll;
			flagSetRun = true;

			// アーマー使用
			if (flagAIModeB)
			{
				// Armor is only added here. UpdateBttle removes it when the attack ends.
				enemyCtrl.SetFlagArmor(true);
			}

			// コンボ可能
			if (indexNextAttck == (int)EnAtkInd.IceQ || indexNextAttck == (int)EnAtkInd.Aura1Q || indexNextAttck == (int)EnAtkInd.KickQ)
			{
				// Marks the quick variants so the next selection tries IceWS in the first phase or
				// Aura2 in the second.
				flagCombo = true;
			}

			// 制御の設定
			if(flagAft)
			{
				scDpAura.SetAnm(DpAuraCtrl.eAnm.atk1);
			}
			else if(flagAft2)
			{
				scDpAura.SetAnm(DpAuraCtrl.eAnm.atk2);
			}
			else if(flagCnpEfc)
			{
				scDpAura.SetAnm(DpAuraCtrl.eAnm.act);
			}
			else if(indexNextAttck == (int)EnAtkInd.EPS)
			{
				// EPS sets none of the three flags, so it reaches this branch. Its cooldown starts
				// only when it actually begins.
				TimerEPS = TIME_EPS;
			}
		}

		return flagSet;
	}

	//==========================================================================================
	// [CheckMoveReAct] 移動後の反応をチェック
	//==========================================================================================
	private bool CheckMoveReAct()
	{
		// Returns true only when a dodge or charge was started, which tells UpdateBttle to skip
		// normal movement. Disarming the reaction also returns false.
		bool flagRTN = true;
		// A reaction is considered only while armed and when a player effect is within 1.25 units.
		if (flagMoveReAct && objPLSeek.CheckInRangePLEfc(1.25f))
		{
			// プレイヤが索敵しないとき
			if (!objPLSeek.CheckPlayerFind())
			{
				objData.SetTurn();
			}
			// The odds depend on the phase and on whether TimerAR is running. The comment at each
			// branch gives the split.
			int iR = UnityEngine.Random.Range(0, 100);
			if (!enemyCtrl.flag2ndAI)
			{
				// 1回目
				if(TimerAR > 0f)
				{
					// First phase after an approach or a wait: 45% forward dodge, 30% dodge with
					// key 0, 10% around-charge, and 15% do nothing and disarm.
					if (iR < 45)
					{
						SetDog(true);
					}
					else if (iR < 75)
					{
						SetDog(false);
					}
					else if (iR < 85)
					{
						SetCrg(EnTypeCrg.AROUND);
					}
					else
					{
						// Doing nothing disarms the reaction, so effects keep being ignored until
						// something re-arms it.
						flagMoveReAct = false;
						flagRTN = false;
					}
				}
				else
				{
					// First phase otherwise: 10% forward dodge, 20% around-charge and 70% disarm.
					if (iR < 10)
					{
						SetDog(true);
					}
					else if (iR < 30)
					{
						SetCrg(EnTypeCrg.AROUND);
					}
					else
					{
						flagMoveReAct = false;
						flagRTN = false;
					}
				}
			}
			else
			{
				// 2回目 追加行動
				if(TimerAR > 0f)
				{
					// Second phase after an approach or a wait: 50% forward dodge, 10% dodge with
					// key 0, 35% around-charge and 5% disarm.
					if (iR < 50)
					{
						SetDog(true);
					}
					else if (iR < 60)
					{
						SetDog(false);
					}
					else if (iR < 95)
					{
						SetCrg(EnTypeCrg.AROUND);
					}
					else
					{
						flagMoveReAct = false;
						flagRTN = false;
					}
				}
				else
				{
					// Second phase otherwise: 25% forward dodge, 45% around-charge and 30% disarm.
					if (iR < 25)
					{
						SetDog(true);
					}
					else if (iR < 70)
					{
						SetCrg(EnTypeCrg.AROUND);
					}
					else
					{
						flagMoveReAct = false;
						flagRTN = false;
					}
				}
			}
		}
		else
		{
			// Not armed, or no effect nearby, returns false without disarming.
			flagRTN = false;
		}

		return flagRTN;
	}

	//==========================================================================================
	// [CheckAntiDash] アンチダッシュ
	//==========================================================================================
	private bool CheckAntiDash()
	{
		// Returns true when a dash reaction has taken over this AI call, and AINormal then skips
		// selection.
		bool flagRet = false;
		// アンチダッシュを行うか　再設定はプレイヤがチャージしたときのみ
		// 距離は突進停止時間 3.333 ≒ 3.4
		if(flagAD && objPLSeek.CheckPlayerMeet() && objPLSeek.GetPLState() == BasePECtrl.States.Charge &&
		   objPLSeek.Distance <= 3.4f)
		{
			// Triggers only while armed, when the player has met the boss, is charging, and is
			// within 3.4 units. The arm is consumed on trigger whatever the roll gives, and only
			// EndAct restores it.
			flagAD = false;
			bool flagCrg = false;
			// 第1形態
			if(enemyCtrl.Hp > maxHp1B)
			{
				// Above maxHp1B, a 30% roll reports true without charging, so only this selection
				// is skipped.
				if(UnityEngine.Random.Range(0, 100) < 30)
				{
					flagRet = true;
				}
			}
			else if(enemyCtrl.Hp > maxHp2A)
			{
				// Lower HP bands raise the counter-charge odds to 40%, then 45%, then 66% at or
				// below maxHp2B.
				if(UnityEngine.Random.Range(0, 100) < 40)
				{
					flagCrg = true;
				}
			}
			else if(enemyCtrl.Hp > maxHp2B)
			{
				if(UnityEngine.Random.Range(0, 100) < 45)
				{
					flagCrg = true;
				}
			}
			else
			{
				if(UnityEngine.Random.Range(0, 100) < 66)
				{
					flagCrg = true;
				}
			}
			// チャージの種類
			if(flagCrg)
			{
				// The boss charges around when CheckCTW is true. Otherwise it charges around 60%
				// of the time and backward over the long distance 40% of the time.
				if(objPLSeek.CheckCTW(transform.position.x) || UnityEngine.Random.Range(0, 100) < 60)
				{
					SetCrg(EnTypeCrg.AROUND);
				}
				else
				{
					SetCrg(EnTypeCrg.BACK_L);
				}
				flagRet = true;
			}
		}

		return flagRet;
	}

	//==========================================================================================
	// [EndAct] 行動の終了処理
	//==========================================================================================
	private void EndAct(BasePECtrl.States actSt, bool flag)
	{
		// Charge
		if(actSt == BasePECtrl.States.Charge)
		{
			// For charges, the flag tells whether the charge was cancelled.
			befAct = EnBefAct.CRG;
			// 回避時に通常よりも余韻を短く
			if(!flag && !enemyCtrl.flag2ndAI)
			{
				// Only an uncancelled first-phase charge gets the TIME_STP pause. In the second
				// phase, the next decision can follow at once.
				TimerAct = TIME_STP;
			}
		}
		// Dodge
		else if(actSt == BasePECtrl.States.Dodge)
		{
			befAct = EnBefAct.DOG;
		}
		// Attack
		else if(actSt == BasePECtrl.States.Attck)
		{
			befAct = EnBefAct.ATK;
			// プレイヤにアプローチする攻撃の後になにもしないとき
			bool flagBackMove = false;
			// Turara, TYK and TYK2 end with their own rest time as TimerAct. The boss then drops
			// the queue to NoAtk and turns passive, with evasive reactions armed for TIME_AR.
			if(indexNextAttck == (int)EnAtkInd.Turara)
			{
				TimerAct = EA_05.TimeRest;
				flagBackMove = true;
			}
			else if(indexNextAttck == (int)EnAtkInd.TYK)
			{
				TimerAct = EA_07.TimeRest;
				flagBackMove = true;
			}
			else if(indexNextAttck == (int)EnAtkInd.TYK2)
			{
				TimerAct = EA_13.TimeRest;
				flagBackMove = true;
			}
			// BDash
			else if(indexNextAttck == (int)EnAtkInd.BDash)
			{
				// BDash also rests and turns passive, but it does not start TimerAR or re-arm the
				// reaction.
				TimerAct = EA_11.TimeRest;
				indexNextAttck = (int)EnAtkInd.NoAtk;
				SetTactics(EnTactics.B_Passive);
			}
			// 待機戦術へ移行
			if(flagBackMove)
			{
				indexNextAttck = (int)EnAtkInd.NoAtk;
				SetTactics(EnTactics.B_Passive);
				flagMoveReAct = true;
				TimerAR = TIME_AR;
			}
		}

		// オーラ制御
		scDpAura.SetAnm(DpAuraCtrl.eAnm.end); 

		// Re-arms anti-dash for the next action, then returns to Normal. Attack indices not
		// cleared above stay queued, and the selectors' repeat checks compare against them.
		flagAD = true;
		enemyCtrl.SetState(BasePECtrl.States.Normal);
	}

	//==========================================================================================
	// [SetDog] Dog設定
	//==========================================================================================
	private void SetDog(bool goFront)
	{
		// 前進しマスか
		valDogKey = 0;
		// A forward dodge passes the facing value, and any other dodge passes 0.
		if (goFront)
		{
			valDogKey = (int)objData.FlagLR;
		}
		// Clearing the cooldown means a fresh choice is made right after the dodge, subject to
		// TimerAct.
		enemyCtrl.SetState(BasePECtrl.States.Dodge);
		TimerResetNext = 0;

		// オーラの制御
		scDpAura.SetAnm(DpAuraCtrl.eAnm.act);
	}

	//==========================================================================================
	// [SetCrg] Crg設定
	//==========================================================================================
	private void SetCrg(EnTypeCrg type)
	{
		// Charges never use the dodge key, so it is cleared first.
		valDogKey = 0;
		// Only AROUND charges can cancel on losing the player. See the Charge branch in
		// UpdateBttle.
		if (type == EnTypeCrg.AROUND)
		{
			// AIを行う
			flagCrgPLSeek = true;
		}
		else if (type == EnTypeCrg.BACK_S)
		{
			// The boss turns away before a backward charge. After 0.075 s, flagCclStart is raised,
			// and on the next Charge frame WorkCrg receives the cancel flag.
			objData.SetTurn();
			TimerCcl = TIME_RSV_CCL_S;
		}
		else if (type == EnTypeCrg.BACK_L)
		{
			// The long delay of 0.155 s lets a backward charge travel further before it cancels.
			objData.SetTurn();
			TimerCcl = TIME_RSV_CCL_L;
		}
		else if (type == EnTypeCrg.FRONT_L)
		{
			TimerCcl = TIME_RSV_CCL_L;
		}
		else if(type == EnTypeCrg.NO_CRG)
		{
			// Returns before the state change, so only the cooldown is cleared and no aura
			// animation is set.
			TimerResetNext = 0;
			return;
		}
		// NORMAL arrives here with no timer or seek flag, so it runs until WorkCrg ends it by
		// itself.
		enemyCtrl.SetState(BasePECtrl.States.Charge);
		TimerResetNext = 0;

		// オーラの制御
		scDpAura.SetAnm(DpAuraCtrl.eAnm.act);
	}

	//==========================================================================================
	// [SetAtkInfo] 攻撃情報の作成
	//==========================================================================================
	private void SetAtkInfo()
	{//[0.1f, 予兆, 攻撃タメ, 攻撃, 後隙]------------
		// [0]Ice
		ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();
		// Each entry is an ordered action list built from the AtkAction overloads: waits derived
		// from ElemAtk timings, the animation index, warning signs, effect spawns with an offset,
		// sounds, shakes, movements and through-state toggles.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E, new Vector2(1.5f, -0.3f), EA_01.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
		// Added first, so it sits at index 0, matching EnAtkInd.Ice.
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [1]IceQ
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		// IceQ adds the pictGain02 sign after the animation step, and it otherwise keeps Ice's
		// layout.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E, new Vector2(1.5f, -0.3f), EA_02.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [2]IceC
		atkInfo = new ObjWAtk.AtkInfo();
		// IceC splits TimeSetEfc around the two sign steps: 0.15 now plus TimeSetEfc - 0.15 later,
		// so the effect still appears after TimeSetEfc.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIceBig_E, new Vector2(2f, -0.3f), EA_03.FEfcInfo));
		// The trailing wait is shortened by 1.0 compared with the plain sum.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest - 1.0f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [3]IceWS
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E, new Vector2(1.5f, -0.3f), EA_04.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [4]Turara
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTrr, new Vector2(0.55f, -0.4f), EA_05.FEfcInfo, new Vector2(7.8f, 0)));
		// No TimeRest here. EndAct sets TimerAct to EA_05.TimeRest after this attack ends.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeAftEfc));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [5]波紋
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_H));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_V));
		// Subtracts the 0.1 and 0.15 waits placed before it, so the first iceberg still lands
		// after TimeSetEfc.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeSetEfc - 0.1f - 0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid));
		// Five icebergs march forward 1.9 apart, at x = 1.4, 3.3, 5.2, 7.1 and 9.0, with 0.07
		// between them. The five gaps total 0.35, which the trailing wait subtracts.
		for (int i = 0; i < 5; i++)
		{
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce02_E, new Vector2(1.4f + i * 1.9f, 0), EA_06.FEfcInfo));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.07f));
			
		}
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeAftEfc + EA_06.TimeRest - 0.35f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [6]波紋2
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_H));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_V));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeSetEfc - 0.1f - 0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid));
		// Block2 repeats Block's first three icebergs, at 1.4, 3.3 and 5.2.
		for (int i = 0; i < 3; i++)
		{
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce02_E, new Vector2(1.4f + i * 1.9f, 0), EA_06.FEfcInfo));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.07f));

		}
		// It then places four large ones from 7.1, where a fourth small one would have been,
		// stepping 2.85 to 9.95, 12.8 and 15.65. Together the seven gaps of 0.07 make 0.49, which
		// the trailing wait subtracts.
		for (int i = 0; i < 4; i++)
		{
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce02Big_E, new Vector2(7.1f + i * 2.85f, .75f), EA_06.FEfcInfo));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.07f));
		}
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.TimeAftEfc + EA_06.TimeRest - 0.49f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [7]TYK
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_07.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_07.TimeSetEfc));
		// Three TYK effects spawn 0.03 apart, each with its own extra vector. The trailing wait
		// subtracts the 0.09 those gaps add.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTyk, new Vector2(0.55f, -0.3f), EA_07.FEfcInfo, new Vector2(4.4f, 16.5f)));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.03f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTyk, new Vector2(0.55f, -0.3f), EA_07.FEfcInfo, new Vector2(3.6f, 15.5f)));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.03f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTyk, new Vector2(0.55f, -0.3f), EA_07.FEfcInfo, new Vector2(2.8f, 14.5f)));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.03f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_07.TimeAftEfc - 0.03f * 3));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [8]Kick
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_08.AnmAtkInt));
		// Through state is on from the start of the kick. It turns off 0.1 before TimeAftEfc ends,
		// and the 0.1 is added back to the rest, so the total is unchanged.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_08.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKick, new Vector2(1.52f, -0.02f), EA_08.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_08.TimeAftEfc - 0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_08.TimeRest + 0.1f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [9]KickQ
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
		// After 0.217, a 4.5 move begins. The remaining TimeSetEfc - 0.217 keeps the effect at the
		// normal TimeSetEfc.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(217 / 1000f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(4.5f, 0), ObjWAtk.Kinds.move));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.TimeSetEfc - 217 / 1000f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKick, new Vector2(1.52f, -0.02f), EA_09.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.TimeAftEfc - 0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.TimeRest + 0.1f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [10]IceC2
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_10.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_10.TimeSetEfc - 0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIceBig2_E, new Vector2(0, 0.5f), EA_10.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_10.TimeAftEfc + EA_10.TimeRest - 1.0f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [11]突進
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_11.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_11.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
		// BDash travels 16.5 with through on for the first 0.3. Its trailing wait is built from
		// EA_04's TimeAftEfc, and EndAct adds EA_11's rest afterwards.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(16.5f, 0), ObjWAtk.Kinds.move));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcDpBD, new Vector2(0f, -0.5f), EA_11.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.3f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc - 0.3f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [12]EPS
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_12.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_12.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSzEPS, new Vector2(1.5f, -0.3f), EA_12.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_12.TimeAftEfc));
		// EPS spawns a second effect one TimeAftEfc after the first, using EFC_INFO_EPS.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcEctPls_E, new Vector2(1.5f, 0f), EFC_INFO_EPS));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_12.TimeAftEfc + EA_12.TimeRest));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [13]ＴＹＫ２
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_13.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_13.TimeSetEfc));
		// TYK2 spawns four effects on the same step, and its last wait uses TYK's TimeAftEfc.
		// EndAct then applies EA_13.TimeRest.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTyk2, new Vector2(0.55f, -0.3f), EA_13.FEfcInfo, new Vector2(7.8f, 0)));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTyk, new Vector2(0.55f, -0.3f), EA_07.FEfcInfo, new Vector2(-1.8f, 15f)));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTykSP, new Vector2(0.55f, -0.3f), EA_13.FEfcInfo, new Vector2(5.5f, 0)));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTykSP, new Vector2(0.55f, -0.3f), EA_13.FEfcInfo, new Vector2(2.5f, 0)));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_07.TimeAftEfc));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [14]ＴＹＫ３
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_14.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01R, PI_GAIN01_H));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01R, PI_GAIN01_V));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_14.TimeSetEfc - 0.1f - 0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid));
		// Three mirrored pairs of TYK effects at ±1.4, ±3.4 and ±5.4 follow 0.1 apart. The 0.3
		// total is subtracted from the trailing wait.
		for (int i = 0; i < 3; i++)
		{
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTyk, new Vector2(1.4f + i * 2, -0.4f), EA_07.FEfcInfo, new Vector2(1, 15)));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTyk, new Vector2(-1.4f - i * 2, -0.4f), EA_07.FEfcInfo, new Vector2(-1, 15)));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		}
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_14.TimeAftEfc + EA_14.TimeRest - 0.3f));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [15]Aura1
		atkInfo = new ObjWAtk.AtkInfo();
		// Aura1 starts with a 0.1 wait before its animation, and Aura1Q shows a sign before its
		// animation instead.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_15.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_15.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAura1, new Vector2(2.5f, 0.4f), EA_15.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_15.TimeAftEfc + EA_15.TimeRest));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [16]Aura1Q
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_16.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_16.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAura1, new Vector2(2.5f, 0.4f), EA_16.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_16.TimeAftEfc + EA_16.TimeRest));
		objWAtk.ListAtkInfo.Add(atkInfo);

		// [17]Aura2
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_17.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_17.TimeSetEfc));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAura2, new Vector2(2.5f, 0.6f), EA_17.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_17.TimeAftEfc + EA_17.TimeRest));
		objWAtk.ListAtkInfo.Add(atkInfo);
	}

	//==========================================================================================
	// [SetPictInfo] 予兆情報の設定
	//==========================================================================================
	private void SetPictInfo()
	{
		// The H and V pairs differ only in their second value. The B pair, used by IceC and IceC2,
		// halves the third value compared with the pair used by Block, Block2 and TYK3. PI_GAIN02
		// serves IceQ, KickQ and Aura1Q.
		PI_GAIN01_H.Init(new Vector2(-0.5f, 0f), -20f, 0.3f, true);
		PI_GAIN01_V.Init(new Vector2(-0.5f, 0f), 70f, 0.3f, true);
		PI_GAIN01B_H.Init(new Vector2(-0.5f, 0f), -20f, 0.15f, true);
		PI_GAIN01B_V.Init(new Vector2(-0.5f, 0f), 70f, 0.15f, true);
		PI_GAIN02.Init(new Vector2(0f, -0.2f), 0f, 0.283f, false);
	}
	
	//==========================================================================================
	// [SetEvent] イベント設定
	//==========================================================================================
	private void SetEvent()
	{
		// イベント情報 ヒント吹き出しx方向オフセットなし yオフセットあり
		objEvent.Init(NameEObj.Dp, new Vector2(0f, GUIDE_OFFSET_Y), 0);
		// イベントシナリオ進行度 t時間  m戦闘状態で登場する場合のメッセージ
		List<ObjEvent.ScProgInfo> listProg = new List<ObjEvent.ScProgInfo>();
		// One entry per progress value, starting with End + 1, which is 0. Each entry pairs the
		// value with the two numbers described in the heading comment above.
		ObjEvent.ScProgInfo scProg = new ObjEvent.ScProgInfo((int)ScProg.End + 1, 1, 1);
		listProg.Add(scProg);	// End
		scProg = new ObjEvent.ScProgInfo((int)ScProg.t98, 1, 1);
		listProg.Add(scProg);   // t98
		scProg = new ObjEvent.ScProgInfo((int)ScProg.t105, 3, 3);
		listProg.Add(scProg);	// t105
		scProg = new ObjEvent.ScProgInfo((int)ScProg.t106, 3, 3);
		listProg.Add(scProg);   // t106
		scProg = new ObjEvent.ScProgInfo((int)ScProg.t127, 5, 5);
		listProg.Add(scProg);   // t127
		scProg = new ObjEvent.ScProgInfo((int)ScProg.t133, 5, 5);
		listProg.Add(scProg);   // t133
		// イベント情報
		int valSc = EventListAll.GetSaveValSc((int)EventListSt04.EnScenarioA11.Dp);
		// シナリオが進んでいたら、進行度を進める
		if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0)
		{
			// When the later scenario's save value is above 0, progress is raised to at least
			// t127. For example, a saved 2 becomes 4, while a saved 5 stays 5.
			if(valSc < (int)ScProg.t127)
			{
				valSc = (int)ScProg.t127;
			}
		}

		// Receives the possibly raised value, so the event state and the layer choice below both
		// use it.
		objEvent.SetScProgInfo(listProg, valSc);
		
		// 進行度によるレイヤー設定
        if(valSc <= (int)ScProg.t98)
        {
			// Progress 0 or 1 uses the Default layer, and any later progress keeps the Picture
			// layer that Start set first.
			gameObject.layer = NameLyr.Default;
		}
        else
        {
			gameObject.layer = NameLyr.Picture;
		}
	}

	//==========================================================================================
	// [CheckCenterArea] 中央エリア判定
	//==========================================================================================
	private bool CheckCenterArea()
	{
		// The centre area is x from -2 to 14.8 inclusive. Waits and some BDash choices require the
		// boss to be inside it.
		return -2f <= transform.position.x && transform.position.x <= 14.8;
	}
}
