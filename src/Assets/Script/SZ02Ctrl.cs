/*
 * Drives a boss enemy through its fight and the sequence after the fight. Start wires the
 * components, builds the attack table and sets up the event state. Update then runs one of three
 * things each frame: the battle loop, a walk-back sequence once the boss is defeated, or simply
 * facing the player. In battle, UpdateBttle dispatches on the EnemyCtrl state. In Normal, CheckAI
 * picks an attack, charge or dodge through AIAttckSelect1st or AIAttckSelect2nd, and
 * CheckSetAtkCommon starts the chosen attack once the player is in range. Charge, Dodge and Attck
 * each run until their worker reports completion, and EndAct then returns to Normal with a
 * recovery time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SZ02Ctrl : EnemyBase {

	/// <summary>
	/// The SdwCtrl component of this object is cached in scSdw and shared with objData; the
	/// GameObject itself is passed to enemyCtrl.Init.
	/// </summary>
	public GameObject sdw;
	/// <summary>
	/// Both range objects are registered with objBoss.AddStartActOffList in Start, so objBoss can
	/// switch them off when the fight starts.
	/// </summary>
	public GameObject evRangeR;
	public GameObject evRangeL;
	/// <summary>
	/// These effect, picture and sound prefabs are referenced by the action sequences built in
	/// SetAtkInfo. The exception is efcKsu, which SetEfcKsu instantiates directly.
	/// </summary>
	public GameObject efcSZKick;
	public GameObject efcIce_E;
	public GameObject efcIceberg_E;
	public GameObject pictGain01;
	public GameObject seSwing1;
	public GameObject seSwing2;
	public GameObject seIceberg;
	public GameObject efcKickRing;
	public GameObject efcKickRingL;
	public GameObject efcAtk04;
	public GameObject efcTykSZ;
	public GameObject efcBst;
	public GameObject efcUsa;
	public GameObject efcKsu;
	public GameObject sePiriri;
	/// <summary>
	/// These are the parents for the efcKsu instances. Start moves them under this object's parent,
	/// so they stay where SetEfcKsu places them instead of following the boss. Both are deactivated
	/// once the battle ends.
	/// </summary>
	public GameObject goSpinR;
	public GameObject goSpinL;
	/// <summary>
	/// This prefab is instantiated once, as myBack, when the second-phase selector first runs; the
	/// walk-back sequence fades it out.
	/// </summary>
	public GameObject goBack;

	private ObjBoss objBoss;
	private ObjEvent objEvent;
	private Animator animator;
	private ObjWDogCrg objWDogCrg;
    private SdwCtrl scSdw;

    /// <summary>
    /// GUIDE_OFFSET_Y is the guide position given to objEvent in SetEvent. OFFSET_Y_MSG is handed
    /// to objData in Start.
    /// </summary>
    private static readonly float GUIDE_OFFSET_Y = 1.8f;
    private static readonly float OFFSET_Y_MSG = 1.8f;
    public static readonly float EVENT_END = 3.0f;

    /// <summary>
    /// MAX_HP is the starting HP. The other three are HP thresholds, copied into maxHp1B, maxHp2A
    /// and maxHp2B so that special mode can rescale them without touching the constants.
    /// </summary>
    private static readonly float MAX_HP = 420.0f;
    private static readonly float MAX_HP_1B = 340.0f;
    private static readonly float MAX_HP_2A = 210.0f;
    private static readonly float MAX_HP_2B = 130.0f;

    /// <summary>
    /// TIME_DOG, TIME_CRG, TIME_CCL and SPEED_IV_CRG configure objWDogCrg. TIME_STP is the pause
    /// after a charge that finishes without cancelling. TIME_DMG, FORCE_RUN and SPEED_MAX_RUN feed
    /// the base-class BasicInfo.
    /// </summary>
    private static readonly float TIME_CRG = 0.367f;
    private static readonly float TIME_CCL = 0.267f;
    private static readonly float TIME_DOG = 0.417f;
    private static readonly float TIME_STP = 0.317f;
    private static readonly float TIME_DMG = 0.267f;
    private static readonly float TIME_WARNING = 5.0f;
    private static readonly float DEST_CLOSE_PL = 6.5f;
    private static readonly float FORCE_RUN = 120.0f;
    private static readonly float SPEED_MAX_RUN = 3.5f;
    private static readonly float SPEED_IV_CRG = 25.0f;

    /// <summary>
    /// SetCrg loads one of these into TimerCcl. BACK_S gets 0.075 s; BACK_L and FRONT_L get 0.155
    /// s. When the timer runs out, the charge is flagged for cancelling.
    /// </summary>
    private static readonly float TIME_RSV_CCL_S = 0.075f;
    private static readonly float TIME_RSV_CCL_L = 0.155f;

    /// <summary>
    /// The members run from 0 to 12 in the same order in which SetAtkInfo appends entries to
    /// objWAtk.ListAtkInfo. None (-1) means no attack is pending, and CheckSetAtkCommon returns
    /// false for it.
    /// </summary>
    enum EnAtkInd
    {
        None = -1,
        Kick, KickL, Ice, IceCharge, IceBlock, IceAround, IceChargeSP, WolfAtk,
        Tyk, Tyk7, Bst, Jump, ksu,
    };
    //		                          	動作種類, Anm攻撃間隔	攻撃演出発生タイミング	攻撃後硬直	攻撃射程  待機時間				攻撃演出の使用情報                                                  攻撃時の移動速度
    static readonly ElemAtk EA_01 = new ElemAtk(0	, 0.350f     , 0.110f        , 0.5f, 1.8f, 0f    , new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2( 6.0f, 0.0f), 20.0f, EfcData.StopPwrs.light, true));
	/// <summary>
	/// This is the effect info for the second kick effect (the ring). EA_01MR2 is the longer kick
	/// reach that CheckSetAtkCommon uses once TimerResetNext falls to 0.3 or below.
	/// </summary>
	static readonly EfcData.EfcInfo EX_01Efc2Info = new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2( 2.0f, 0.0f), 18.0f, EfcData.StopPwrs.light, false);
	static readonly float EA_01MR2 = 5.0f;

	/// <summary>
	/// EA_03.RangeMax separates the middle distance band from the close band in every selector, and
	/// it is also the radius for the behind-the-boss IceAround check. The Ice and IceAround
	/// attacks, and the ksu sequence's waits, all use EA_03 timings.
	/// </summary>
	static readonly ElemAtk EA_03 = new ElemAtk(1	, 0.517f     , 0.267f        , 0.6f, 2.5f, 0f    , new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0.0f), 27.0f, EfcData.StopPwrs.light, true ));
	/// <summary>
	/// EA_04 serves both IceCharge and IceChargeSP. EA_05 serves IceBlock.
	/// </summary>
	static readonly ElemAtk EA_04 = new ElemAtk(3	, 0.993f     , 0.683f        , 0.75f, 6.5f, 0f    , new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0.0f), 27.0f, EfcData.StopPwrs.light, false));
	static readonly ElemAtk EA_05 = new ElemAtk(3	, 0.993f     , 0.683f        , 1.1f, 11f, 0f    , new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.high, new Vector2( 6.0f, 1.0f), 70.0f, EfcData.StopPwrs.heavy, false));
	static readonly ElemAtk EA_08 = new ElemAtk(4	, 0.967f     , 0.367f        , 1.0f, 4.0f, 0f    , new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2( 5.5f, 0.0f), 37.0f, EfcData.StopPwrs.light, true ));
	/// <summary>
	/// This velocity is passed as the move step of the WolfAtk sequence.
	/// </summary>
	static readonly Vector2 SPEED_IV_EA_08 = new Vector2(15.5f, 0.0f);
	/// <summary>
	/// EA_09 serves Tyk and Tyk7, and it is the only entry whose RangeMin is read, as the inner
	/// distance check. TIME_TYK is the cooldown loaded into TimerTyk when a Tyk attack fires.
	/// </summary>
	static readonly ElemAtk EA_09 = new ElemAtk(5	, 0.417f     , 0.317f        , 0.2f, 7.5f, 2.0f, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, new Vector2( 0.3f, 0.0f),  7.0f, EfcData.StopPwrs.light, true ));
	static readonly float TIME_TYK = 8.0f;

	/// <summary>
	/// EA_11 serves Bst and EA_12 serves Jump.
	/// </summary>
	static readonly ElemAtk EA_11 = new ElemAtk(6	, 0.717f     , 0.317f        , 0.9f, 4.0f, 0f    , new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2( 2.0f, 0.0f), 30.0f, EfcData.StopPwrs.heavy, true ));
	static readonly ElemAtk EA_12 = new ElemAtk(7	, 0.867f     , 0.267f        , 0.65f, 4.5f, 0f   , new EfcData.EfcInfo(EfcData.attribute.elec, ObjShake.Impacts.mid, new Vector2( 0.0f, 0.0f), 45.0f, EfcData.StopPwrs.heavy, true ));

	/// <summary>
	/// EA_13 serves ksu and has a World.SIZE_2MAP reach; SetEfcKsu also uses its FEfcInfo. TIME_KSU
	/// is reloaded into TimerKsu each time CheckSetAtkCommon evaluates a pending ksu.
	/// </summary>
	static readonly ElemAtk EA_13 = new ElemAtk(5	, 0.417f     , 0.0f          , 0.0f, World.SIZE_2MAP, 0f    , new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0f, 0.0f), 20.0f, EfcData.StopPwrs.light, false));
	static readonly float TIME_KSU = 9.1f;

	/// <summary>
	/// EndAct sets this to the kind of action that just finished. The selectors only test CRG and
	/// ATK, to avoid chaining a charge after a charge or a dodge after an attack.
	/// </summary>
	enum EnBefAct
	{
		NONE = 0,
		ATK,
		CRG,
		DOG,
		WAIT
	};
	/// <summary>
	/// This is the charge variant given to SetCrg and remembered in flagAftCrg until the next
	/// selection.
	/// </summary>
	enum EnTypeCrg
	{
		NORMAL = 0,
		BACK_S,
		BACK_L,
		FRONT_L,
		AROUND,
		NO_CRG
	}
	/// <summary>
	/// These are the stages of the walk-back sequence in Update. The sequence moves one way only,
	/// Init to Move to End, and End stops it.
	/// </summary>
	enum EnOnDnf
	{
		Init = 0,
		Move,
		End,
	};

	/// <summary>
	/// SetPictInfo fills these and SetAtkInfo references them. The gain lists need eight H entries
	/// and at least four V entries before SetAtkInfo runs.
	/// </summary>
	PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
	PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();
	List<PictData.PictInfo> LIST_PI_GAIN_H = new List<PictData.PictInfo>();
	List<PictData.PictInfo> LIST_PI_GAIN_V = new List<PictData.PictInfo>();
	PictData.PictInfo PI_GAIN01B_H = new PictData.PictInfo();
	PictData.PictInfo PI_GAIN01B_V = new PictData.PictInfo();
	PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();

	/// <summary>
	/// LIST_ANGLE8 holds eight direction vectors used by the IceAround and Tyk layouts. LIST_Ksu
	/// holds eight offsets used by SetEfcKsu.
	/// </summary>
	List<Vector2> LIST_ANGLE8 = new List<Vector2>();
	List<Vector2> LIST_Ksu = new List<Vector2>();

	/// <summary>
	/// These start unscaled. On the first battle frame in special mode they are multiplied by
	/// Option.CoefModeEnmHP.
	/// </summary>
	private float maxHp1B = MAX_HP_1B;
	private float maxHp2A = MAX_HP_2A;
	private float maxHp2B = MAX_HP_2B;
	/// <summary>
	/// Time left before AINormal makes a new selection. It is counted down only inside CheckAI, so
	/// it stands still while the boss is attacking, charging or dodging, or while TimerAct runs.
	/// SetCrg, SetDog and a launched attack set it to 0.
	/// </summary>
	private float TimerResetNext;
	/// <summary>
	/// Makes sure the second-phase setup in AIAttckSelect2nd runs only once.
	/// </summary>
	private bool flag2ndAIInit;
	/// <summary>
	/// The first selection of phase one consumes this flag, so the snowstorm opening happens once.
	/// </summary>
	private bool flag1stAtk = true;
	/// <summary>
	/// flagCcl asks WorkCrg to cancel the current charge. flagCclStart is raised when TimerCcl
	/// expires and is turned into flagCcl on the next Charge frame. Both are cleared when the
	/// charge ends.
	/// </summary>
	private bool flagCcl;
	private bool flagCclStart;
	/// <summary>
	/// Set for AROUND charges. The charge is then cancelled once the player is neither found nor
	/// within 1.6.
	/// </summary>
	private bool flagCrgPLSeek;
	/// <summary>
	/// Allows CheckMoveReAct to start an evasive move. It is cleared when the roll falls through,
	/// and set again after a selection, on stun, and after an attack with a rest time.
	/// </summary>
	private bool flagMoveReAct = true;
	/// <summary>
	/// Countdown to flagCclStart. It is loaded only by the BACK_S, BACK_L and FRONT_L charges.
	/// </summary>
	private float TimerCcl;
	/// <summary>
	/// The charge type chosen by the current selection. The next selection reads it as oldType, and
	/// NO_CRG there allows the extra overlap charge.
	/// </summary>
	private EnTypeCrg flagAftCrg = EnTypeCrg.NO_CRG;
	/// <summary>
	/// The last selected attack index. The selectors use it to avoid repeats, and EndAct uses it to
	/// choose the rest time.
	/// </summary>
	private int indexOldAtk = -1;
	/// <summary>
	/// The dodge key passed to WorkDog. SetDog sets it to 0, or to objData.FlagLR when dodging to
	/// the front. SetCrg also resets it to 0.
	/// </summary>
	private int valDogKey;
	/// <summary>
	/// Builds up to 0.1 s so that CheckMoveReAct runs at most about ten times a second.
	/// </summary>
	private float TimerMoveReAct;

	private EnOnDnf flagSetDnfPos = EnOnDnf.Init;
	private EnBefAct befAct = EnBefAct.NONE;
	/// <summary>
	/// Both cooldowns start at 0, so Tyk and ksu are available the first time their conditions are
	/// checked.
	/// </summary>
	private float TimerTyk;
	private float TimerKsu;
	/// <summary>
	/// The phase-two background instance. It stays null until AIAttckSelect2nd has run once.
	/// </summary>
	private GameObject myBack;
	/// <summary>
	/// One-shot flags. flagBtlStart applies the special-mode scaling once, and flagBtlEnd disables
	/// the spin objects once.
	/// </summary>
	private bool flagBtlEnd;
	private bool flagBtlStart;

    /// <summary>
    /// True when HP is in (maxHp2A, maxHp1B] or at or below maxHp2B. With the default values, 300
    /// and 150 give true, while 400 and 200 give false; 100 gives true. While it is true, launched
    /// attacks also turn on armor.
    /// </summary>
    bool flagAIModeB
    {
        get
        {
            return (enemyCtrl.Hp <= maxHp1B && enemyCtrl.Hp > maxHp2A) || enemyCtrl.Hp <= maxHp2B;
        }
    }
    /// <summary>
    /// The order matters. enemyCtrl must be fetched before Init(bInfo), scSdw before
    /// objData.SetScSdw, and SetPictInfo and SetAngle8Info before SetAtkInfo, because SetAtkInfo
    /// reads the picture infos and LIST_ANGLE8.
    /// </summary>
    void Start () {
		enemyCtrl = GetComponent<EnemyCtrl>();
		EnemyBase.BasicInfo bInfo = new EnemyBase.BasicInfo(
			TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
		Init(bInfo);
		gameObject.layer = NameLyr.Picture;
		objWDogCrg = GetComponent<ObjWDogCrg>();
		objBoss = GetComponent<ObjBoss>();
		objEvent = GetComponent<ObjEvent>();
		scSdw = sdw.GetComponent<SdwCtrl>();
		animator = GetComponent<Animator>();
		objEvent.Init(NameEObj.Sizu);
		enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.None, 0, sdw);
		objWDogCrg.Init();
		objWDogCrg.SetElement(TIME_DOG, TIME_CRG, TIME_CCL, SPEED_IV_CRG, 1.5f);
		objWAtk.Init();
		objBoss.Init(BossBarCtrl.BossNames.sizu, DEST_CLOSE_PL);
		objBoss.SetFlagNextBar();
		// Fills the PictInfo fields and direction lists that SetAtkInfo indexes; calling
		// SetAtkInfo earlier would index empty lists.
		SetPictInfo();
		SetAngle8Info();
		SetAtkInfo();
		scSdw.SetOffsetRightX(-0.07f);
		objData.SetScSdw(scSdw);
		scSdw.SetLR(objData.FlagLeft);
		objBoss.AddStartActOffList(evRangeR);
		objBoss.AddStartActOffList(evRangeL);
		SetEvent();
        objData.SetOffsetYMsg(OFFSET_Y_MSG);
        // Reparenting both spin objects to this object's parent means the boss's later movement
        // does not drag the placed ksu effects along.
        goSpinR.transform.parent = transform.parent;
		goSpinL.transform.parent = transform.parent;
	}   // end Start()

	/// <summary>
	/// Runs battle logic only while objBoss reports battle mode and the enemy is not in DontFight.
	/// Otherwise it runs the defeat walk-back when objBoss flags it, or just keeps facing the
	/// player. The spin-object shutdown check runs every frame in all cases.
	/// </summary>
	void Update () {
		if (objBoss.FlagBattleMode && enemyCtrl.State != EnemyCtrl.States.DontFight)
		{ // 戦闘モード
			if (!flagBtlStart)
			{
				flagBtlStart = true;
				// In special mode, HP is reset to MAX_HP and the three thresholds are scaled. With
				// a coefficient of 1.5, for example, maxHp1B becomes 510, maxHp2A becomes 315 and
				// maxHp2B becomes 195.
				if (Option.FlagSpecial)
				{ // 特殊モードのデータ調整
					enemyCtrl.SetHpAndMaxHp(MAX_HP);
					maxHp1B = MAX_HP_1B * Option.CoefModeEnmHP;
					maxHp2A = MAX_HP_2A * Option.CoefModeEnmHP;
					maxHp2B = MAX_HP_2B * Option.CoefModeEnmHP;
				}
			}
			UpdateBttle();
		}
		else if (objBoss.FlagOnDnf && flagSetDnfPos != EnOnDnf.End)
        { // ステージクリア演出
			// The first walk-back frame resets animation triggers, clears stun, switches tactics
			// to S_RTB and advances to Move. It also fades out the phase-two background if that
			// exists and resets the area weather.
			if (flagSetDnfPos == EnOnDnf.Init)
			{
				animator.SetTrigger(AnmTrg.RstTrigger);
				enemyCtrl.SetFlagStanOff();
                SetTactics(EnTactics.S_RTB);
				flagSetDnfPos = EnOnDnf.Move;
				if (myBack != null)
				{ // 背景除去
					myBack.GetComponent<bkSzSpCtrl>().StartFadeOut();
				}
				GameObject gc = GameObject.FindGameObjectWithTag(NameTag.GameController);
				gc.GetComponent<GCAreaProc>().SetWeatherInit();    // 天候処理を初期に戻す
			}
			else if (flagSetDnfPos == EnOnDnf.Move)
			{
				// Once tactics leave S_RTB, the boss stops, becomes DontFight, tells objBoss that
				// the battle is over, and the sequence ends. Until then it keeps walking through
				// WorkNormal whenever CheckRTB returns false.
				if (GetTactics() != EnTactics.S_RTB)
				{
                    GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                    enemyCtrl.SetState(EnemyCtrl.States.DontFight);
					objBoss.SetAftBttle();
                    flagSetDnfPos = EnOnDnf.End;
                }
				else if (!CheckRTB())
                {
					AiMove = EnMove.move;
                    WorkNormal();
                }
            }
		}
		else
		{
			objPLSeek.OrientedPlayer();
		}
		
		// Fires once, after battle mode has ended with HP at or below 0, and hides both ksu spin
		// parents together with any effects under them.
		if (!flagBtlEnd && !objBoss.FlagBattleMode && enemyCtrl.Hp <= 0f)
		{
			flagBtlEnd = true;
			goSpinR.SetActive(false);
			goSpinL.SetActive(false);
		}
	}   // end Update()

	/// <summary>
	/// One battle frame. CheckAI runs only in Normal with TimerAct expired, and the state branch
	/// then advances whatever action is active. The timers are decremented last, so a value set
	/// this frame is first reduced on the following frame.
	/// </summary>
	void UpdateBttle()
	{
		CheckFlagSetRun();
		if (enemyCtrl.State == EnemyCtrl.States.Normal && TimerAct <= 0)
		{
			CheckAI();
		}
		if (enemyCtrl.State == EnemyCtrl.States.Normal)
		{
			bool reActF = false;
			// The re-act check is throttled and skipped while TimerDmg runs. For example, at 60
			// fps about six frames accumulate 0.1 s, after which the timer resets and
			// CheckMoveReAct runs once.
			if (TimerDmg <= 0 && TimerMoveReAct < 0.1f)
			{
				TimerMoveReAct += Time.deltaTime;
				if (TimerMoveReAct >= 0.1f)
				{
					TimerMoveReAct = 0f;
					reActF = CheckMoveReAct();
				}
			}
			// If CheckMoveReAct started a charge or dodge, WorkNormal is skipped this frame. A
			// stunned boss re-arms the re-act flag.
			if (!reActF)
			{
				if (enemyCtrl.FlagStan)
				{
					flagMoveReAct = true;
				}
				WorkNormal();
			}
		}
		else if (enemyCtrl.State == EnemyCtrl.States.Charge)
		{
			// The cancel flag is raised either one frame after TimerCcl expires, or for AROUND
			// charges when the player is lost and farther than 1.6. Once raised, it stays set
			// until the charge ends.
			if (!flagCcl)
			{
				if (flagCclStart)
				{
					flagCcl = true;
				}

				if (flagCrgPLSeek 
						&&  !objPLSeek.CheckPlayerFind()
						&& !objPLSeek.CheckInRange(1.6f))
				{
					flagCcl = true;
				}
			}
			// WorkCrg returns true when the charge is over. EndAct receives the cancel flag so
			// that a cancelled charge skips TIME_STP, and all three charge flags are cleared for
			// the next charge.
			if (objWDogCrg.WorkCrg(false, flagCcl))
			{
				EndAct(EnemyCtrl.States.Charge, flagCcl);
				flagCcl = false;
				flagCclStart = false;
				flagCrgPLSeek = false;
			}
		}
		else if (enemyCtrl.State == EnemyCtrl.States.Dodge)
		{
			if (objWDogCrg.WorkDog(valDogKey))
			{
				EndAct(EnemyCtrl.States.Dodge, false);
			}
		}
		else if (enemyCtrl.State == EnemyCtrl.States.Attck)
		{
			// When the attack sequence finishes, the barrier and armor that the attack may have
			// turned on are removed before returning to Normal.
			if (WorkAttck())
			{
				if (enemyCtrl.FlagBarrier)
				{
					enemyCtrl.SetFlagBarrier(false);
				}
				if (enemyCtrl.FlagArmor)
				{
					enemyCtrl.SetFlagArmor(false);
				}
				EndAct(EnemyCtrl.States.Attck, false);
			}
		}
		if (TimerAct > 0)
		{
			TimerAct -= Time.deltaTime;
		}
		if (TimerCcl > 0)
		{
			TimerCcl -= Time.deltaTime;
			// This is the only place that raises flagCclStart. For BACK_S, 0.075 s after SetCrg
			// the flag is set, and the next Charge frame turns it into flagCcl.
			if (TimerCcl <= 0)
			{
				flagCclStart = true;
			}
		}
		if (TimerTyk > 0)
		{
			TimerTyk -= Time.deltaTime;
		}
		if (TimerKsu > 0)
		{
			TimerKsu -= Time.deltaTime;
		}
	}

	/// <summary>
	/// The selection countdown ticks only here, after AINormal, so a timer that reached 0 this
	/// frame is acted on the next time CheckAI runs.
	/// </summary>
	void CheckAI()
	{ // 行動決定ルーチン
		AINormal();

		if (TimerResetNext > 0)
		{
			TimerResetNext -= Time.deltaTime;
		}
	}   // end CheckAI()

	/// <summary>
	/// Chooses a new action when TimerResetNext has run out, using the second-phase selector once
	/// enemyCtrl.flag2ndAI is set. Then, while still Normal, it tries to launch the pending attack.
	/// Otherwise it moves toward the player, moves away from the player, or waits facing the
	/// player, according to the current tactic.
	/// </summary>
	void AINormal()
	{
		if (TimerResetNext <= 0)
		{ // 行動を選択する
			if (!enemyCtrl.flag2ndAI)
			{ // １回目
				AIAttckSelect1st();
			}
			else
			{ // ２回目
				AIAttckSelect2nd();
				// The second-phase selector returns early from many branches, so the pick is
				// recorded here rather than at its end.
				indexOldAtk = indexNextAttck;
			}
			flagMoveReAct = true;
		}
		if (enemyCtrl.State == EnemyCtrl.States.Normal)
		{ // 通常状態
			// A launched attack zeroes TimerResetNext, so the next CheckAI after the attack and
			// its rest makes a fresh selection.
			if (CheckSetAtkCommon())
			{ // 攻撃した
				TimerResetNext = 0f;
				return;
			}
			if (GetTactics() == EnTactics.B_Active)
			{ // 前方移動状態
				objPLSeek.OrientedPlayer();
				AiMove = EnMove.move;
				return;
			}
			else if (GetTactics() == EnTactics.B_Leave)
			{ // 後退移動状態
				objPLSeek.OrientedPlayerRe();
				AiMove = EnMove.move;
				return;
			}
			objPLSeek.OrientedPlayer();
			AiMove = EnMove.wait;
		}
	}   // end AINormal()

	/// <summary>
	/// Selector for phase one. It applies special cases first, in this order: the opening
	/// snowstorm, the off-screen charge, the overlap charge, Tyk, and the reaction to a player
	/// behind the boss. Only when none of these applies does it pick from HP and distance bands.
	/// The HP split is at maxHp1B, and the bands are distance &gt;= 6, &gt; EA_03.RangeMax, and
	/// close.
	/// </summary>
	void AIAttckSelect1st()
	{ // １回目の行動決定ルーチン
		// 初期化 ======================================
		if (GetTactics() != EnTactics.B_Active)
		{
			SetTactics(EnTactics.B_Active);
		}

		// Captures whether the previous selection was a charge and clears the record, so the
		// overlap charge below cannot fire on two selections in a row.
		EnTypeCrg oldType = flagAftCrg;
		flagAftCrg = EnTypeCrg.NO_CRG;
		// The same roll drives all the special cases, so their probabilities are linked. With rd =
		// 15 and FlagOVTreat set, for example, both the overlap charge (<40) and Tyk (<40)
		// qualify, and the earlier check wins.
		int rd = UnityEngine.Random.Range(0, 100);
		bool retF = false;
		// 行動選択ルーチン ============================
		if (flag1stAtk)
		{ // 初戦極寒フィールド
			// Only the very first phase-one selection gets here: it sets a level-4 snowstorm with
			// a 120 duration argument and opens with a short backward charge.
			GameObject gc = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gc.GetComponent<GCAreaProc>().SetWeather(AreaCtrlProc.AreaWeathers.Snowstorm, PSysSnowCtrl.Volumes.Level4, 120f);
			SetCrg(EnTypeCrg.BACK_S);
			flag1stAtk = false;
			retF = true;
		}
		else
		{
			bool plFindF = objPLSeek.CheckPlayerFind();
			// When the player is beyond one map width, the boss turns first if the player is not
			// found in front, and then charges.
			if (objPLSeek.Distance > World.SIZE_1MAP)
			{ // 画面外にいる
				if (!plFindF)
                {	// 背後にいる場合はターンしてから
                    objData.SetTurn();
				}
				SetCrg(EnTypeCrg.NORMAL);
				retF = true;
			}
			else if (objPLSeek.CheckOOO(transform.position.x) 
					&& oldType == EnTypeCrg.NO_CRG && rd < 40)
			{ // 左右方向に重なってるときにCheckOOO（後)＊可能性低い
				SetCrg(EnTypeCrg.NORMAL);
				retF = true;
			}
			// 条件付き 氷壁 ＤＢ71
			if (!retF && enemyCtrl.Hp <= maxHp1B && TimerTyk <= 0)
			{
				if (Option.FlagOVTreat)
				{ // 異常気象搭載
					if (rd < 40)
					{
						indexNextAttck = (int)EnAtkInd.Tyk;
						TimerResetNext = 0.9f;
						retF = true;
					}
				}
				else if (rd < 20)
				{
					indexNextAttck = (int)EnAtkInd.Tyk;
					TimerResetNext = 0.9f;
					retF = true;
				}
			}
			// 条件付き 突進 ＤＢ５
			if (!retF && !plFindF)
			{
				// Player not found in front: within EA_03.RangeMax and at or below maxHp1B, the
				// boss may answer with IceAround (40 % with FlagOVTreat, 10 % without). Otherwise
				// it only turns, and the band selection below still runs.
				if (objPLSeek.Distance <= EA_03.RangeMax)
				{ // 囲まれている
					if (Option.FlagOVTreat)
					{ // 異常気象搭載
						if (enemyCtrl.Hp <= maxHp1B && rd < 40)
						{
							indexNextAttck = (int)EnAtkInd.IceAround;
							TimerResetNext = 0.1f;
							retF = true;
						}
						else
						{ // ターンそのまま
							objData.SetTurn();
						}
					}
					else if (enemyCtrl.Hp <= maxHp1B && rd < 10)
					{
						indexNextAttck = (int)EnAtkInd.IceAround;
						TimerResetNext = 0.1f;
						retF = true;
					}
					else
					{ // ターンそのまま
						objData.SetTurn();
					}
				}
				else
				{
					objData.SetTurn();
				}
			}
		}

		if (!retF)
		{ // 体力の角度で分類し攻撃の決定
			// Above maxHp1B the roll is redrawn. Each band sets its own re-selection window: 1.0 s
			// far, 0.9 s middle, 0.8 s close.
			if (enemyCtrl.Hp > maxHp1B)
			{
				// 第二形態ならば
				// DB 52,61
				rd = UnityEngine.Random.Range(0, 100);
				// Far band: IceBlock 40 %, falling back to a charge if the last pick was IceBlock;
				// IceCharge 30 %; and 30 % a charge, or IceBlock right after a charge.
				if (objPLSeek.Distance >= 6.0f)
				{ // 距離がある
					TimerResetNext = 1.0f;
					if (rd < 40)
					{ // Test
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{
							indexNextAttck = (int)EnAtkInd.IceBlock;
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					else if (rd < 70)
					{ // Test
						indexNextAttck = (int)EnAtkInd.IceCharge;
					}
					else
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceBlock;
						}
					}
				}
				else if (objPLSeek.Distance > EA_03.RangeMax)
				{ // プレイヤーがいる
					// Middle band: 10 % charge (AROUND when CheckOOO holds, else BACK_S, or
					// IceCharge after a charge); 40 % IceCharge or WolfAtk; 20 % IceBlock or
					// AROUND; 20 % WolfAtk or IceCharge; 10 % Kick.
					TimerResetNext = 0.9f;
					if (rd < 10)
					{ // Test
						if (befAct != EnBefAct.CRG)
						{ 
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
							}
							else
							{ // プレイヤーが前後方向
								SetCrg(EnTypeCrg.BACK_S);
							}
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
					}
					else if (rd < 50)
					{
						if (indexOldAtk != (int)EnAtkInd.IceCharge)
						{ 
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.WolfAtk;
						}
					}
					else if (rd < 70)
					{
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{ 
							indexNextAttck = (int)EnAtkInd.IceBlock;
						}
						else
						{ // Test
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					else if (rd < 90)
					{
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{ 
							indexNextAttck = (int)EnAtkInd.WolfAtk;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
					}
					else
					{
						// The Kick pick also switches to B_Passive and draws a random 0.7–1.7 s
						// window. That window lets the kick's extended reach (TimerResetNext <=
						// 0.3) come into play before re-selection.
						indexNextAttck = (int)EnAtkInd.Kick;
                        SetTactics(EnTactics.B_Passive);
						TimerResetNext = Random.Range(0.7f, 1.7f);
					}
				}
				else
				{
					// Close band: 20 % charge, 10 % dodge, 10 % charge, 20 % Kick, 20 % Ice, 20 %
					// IceCharge. Each slot has a fallback pick.
					TimerResetNext = 0.8f;
					if (rd < 20)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.NORMAL);
							}
							else
							{ // プレイヤーが前後方向
								SetCrg(EnTypeCrg.BACK_S);
							}
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}
					else if (rd < 30) 
					{
						if (befAct != EnBefAct.ATK)
						{
							SetDog(false);
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					else if (rd < 40)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
							}
							else
							{ // プレイヤーが前後方向
								SetCrg(EnTypeCrg.BACK_L);
							}
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					else if (rd < 60)
					{
						// These repeat checks compare against indexNextAttck, which still holds
						// the previous pick unless EndAct has reset it to None.
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{ 
							indexNextAttck = (int)EnAtkInd.Kick;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.WolfAtk;
						}
					}
					else if (rd < 80)
					{
						if (indexNextAttck != (int)EnAtkInd.Ice)
						{ 
							indexNextAttck = (int)EnAtkInd.Ice;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					else
					{ // rd < 100
						if (indexNextAttck != (int)EnAtkInd.IceCharge)
						{ 
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}
				}
			}
			else
			{
				// 第一形態ならば
				// DB 51,71
				rd = UnityEngine.Random.Range(0, 100);
				// At or below maxHp1B the far band is unchanged. The middle band shifts weights to
				// 10/30/20/20 and adds a final 20 % Bst slot. The close band gives Ice 15 % and
				// adds a 15 % Bst slot.
				if (objPLSeek.Distance >= 6.0f)
				{ // 距離がある
					TimerResetNext = 1.0f;
					if (rd < 40)
					{ // Test
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{
							indexNextAttck = (int)EnAtkInd.IceBlock;
						}
						else
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
					}
					else if (rd < 70)
					{ // Test
						indexNextAttck = (int)EnAtkInd.IceCharge;
					}
					else
					{
						if (befAct != EnBefAct.CRG)
						{
							SetCrg(EnTypeCrg.NORMAL);
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceBlock;
						}
					}
				}
				else if (objPLSeek.Distance > EA_03.RangeMax)
				{ // プレイヤーがいる
					TimerResetNext = 0.9f;
					if (rd < 10)
					{ // Test
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
							}
							else
							{ // プレイヤーが前後方向
								SetCrg(EnTypeCrg.BACK_S);
							}
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
					}
					else if (rd < 40)
					{
						if (indexOldAtk != (int)EnAtkInd.IceCharge)
						{
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.WolfAtk;
						}
					}
					else if (rd < 60)
					{
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{
							indexNextAttck = (int)EnAtkInd.IceBlock;
						}
						else
						{ // Test
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					else if (rd < 80)
					{
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{
							indexNextAttck = (int)EnAtkInd.WolfAtk;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
					}
					else
					{
						// 条件付き
						if (indexOldAtk != (int)EnAtkInd.Bst)
						{
							// Bst is repeated only if something else came in between; otherwise
							// IceBlock is used.
							indexNextAttck = (int)EnAtkInd.Bst;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceBlock;
						}
					}
				}
				else
				{
					TimerResetNext = 0.8f;
					if (rd < 20)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.NORMAL);
							}
							else
							{ // プレイヤーが前後方向
								SetCrg(EnTypeCrg.BACK_S);
							}
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}
					else if (rd < 30) 
					{
						if (befAct != EnBefAct.ATK)
						{
							SetDog(false);
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					else if (rd < 40)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
							}
							else
							{ // プレイヤーが前後方向
								SetCrg(EnTypeCrg.BACK_L);
							}
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					else if (rd < 60)
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.WolfAtk;
						}
					}
					else if (rd < 75)
					{
						if (indexNextAttck != (int)EnAtkInd.Ice)
						{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}
					else if (rd < 90)
					{ // rd < 90
						// A repeated Bst in the close band is replaced by an AROUND charge.
						if (indexNextAttck != (int)EnAtkInd.Bst)
						{
							indexNextAttck = (int)EnAtkInd.Bst;
						}
						else
						{ // Test
							SetCrg(EnTypeCrg.AROUND);
						}
					}
					else
					{
						if (indexNextAttck != (int)EnAtkInd.IceCharge)
						{ 
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}
				}
			}
		}

		// Recorded for every path, including charges and dodges that left indexNextAttck
		// unchanged.
		indexOldAtk = indexNextAttck;
	}   // end AIAttckSelect1st()

	/// <summary>
	/// Selector for phase two. The first call builds the phase-two background, weather and boss
	/// bar. Each call then handles special cases: the off-screen charge, the overlap charge, ksu,
	/// Tyk and the reaction to a player behind the boss. After that it picks from bands split at
	/// maxHp2B and returns as soon as a choice is made. FlagOVTreat adds Jump and, at low HP,
	/// IceChargeSP.
	/// </summary>
	void AIAttckSelect2nd()
	{ // ２回目の行動決定ルーチン
		// 初期化 ======================================
		if (GetTactics() != EnTactics.B_Active)
		{
			SetTactics(EnTactics.B_Active);
		}

		EnTypeCrg oldType = flagAftCrg;
		flagAftCrg = EnTypeCrg.NO_CRG;
		int rd = UnityEngine.Random.Range(0, 100);
		bool retF = false;
		// Runs once per fight, when enemyCtrl.flag2ndAI first routes here. It spawns the
		// background and fades it in, sets a level-5 snowstorm, switches the boss bar, and gives
		// the enemy a little resistance to being moved by hits.
		if (!flag2ndAIInit)
		{// 再戦時はここで初期化
			flag2ndAIInit = true;
			myBack = Instantiate(goBack, transform.parent);
			var scBk = myBack.GetComponent<bkSzSpCtrl>();
			scBk.Init();
            scBk.StartFadeIn();
			GameObject gc = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gc.GetComponent<GCAreaProc>().SetWeather(
				AreaCtrlProc.AreaWeathers.Snowstorm, PSysSnowCtrl.Volumes.Level5);
			objBoss.ResetBossBar(BossBarCtrl.BossNames.szsp);
			objBoss.ResetBossBar();
			enemyCtrl.SetAntiHitMove(EnemyCtrl.AHMPows.Little);
		}
		// 行動選択ルーチン ============================
		bool plFindF = objPLSeek.CheckPlayerFind();
		if (objPLSeek.Distance > World.SIZE_1MAP)
		{ // 画面外にいる
			if (!plFindF)
			{	// 背後にいる場合はターンしてから
				objData.SetTurn();
			}
			SetCrg(EnTypeCrg.NORMAL);
			retF = true;
		}
		else if (objPLSeek.CheckOOO(transform.position.x) 
				&& oldType == EnTypeCrg.NO_CRG && rd < 40)
		{ // 左右方向に重なってるときにCheckOOO（後)＊可能性低い
			SetCrg(EnTypeCrg.NORMAL);
			retF = true;
		}
		// 条件付き 雪崩 凍滅花
		if (!retF && TimerKsu <= 0)
		{
			// ksu has priority whenever its cooldown has expired. Because TimerKsu starts at 0,
			// the first phase-two selection that passes the off-screen and overlap checks picks
			// ksu.
			indexNextAttck = (int)EnAtkInd.ksu;
			TimerResetNext = 0.1f;
			retF = true;
		}
		else if (!retF && TimerTyk <= 0)
		{
			// Tyk is considered only while the ksu cooldown is running. With FlagOVTreat and HP at
			// or below maxHp2B it picks Tyk7; otherwise it picks Tyk.
			if (Option.FlagOVTreat)
			{ // 異常気象搭載
				if (rd < 40)
				{
					if (enemyCtrl.Hp > maxHp2B)
						indexNextAttck = (int)EnAtkInd.Tyk;
					else	
						indexNextAttck = (int)EnAtkInd.Tyk7;
					TimerResetNext = 0.9f;
					retF = true;
				}
			}
			else if (rd < 20)
			{
				indexNextAttck = (int)EnAtkInd.Tyk;
				TimerResetNext = 0.9f;
				retF = true;
			}
		}
		// 条件付き 突進 ＤＢ５
		if (!retF && !plFindF)
		{
            if (objPLSeek.Distance <= EA_03.RangeMax)
			{ // 囲まれている
				if (Option.FlagOVTreat)
				{ // 異常気象搭載
					// Same reaction to a player behind the boss as in phase one, with lower odds:
					// 20 % with FlagOVTreat and 5 % without.
					if (enemyCtrl.Hp <= maxHp1B && rd < 20)
					{
						indexNextAttck = (int)EnAtkInd.IceAround;
						TimerResetNext = 0.1f;
						retF = true;
					}
					else
					{ // ターンそのまま
						objData.SetTurn();
					}
				}
				else if (enemyCtrl.Hp <= maxHp1B && rd < 5)
				{
					indexNextAttck = (int)EnAtkInd.IceAround;
					TimerResetNext = 0.1f;
					retF = true;
				}
				else
				{ // ターンそのまま
					objData.SetTurn();
				}
			}
			else
			{
				objData.SetTurn();
			}
        }

		if (!retF)
		{ // 体力の角度で分類し攻撃の決定
			// Above maxHp2B the far band has shorter windows and 35/30/35 weights. The middle band
			// differs by FlagOVTreat, and the close band dodges toward the front.
			if (enemyCtrl.Hp > maxHp2B)
			{
				// 第二形態ならば
				// DB 52,61
				rd = UnityEngine.Random.Range(0, 100);
				if (objPLSeek.Distance >= 6.0f)
				{ // 距離がある
					TimerResetNext = 0.9f;
					if (rd < 35)
					{ // Test
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{
							indexNextAttck = (int)EnAtkInd.IceBlock;
							return;
						}
						SetCrg(EnTypeCrg.NORMAL);
						return;
					}
					if (rd < 65)
					{ // Test
						indexNextAttck = (int)EnAtkInd.IceCharge;
						return;
					}
					if (befAct != EnBefAct.CRG)
					{
						SetCrg(EnTypeCrg.NORMAL);
						return;
					}
					indexNextAttck = (int)EnAtkInd.IceBlock;
					return;
				}
				if (objPLSeek.Distance > EA_03.RangeMax)
				{ // プレイヤーがいる
					TimerResetNext = 0.8f;
					if (rd < 10)
					{ // Test
						if (befAct != EnBefAct.CRG)
						{ 
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
								return;
							}
							SetCrg(EnTypeCrg.BACK_S);
							return;
						}
						indexNextAttck = (int)EnAtkInd.IceCharge;
						return;
					}
					// Without FlagOVTreat the middle band uses the phase-one low-HP weights. With
					// it, Bst shrinks to 15 % (falling back to Jump) and a 15 % Jump slot is
					// added.
					if (!Option.FlagOVTreat)
					{
						if (rd < 40)
						{
							if (indexOldAtk != (int)EnAtkInd.IceCharge)
							{ 
								indexNextAttck = (int)EnAtkInd.IceCharge;
								return;
							}
							indexNextAttck = (int)EnAtkInd.WolfAtk;
							return;
						}
						if (rd < 60)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.IceBlock;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						if (rd < 80)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.WolfAtk;
								return;
							}
							indexNextAttck = (int)EnAtkInd.IceCharge;
							return;
						}
						// 条件付き
						if (indexOldAtk != (int)EnAtkInd.Bst)
						{ 
							indexNextAttck = (int)EnAtkInd.Bst;
							return;
						}
						// Test
						indexNextAttck = (int)EnAtkInd.IceBlock;
						return;
					}
					else
					{
						if (rd < 40)
						{
							if (indexOldAtk != (int)EnAtkInd.IceCharge)
							{ 
								indexNextAttck = (int)EnAtkInd.IceCharge;
								return;
							}
							indexNextAttck = (int)EnAtkInd.WolfAtk;
							return;
						}
						if (rd < 55)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.IceBlock;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						if (rd < 70)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.WolfAtk;
								return;
							}
							// Test
							indexNextAttck = (int)EnAtkInd.IceCharge;
							return;
						}
						if (rd < 85)
						{
							if (indexOldAtk != (int)EnAtkInd.Bst)
							{ 
								indexNextAttck = (int)EnAtkInd.Bst;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Jump;
							return;
						}
						if (indexOldAtk != (int)EnAtkInd.Jump)
						{ 
							indexNextAttck = (int)EnAtkInd.Jump;
							return;
						}
						indexNextAttck = (int)EnAtkInd.IceBlock;
						return;
					}
				}
				else
				{
					// Close band with a 0.75 s window. The first 60 % matches phase one except
					// that the dodge goes to the front; the remaining 40 % depends on FlagOVTreat.
					TimerResetNext = 0.75f;
					if (rd < 20)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.NORMAL);
								return;
							}
							SetCrg(EnTypeCrg.BACK_S);
							return;
						}
						indexNextAttck = (int)EnAtkInd.Ice;
						return;
					}
					if (rd < 30) 
					{
						if (befAct != EnBefAct.ATK)
						{
							// SetDog(true) loads the facing key, whereas the phase-one close band
							// dodges with key 0.
							SetDog(true);
							return;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
					}
					else if (rd < 40)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
								return;
							}
							SetCrg(EnTypeCrg.BACK_L);
							return;
						}
						indexNextAttck = (int)EnAtkInd.Kick;
						return;
					}
					else if (rd < 60)
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{ 
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
						// Test
						indexNextAttck = (int)EnAtkInd.WolfAtk;
						return;
					}
					if (!Option.FlagOVTreat)
					{
						if (rd < 75)
						{
							if (indexNextAttck != (int)EnAtkInd.Ice)
							{ 
								indexNextAttck = (int)EnAtkInd.Ice;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
						else if (rd < 90)
						{ // rd < 90
							if (indexNextAttck != (int)EnAtkInd.Bst)
							{ 
								indexNextAttck = (int)EnAtkInd.Bst;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						else
						{ 
							if (indexNextAttck != (int)EnAtkInd.IceCharge)
							{ 
								indexNextAttck = (int)EnAtkInd.IceCharge;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Ice;
						}
						return;
					}
					else
					{
						if (rd < 70)
						{
							if (indexNextAttck != (int)EnAtkInd.Ice)
							{ 
								indexNextAttck = (int)EnAtkInd.Ice;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
						if (rd < 80)
						{
							if (indexNextAttck != (int)EnAtkInd.Bst)
							{ 
								indexNextAttck = (int)EnAtkInd.Bst;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Jump;
							return;
						}
						if (rd < 90)
						{ // rd < 90
							if (indexNextAttck != (int)EnAtkInd.Jump)
							{ 
								indexNextAttck = (int)EnAtkInd.Jump;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						if (indexNextAttck != (int)EnAtkInd.IceCharge)
						{ // rd < 100
							indexNextAttck = (int)EnAtkInd.IceCharge;
							return;
						}
						indexNextAttck = (int)EnAtkInd.Ice;
						return;
					}
				}
			}
			else
			{
				// 第三形態ならば
				// DB 00らへん
				rd = UnityEngine.Random.Range(0, 100);
				// At or below maxHp2B the layout matches the band above, but with FlagOVTreat the
				// IceCharge picks become IceChargeSP.
				if (objPLSeek.Distance >= 6.0f)
				{ // 距離がある
					TimerResetNext = 0.9f;
					if (rd < 35)
					{
						if (indexOldAtk != (int)EnAtkInd.IceBlock)
						{ 
							indexNextAttck = (int)EnAtkInd.IceBlock;
							return;
						}
						SetCrg(EnTypeCrg.NORMAL);
						return;
					}
					if (rd < 65)
					{
						if (!Option.FlagOVTreat)
						{
							indexNextAttck = (int)EnAtkInd.IceCharge;
							return;
						}
						indexNextAttck = (int)EnAtkInd.IceChargeSP;
						return;
					}
					if (befAct != EnBefAct.CRG)
					{
						SetCrg(EnTypeCrg.NORMAL);
						return;
					}
					// Test
					indexNextAttck = (int)EnAtkInd.IceBlock;
					return;
				}
				if (objPLSeek.Distance > EA_03.RangeMax)
				{ // プレイヤーがいる
					TimerResetNext = 0.8f;
					if (rd < 10)
					{
						if (befAct != EnBefAct.CRG)
						{ 
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
								return;
							}
							SetCrg(EnTypeCrg.BACK_S);
							return;
						}
						if (!Option.FlagOVTreat)
						{ // Test
							indexNextAttck = (int)EnAtkInd.IceCharge;
							return;
						}
						indexNextAttck = (int)EnAtkInd.IceChargeSP;
						return;
					}
					if (!Option.FlagOVTreat)
					{
						if (rd < 40)
						{
							if (indexOldAtk != (int)EnAtkInd.IceCharge)
							{ 
								indexNextAttck = (int)EnAtkInd.IceCharge;
								return;
							}
							indexNextAttck = (int)EnAtkInd.WolfAtk;
							return;
						}
						if (rd < 60)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.IceBlock;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						if (rd < 80)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.WolfAtk;
								return;
							}
							if (!Option.FlagOVTreat)
							{
								indexNextAttck = (int)EnAtkInd.IceCharge;
								return;
							}
							// Test
							indexNextAttck = (int)EnAtkInd.IceCharge;
							return;
						}
						// 条件付き
						if (indexOldAtk != (int)EnAtkInd.Bst)
						{ 
							indexNextAttck = (int)EnAtkInd.Bst;
							return;
						}
							// Test
							indexNextAttck = (int)EnAtkInd.IceBlock;
						return;
					}
					else
					{
						if (rd < 40)
						{
							if (indexOldAtk != (int)EnAtkInd.IceChargeSP)
							{ 
								indexNextAttck = (int)EnAtkInd.IceChargeSP;
								return;
							}
							indexNextAttck = (int)EnAtkInd.WolfAtk;
							return;
						}
						if (rd < 55)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.IceBlock;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						if (rd < 70)
						{
							if (indexOldAtk != (int)EnAtkInd.IceBlock)
							{ 
								indexNextAttck = (int)EnAtkInd.WolfAtk;
								return;
							}
							// Test
							indexNextAttck = (int)EnAtkInd.IceChargeSP;
							return;
						}
						if (rd < 85)
						{
							if (indexOldAtk != (int)EnAtkInd.Bst)
							{ 
								indexNextAttck = (int)EnAtkInd.Bst;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Jump;
							return;
						}
						if (indexOldAtk != (int)EnAtkInd.Jump)
						{ 
							indexNextAttck = (int)EnAtkInd.Jump;
							return;
						}
						indexNextAttck = (int)EnAtkInd.IceBlock;
						return;
					}
				}
				else
				{
					TimerResetNext = 0.75f;
					if (rd < 20)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.NORMAL);
								return;
							}
							SetCrg(EnTypeCrg.BACK_S);
							return;
						}
						indexNextAttck = (int)EnAtkInd.Ice;
						return;
					}
					if (rd < 30)  
					{
						if (befAct != EnBefAct.ATK)
						{
							SetDog(true);
							return;
						}
						else
						{ // Test
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
					}
					else if (rd < 40)
					{
						if (befAct != EnBefAct.CRG)
						{
							if (objPLSeek.CheckOOO(transform.position.x))
							{ // プレイヤーが右か左方向
								SetCrg(EnTypeCrg.AROUND);
								return;
							}
							SetCrg(EnTypeCrg.BACK_L);
							return;
						}
						indexNextAttck = (int)EnAtkInd.Kick;
						return;
					}
					else if (rd < 60)
					{
						if (indexNextAttck != (int)EnAtkInd.Kick)
						{ 
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
						indexNextAttck = (int)EnAtkInd.WolfAtk;
						return;
					}
					if (!Option.FlagOVTreat)
					{
						if (rd < 75)
						{
							if (indexNextAttck != (int)EnAtkInd.Ice)
							{ 
								indexNextAttck = (int)EnAtkInd.Ice;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
						else if (rd < 90)
						{ // rd < 90
							if (indexNextAttck != (int)EnAtkInd.Bst)
							{ 
								indexNextAttck = (int)EnAtkInd.Bst;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						else
						{ 
							if (indexNextAttck != (int)EnAtkInd.IceCharge)
							{ 
								indexNextAttck = (int)EnAtkInd.IceCharge;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Ice;
						}
						return;
					}
					else
					{
						if (rd < 70)
						{
							if (indexNextAttck != (int)EnAtkInd.Ice)
							{ 
								indexNextAttck = (int)EnAtkInd.Ice;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Kick;
							return;
						}
						if (rd < 80)
						{
							if (indexNextAttck != (int)EnAtkInd.Bst)
							{ 
								indexNextAttck = (int)EnAtkInd.Bst;
								return;
							}
							indexNextAttck = (int)EnAtkInd.Jump;
							return;
						}
						if (rd < 90)
						{ // rd < 90
							if (indexNextAttck != (int)EnAtkInd.Jump)
							{ 
								indexNextAttck = (int)EnAtkInd.Jump;
								return;
							}
							SetCrg(EnTypeCrg.AROUND);
							return;
						}
						if (indexNextAttck != (int)EnAtkInd.IceChargeSP)
						{ // rd < 100
							indexNextAttck = (int)EnAtkInd.IceChargeSP;
							return;
						}
						indexNextAttck = (int)EnAtkInd.Ice;
						return;
					}
				}
			}
		}
	}   // end AIAttckSelect2nd()

	/// <summary>
	/// Maps the pending attack to a reach and a duration, then checks whether the player is in
	/// reach. If so, it puts the enemy into Attck with TimerAct set to the attack's TimeAll. It
	/// returns true only when an attack was launched; with None or no pending attack it returns
	/// false at once.
	/// </summary>
	bool CheckSetAtkCommon()
	{ // 現在の状態で攻撃条件が満たされていれば攻撃する
		float effectRange = 0f;
		float effectOffset = 0f;
		float effectTime = 0f;
		bool dirF_Xcord = false;
		bool TFOF_actFlag = false;
		// 攻撃情報のセットと状態の現在の状態での攻撃範囲の設定
		if (indexNextAttck == (int)EnAtkInd.Kick || indexNextAttck == (int)EnAtkInd.KickL)
		{
			effectRange = EA_01.RangeMax;
			effectTime = EA_01.TimeAll;
			// The kick has separate left and right sequences, so the index is rewritten to match
			// the current facing before launch.
			if (objData.FlagLeft)
			{
				indexNextAttck = (int)EnAtkInd.KickL;
			}
			else
			{
				indexNextAttck = (int)EnAtkInd.Kick;
			}
			// Late in the selection window the kick reaches EA_01MR2 (5.0) instead of
			// EA_01.RangeMax. With TimerResetNext at 0.25, for example, a player 4 units away is
			// kicked.
			if (TimerResetNext <= 0.3f)
			{
				effectRange = EA_01MR2;
			}
		}
		else if (indexNextAttck == (int)EnAtkInd.Ice)
		{
			effectRange = EA_03.RangeMax;
			effectTime = EA_03.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.IceAround)
		{
			effectRange = EA_03.RangeMax;
			effectTime = EA_03.TimeAll;
			dirF_Xcord = true;
		}
		else if (indexNextAttck == (int)EnAtkInd.IceCharge 
					|| indexNextAttck == (int)EnAtkInd.IceChargeSP)
		{
			effectRange = EA_04.RangeMax;
			effectTime = EA_04.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.IceBlock)
		{
			effectRange = EA_05.RangeMax;
			effectTime = EA_05.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.WolfAtk)
		{
			effectRange = EA_08.RangeMax;
			effectTime = EA_08.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Tyk
					|| indexNextAttck == (int)EnAtkInd.Tyk7)
		{
			effectRange = EA_09.RangeMax;
			effectOffset = EA_09.RangeMin;
			effectTime = EA_09.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Bst)
		{
			effectRange = EA_11.RangeMax;
			effectTime = EA_11.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Jump)
		{
			effectRange = EA_12.RangeMax;
			effectTime = EA_12.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.ksu)
		{
			effectRange = EA_13.RangeMax;
			effectTime = EA_13.TimeAll;
			// Reloaded every time this branch runs, before the range check, so the cooldown counts
			// from the last frame ksu was still pending.
			TimerKsu = TIME_KSU;
		}
		else
		{
			return false;
		}
		// 現在の状態での攻撃判定距離の計算＋状態での攻撃の実行
		if (indexNextAttck == (int)EnAtkInd.Tyk || indexNextAttck == (int)EnAtkInd.Tyk7)
		{
			// A Tyk fires only when both checks pass: the first uses EA_09.RangeMin and the second
			// uses RangeMax. If the first fails, the boss switches to B_Leave to back off. If only
			// the second fails, it switches to B_Active to approach. TimerTyk is armed only when
			// the attack fires.
			if (objPLSeek.CheckPlayerFindOut(effectOffset, effectOffset))
			{
				if (objPLSeek.CheckPlayerFind(effectRange, effectRange))
				{ // 攻撃範囲にいる場合は攻撃
					TFOF_actFlag = true;
					TimerTyk = TIME_TYK;
				}
				else
				{
					if (GetTactics() != EnTactics.B_Active)
					{ // 前方へ
						SetTactics(EnTactics.B_Active);
					}
				}
			}
			else
			{
				if (GetTactics() != EnTactics.B_Leave)
				{ // 後方へ
					SetTactics(EnTactics.B_Leave);
				}
			}
		}
		else if (dirF_Xcord)
		{ // プレイヤーが僚機の前方に行き、目線が違う場合は、前から攻撃演出
			// IceAround hits all around the boss, so it uses the two-argument find with 0 as the
			// first value instead of the single-range form.
			if (objPLSeek.CheckPlayerFind(0, effectRange))
			{ // 攻撃範囲にいる場合は攻撃
				TFOF_actFlag = true;
			}
		}
		else
		{
			if (objPLSeek.CheckPlayerFind(effectRange))
			{ // 攻撃範囲にいる場合は攻撃
				TFOF_actFlag = true;
			}
		}
		// Launch: objWAtk prepares the sequence, the enemy stops walking, and TimerAct holds off
		// CheckAI until the sequence time has passed. In flagAIModeB HP ranges the attack also
		// gets armor, which UpdateBttle removes when the sequence ends.
		if (TFOF_actFlag)
		{
			objWAtk.WoakAtkPre();
			enemyCtrl.SetState(EnemyCtrl.States.Attck);
			AiMove = EnMove.wait;
			TimerAct = effectTime;
			flagSetRun = true;
			if (flagAIModeB)
			{
				enemyCtrl.SetFlagArmor(true);
			}
			if (indexNextAttck == (int)EnAtkInd.ksu)
			{
				SetEfcKsu();
			}
		}
		return TFOF_actFlag; 
	}   // end CheckSetAtkCommon()

	/// <summary>
	/// Places both spin parents at the boss and spawns one efcKsu per selected LIST_Ksu offset
	/// under each parent. Each effect is initialised with EA_13's effect info and its parent, then
	/// positioned at z 0.
	/// </summary>
	void SetEfcKsu()
	{
		goSpinR.transform.position = new Vector3(
			transform.position.x, transform.position.y, transform.position.z);
		goSpinL.transform.position = new Vector3(
			transform.position.x, transform.position.y, transform.position.z);
		Vector2 efcCenter;
		int minValKsu = 2;
		int maxValKsu = LIST_Ksu.Count;

		// Without FlagOVTreat and above maxHp2B, offsets 0–3 are used (vertical ±9 and ±4), giving
		// 8 effects. Otherwise offsets 2–7 are used (vertical ±4 and the four ±6 diagonals),
		// giving 12.
		if (!Option.FlagOVTreat && enemyCtrl.Hp > maxHp2B)
		{ // DB大ではない場合 通常１
			minValKsu = 0;
			maxValKsu = 4;
		}
// owner
		efcCenter = goSpinR.transform.position;
		for (int i = minValKsu; i < maxValKsu; i++)
		{ // 自身の周りに集合させる要素情報 Start() 参照
			GameObject goEfc = Instantiate(efcKsu, goSpinR.transform);
			EfcPermCtrl scEfc = goEfc.GetComponent<EfcPermCtrl>();
			scEfc.Init(EA_13.FEfcInfo, goSpinR);
			goEfc.transform.position = new Vector3(
				efcCenter.x +LIST_Ksu[i].x, efcCenter.y +LIST_Ksu[i].y, 0);
		}
// owner
		efcCenter = goSpinL.transform.position;
		for (int i = minValKsu; i < maxValKsu; i++)
		{ // 自身の周りに集合させる要素情報 Start() 参照
			GameObject goEfc = Instantiate(efcKsu, goSpinL.transform);
			EfcPermCtrl scEfc = goEfc.GetComponent<EfcPermCtrl>();
			scEfc.Init(EA_13.FEfcInfo, goSpinL);
			goEfc.transform.position = new Vector3(
				efcCenter.x +LIST_Ksu[i].x, efcCenter.y +LIST_Ksu[i].y, 0);
		}
	}

	/// <summary>
	/// Returns true when it has started an evasive charge or dodge. Whatever the outcome, it first
	/// turns the boss toward a player who is not found. The evasion is tried only while
	/// flagMoveReAct is set and the player is within 1.25; a fall-through roll clears the flag
	/// until something re-arms it.
	/// </summary>
	bool CheckMoveReAct()
	{ // 行動がループしたら移動でＲＥ-Ａｃｔ
		bool retF = true;
		if (!objPLSeek.CheckPlayerFind())
		{ // 背後にいる場合はターン
			objData.SetTurn();
		}
		if (flagMoveReAct && objPLSeek.CheckInRangePLEfc(1.25f))
		{
			int rd = UnityEngine.Random.Range(0, 100);
			if (!enemyCtrl.flag2ndAI)
			{ // １回目
				// Phase one: 10 % charge, 30 % dodge, 60 % do nothing and disarm. CheckCTW false
				// gives an AROUND charge or a front dodge; true gives a BACK_L charge or a dodge
				// with key 0.
				if (rd < 10)
				{ // Test
					if (!objPLSeek.CheckCTW(transform.position.x))
					{
						SetCrg(EnTypeCrg.AROUND);
					}
					else
					{
						SetCrg(EnTypeCrg.BACK_L);
					}
				}
				else if (rd < 40)
				{ // Test
					if (!objPLSeek.CheckCTW(transform.position.x))
					{
						SetDog(true);
					}
					else
					{
						SetDog(false);
					}
				}
				else
				{
					flagMoveReAct = false;
					retF = false;
				}
			}
			else
			{ // ２回目
				// Phase two makes evasion more likely: 30 % charge, 40 % dodge, 30 % disarm.
				if (rd < 30)
				{ // Test
					if (!objPLSeek.CheckCTW(transform.position.x))
					{
						SetCrg(EnTypeCrg.AROUND);
					}
					else
					{
						SetCrg(EnTypeCrg.BACK_L);
					}
				}
				else if (rd < 70)
				{ // Test
					if (!objPLSeek.CheckCTW(transform.position.x))
					{
						SetDog(true);
					}
					else
					{
						SetDog(false);
					}
				}
				else
				{
					flagMoveReAct = false;
					retF = false;
				}
			}
		}
		else
		{
			retF = false;
		}
		return retF;
	}   // end CheckMoveReAct()

	/// <summary>
	/// Records the finished action in befAct, sets the recovery TimerAct where one applies, and
	/// returns the enemy to Normal. For charges, flag tells whether the charge was cancelled, and a
	/// cancelled charge skips the TIME_STP pause.
	/// </summary>
	void EndAct(EnemyCtrl.States actSt, bool flag)
	{
		if (actSt == EnemyCtrl.States.Charge)
		{
			befAct = EnBefAct.CRG;
			if (!flag)
			{
				TimerAct = TIME_STP;
			}
		}
		else if (actSt == EnemyCtrl.States.Dodge)
		{
			befAct = EnBefAct.DOG;
		}
		else if (actSt == EnemyCtrl.States.Attck)
		{
			befAct = EnBefAct.ATK;
			bool setTimerAct = false;
			// The rest time is looked up from indexOldAtk, which the selectors set to the launched
			// pick; both Kick variants are covered. IceCharge, IceChargeSP, IceAround, Bst and ksu
			// match no branch here, so TimerAct, indexNextAttck and tactics keep their current
			// values.
			if (indexOldAtk == (int)EnAtkInd.Kick || indexOldAtk == (int)EnAtkInd.KickL)
			{
				TimerAct = EA_01.TimeRest;
				setTimerAct = true;
			}
			else if (indexOldAtk == (int)EnAtkInd.Ice)
			{
				TimerAct = EA_03.TimeRest;
				setTimerAct = true;
			}
			else if (indexOldAtk == (int)EnAtkInd.IceBlock)
			{
				TimerAct = EA_05.TimeRest;
				setTimerAct = true;
			}
			else if (indexOldAtk == (int)EnAtkInd.WolfAtk)
			{
				TimerAct = EA_08.TimeRest;
				setTimerAct = true;
			}
			else if (indexOldAtk == (int)EnAtkInd.Tyk || indexOldAtk == (int)EnAtkInd.Tyk7)
			{
				TimerAct = EA_09.TimeRest;
				setTimerAct = true;
			}
			else if (indexOldAtk == (int)EnAtkInd.Jump)
			{
				TimerAct = EA_12.TimeRest;
				setTimerAct = true;
			}
			// After a rest-bearing attack the pending index is cleared to None. This stops
			// CheckSetAtkCommon relaunching it, re-arms move re-act, and switches to passive
			// tactics.
			if (setTimerAct)
			{
				flagMoveReAct = true;
				indexNextAttck = (int)EnAtkInd.None;
                SetTactics(EnTactics.B_Passive);
			}
		}
		// Every action ends back in Normal, which is the only state in which CheckAI and
		// CheckSetAtkCommon run.
		enemyCtrl.SetState(EnemyCtrl.States.Normal);
	}   // end EndAct()

	/// <summary>
	/// Starts a dodge. With goFront the key comes from objData.FlagLR; otherwise it is 0.
	/// TimerResetNext is zeroed so that a new selection follows the dodge.
	/// </summary>
	void SetDog(bool goFront)
	{
		valDogKey = 0;
		if (goFront)
		{
			valDogKey = (int)objData.FlagLR;
		}
		enemyCtrl.SetState(EnemyCtrl.States.Dodge);
		TimerResetNext = 0;
	}   // end SetDog()

	/// <summary>
	/// Configures and starts a charge. AROUND enables the lost-player cancel. The BACK types turn
	/// in place first, and BACK and FRONT_L arm the cancel timer. NORMAL is a plain charge. NO_CRG
	/// only zeroes the window without changing state. The type is stored for the next selection's
	/// overlap check.
	/// </summary>
	void SetCrg(EnTypeCrg type)
	{
		valDogKey = 0;
		if (type == EnTypeCrg.AROUND)
		{
			flagCrgPLSeek = true;
		}
		else if (type == EnTypeCrg.BACK_S)
		{ // その場でターン＋短時間待機
			objData.SetTurn();
			TimerCcl = TIME_RSV_CCL_S;
		}
		else if (type == EnTypeCrg.BACK_L)
		{ // その場でターン＋長時間待機
			objData.SetTurn();
			TimerCcl = TIME_RSV_CCL_L;
		}
		else if (type == EnTypeCrg.FRONT_L)
		{
			TimerCcl = TIME_RSV_CCL_L;
		}
		else if (type == EnTypeCrg.NO_CRG)
		{
			TimerResetNext = 0;
			return;
		}
		enemyCtrl.SetState(EnemyCtrl.States.Charge);
		TimerResetNext = 0f;
		flagAftCrg = type;
	}   // end SetCrg()

	/// <summary>
	/// Builds one timed action list per EnAtkInd member, in enum order, for objWAtk to play back.
	/// Plain float entries are waits between steps, so the waits in each list are balanced to keep
	/// the overall timing. Two examples: the kick's 0.1 s delay is subtracted from its final wait,
	/// and each ten-step IceCharge spends 1.0 s that its last wait gives back.
	/// </summary>
	void SetAtkInfo()
	{ // 射程距離(EnAtkInd,EA_01.～ 等)とここで設定した情報は一致させること
		// ０＋１		---	近接攻撃 	＋状態と範囲と数値はＤＢに記載あり	===
		ObjWAtk.AtkInfo info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt)); // 攻撃で動かす間隔
		// The through state is switched on before the kick effect and off again at the end of the
		// list.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true)); // プレイヤーの攻撃判定と衝突しない
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSZKick				// 	攻撃演出Prefab
						, new Vector2(0, -0.5f), EA_01.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		// The ring effect follows the kick effect 0.1 s later, and that 0.1 s is subtracted from
		// TimeAftEfc below.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));// 時間のディレイ
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKickRing	// 	演出Prefab
						, new Vector2(0, -0.3f), EX_01Efc2Info)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc - 0.1f));	// エフェクト時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false)); // プレイヤーの攻撃判定と衝突できる
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ０＋２		---	近接攻撃 	＋状態と範囲と数値はＤＢに記載あり	===
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt)); // 攻撃で動かす間隔
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true)); // プレイヤーの攻撃判定と衝突しない
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSZKick				// 	攻撃演出Prefab
						, new Vector2(0, -0.5f), EA_01.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));// 時間のディレイ
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcKickRingL	// 	演出Prefab
						, new Vector2(0, -0.3f), EX_01Efc2Info)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc - 0.1f));	// エフェクト時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false)); // プレイヤーの攻撃判定と衝突できる
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// １個目---	突進攻撃	(常時攻撃力あり)

		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f)); 
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt)); // 攻撃で動かす間隔
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E //	攻撃演出Prefab
						, new Vector2(1.5f, -0.3f), EA_03.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));// 動きでの振り回しＳＥ
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc));	// エフェクト時間
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ２個目---	突進攻撃	(常時攻撃力あり)
		info1AtkInfo = new ObjWAtk.AtkInfo();
		// The two gain pictures are 0.15 s apart, so the effect wait is reduced by 0.15 to keep
		// the first ice at TimeSetEfc.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt)); // 攻撃で動かす間隔
	// 気合演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_H)); // ＳＺアップ演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_V)); // ＳＺアップ演出
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc - 0.15f)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));// 動きでの振り回しＳＥ
		// Ten ice effects step outward at x = 1.5 + 0.55·i, from 1.5 to 6.45, with 0.1 s between
		// them, which adds up to 1.0 s.
		for (int i = 0; i < 10; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E 	// 	攻撃演出Prefab
				, new Vector2(0.55f * i + 1.5f, -0.3f), EA_04.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));// 時間のディレイ
		}
		// Subtracting 1 s gives back the 1.0 s spent by the ten 0.1 s delays above.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
				EA_04.TimeAftEfc + EA_04.TimeRest - 1f));	// エフェクト時間
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ２個目---	突進攻撃	(常時攻撃力あり)
		info1AtkInfo = new ObjWAtk.AtkInfo();
		// IceBlock shows all eight horizontal gain pictures and then the first four vertical ones.
		// The TimeSetEfc − 0.15 wait is split in half around a mid screen shake.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt)); // 攻撃で動かす間隔
	// 気合演出
		for (int i = 0; i < 8; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, LIST_PI_GAIN_H[i])); // ＳＺアップ演出
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		for (int i = 0; i < 4; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, LIST_PI_GAIN_V[i])); // ＳＺアップ演出
		}
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction((EA_05.TimeSetEfc - 0.15f) * 0.5f)); 
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid)); 
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction((EA_05.TimeSetEfc - 0.15f) * 0.5f)); 
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));// 動きでの振り回しＳＥ
		// Three rows of icebergs: eight at 1.5 + 3.5·i (1.5 to 26), then seven at 1.5 + 3.72·i and
		// seven at 1.5 + 3.94·i. The rows are 0.1 s apart.
		for (int i = 0; i < 8; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIceberg_E 	// 	攻撃演出Prefab
				, new Vector2(3.5f * i + 1.5f, 0), EA_05.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));// 動きでの振り回しＳＥ
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));// 時間のディレイ
		for (int i = 1; i < 8; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIceberg_E 	// 	攻撃演出Prefab
				, new Vector2(3.72f * i + 1.5f, 0), EA_05.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));// 動きでの振り回しＳＥ
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));// 時間のディレイ
		for (int i = 1; i < 8; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIceberg_E 	// 	攻撃演出Prefab
				, new Vector2(3.94f * i + 1.5f, 0), EA_05.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));// 動きでの振り回しＳＥ
		// The final wait removes the two 0.1 s row delays.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
				EA_05.TimeAftEfc - 0.2f));	// エフェクト時間
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ４回目---	円状攻撃	(常時攻撃力あり)
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f)); // プレイヤーの攻撃判定と衝突できる
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt)); // 攻撃で動かす間隔
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));// 動きでの振り回しＳＥ
		// Eight ice effects on the LIST_ANGLE8 directions at radius 1.5, lowered by 0.3, 0.05 s
		// apart (0.4 s in total). The final wait subtracts that 0.4.
		for (int i = 0; i < 8; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E //	攻撃演出Prefab
							, new Vector2(LIST_ANGLE8[i].x * 1.5f, LIST_ANGLE8[i].y * 1.5f - 0.3f)
							 , EA_03.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));// 動きでの振り回しＳＥ
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest - 0.4f));	// エフェクト時間
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ５回目---	突進攻撃	(常時攻撃力あり)
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt)); // 攻撃で動かす間隔
	// 気合演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_H)); // ＳＺアップ演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_V)); // ＳＺアップ演出
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc - 0.15f)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));// 動きでの振り回しＳＥ
		for (int i = 0; i < 10; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E 	// 	攻撃演出Prefab
				, new Vector2(0.55f * i + 1.5f, -0.3f), EA_04.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));// 時間のディレイ
		}
		// IceChargeSP adds a return sweep of ten effects from 5.5 down by 0.8 to −1.7. Twenty 0.05
		// s delays again total 1.0 s, matching the −1f below.
		for (int i = 0; i < 10; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E 	// 	攻撃演出Prefab
				, new Vector2(5.5f -0.8f * i, -0.3f), EA_04.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));// 時間のディレイ
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
				EA_04.TimeAftEfc + EA_04.TimeRest - 1f));	// エフェクト時間
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ６個目---	狼爪攻撃	(常時攻撃力あり)
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_08.AnmAtkInt)); // プレイヤーの攻撃判定と衝突できる
	// 気合演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H)); // ＳＺアップ演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V)); // ＳＺアップ演出
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_08.TimeSetEfc - 0.15f)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk04 				// 攻撃演出Prefab
						, new Vector2(0, 0), EA_08.FEfcInfo)); // 攻撃時の移動方向
		// WolfAtk moves the boss at SPEED_IV_EA_08 with through on for 0.4 s, and that 0.4 s is
		// subtracted from the closing wait.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_IV_EA_08, ObjWAtk.Kinds.move));// プレイヤーへの移動
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true)); // プレイヤーの攻撃判定と衝突できる
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.4f));	// プレイヤーの攻撃判定と衝突できる
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false)); // プレイヤーの攻撃判定と衝突しない
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
				EA_08.TimeAftEfc - 0.4f));	// エフェクト時間
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ７個目---	棘砕波	
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.AnmAtkInt)); // プレイヤーの攻撃判定と衝突できる
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.TimeSetEfc)); // 演出発生タイミング#
		// Tyk uses only the first five LIST_ANGLE8 directions (90°, 45°, 0°, 315° and 270° table
		// entries) at radius 1.22, raised by 0.21.
		for (int i = 0; i < 5; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTykSZ		// 	攻撃演出Prefab
					, new Vector2(LIST_ANGLE8[i].x * 1.22f, LIST_ANGLE8[i].y * 1.22f + 0.21f)
					, EA_09.FEfcInfo, Vector2.zero)); // 攻撃位置の座標とファイル関連の情報
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(				// エフェクト時間
						EA_09.TimeAftEfc));
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ８個目---	７棘砕波	
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.AnmAtkInt)); // プレイヤーの攻撃判定と衝突できる
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_09.TimeSetEfc)); // 演出発生タイミング#
		// Tyk7 uses all eight directions.
		for (int i = 0; i < 8; i++)
		{
			info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTykSZ		// 	攻撃演出Prefab
					, new Vector2(LIST_ANGLE8[i].x * 1.22f, LIST_ANGLE8[i].y * 1.22f + 0.21f)
					, EA_09.FEfcInfo, Vector2.zero)); // 攻撃位置の座標とファイル関連の情報
		}
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(				// エフェクト時間
						EA_09.TimeAftEfc));
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// ９個目---	血晶	
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_11.AnmAtkInt)); // 攻撃で動かす間隔#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_11.TimeSetEfc - 0.1f)); // 演出発生タイミング#
		// The barrier goes up 0.1 s before the Bst effect, so the effect still appears at
		// TimeSetEfc. It drops after TimeAftEfc − 0.1 s, and the last wait covers the remaining
		// 0.1 s plus TimeRest.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true)); // プレイヤーのみ攻撃できる
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBst 					// 攻撃演出Prefab
						, new Vector2(0, -0.3f), EA_11.FEfcInfo)); // 攻撃時の移動方向
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));// 動きでの振り回しＳＥ
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(				// エフェクト時間
					EA_11.TimeAftEfc - 0.1f));
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false)); // プレイヤーの攻撃判定と衝突できる
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f + EA_11.TimeRest));
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// １０個目---	夜雀	
		info1AtkInfo = new ObjWAtk.AtkInfo();
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_12.AnmAtkInt)); // 攻撃で動かす間隔#
	// 気合演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_H)); // ＳＺアップ演出
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01B_V)); // ＳＺアップ演出
				 // 当たり判定の出現場所#							起動状態演出		 状態時間
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_12.TimeSetEfc - 0.15f)); // 演出発生タイミング#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(sePiriri));			// 攻撃演出Prefab
		// Jump places four effects symmetrically, at x ±1.75 and ±3.5.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa 					// 攻撃演出Prefab
						, new Vector2(1.75f, -0.26f), EA_12.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa 					// 攻撃演出Prefab
						, new Vector2(-1.75f, -0.26f), EA_12.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa 					// 攻撃演出Prefab
						, new Vector2(3.5f, -0.24f), EA_12.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa 					// 攻撃演出Prefab
						, new Vector2(-3.5f, -0.24f), EA_12.FEfcInfo)); // 攻撃位置の座標とファイル関連の情報
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(				// エフェクト時間
					EA_12.TimeAftEfc));
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++

		// １１個目---	凍滅花	
		info1AtkInfo = new ObjWAtk.AtkInfo();
		// The ksu list only waits, using EA_03 timings; its visible effects are spawned by
		// SetEfcKsu when the attack launches.
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_13.AnmAtkInt)); // プレイヤーの攻撃判定と衝突しない
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
						EA_03.TimeSetEfc));	// 攻撃で動かす間隔#
		info1AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
				EA_03.TimeAftEfc + EA_03.TimeRest));	// エフェクト時間
		objWAtk.ListAtkInfo.Add(info1AtkInfo);
		// End 主動作情報 ++++++++++++++++++++++++++
	}   // END SetAtkInfo()

	/// <summary>
	/// The _H and _V infos differ only in the second argument (−20 versus 70). The B variants are
	/// centred at (0, 0) and use 0.15 instead of 0.3.
	/// </summary>
	void SetPictInfo()
	{ // ここで設定した数値は、ObjWAtkの技情報と一致させること
		PI_GAIN01_H.Init(new Vector2(-0.5f, 0f), -20f, 0.3f, true);
		PI_GAIN01_V.Init(new Vector2(-0.5f, 0f), 70f, 0.3f, true);
		PI_GAIN01B_H.Init(new Vector2(0f, 0f), -20f, 0.15f, true);
		PI_GAIN01B_V.Init(new Vector2(0f, 0f), 70f, 0.15f, true);
		LIST_PI_GAIN_H.Clear();
		LIST_PI_GAIN_V.Clear();
		// Eight pairs are built, spaced 3.5 apart from x = 1.35. IceBlock uses all eight H entries
		// but only the first four V entries.
		for (int i = 0; i < 8; i++)
		{
			LIST_PI_GAIN_H.Add(new PictData.PictInfo());
			LIST_PI_GAIN_V.Add(new PictData.PictInfo());
			LIST_PI_GAIN_H[i].Init(new Vector2(1.35f + i * 3.5f, -1.23f), - 20f, 0.3f, true);
			LIST_PI_GAIN_V[i].Init(new Vector2(1.35f + i * 3.5f, -1.23f), 70f, 0.3f, true);
		}
		PI_GAIN02.Init(new Vector2(0f, 0f), 0f, 0.283f, false);
	}   // END SetPictInfo()

	/// <summary>
	/// Builds the direction table by stepping 45° per index, and the ksu offset table.
	/// </summary>
	void SetAngle8Info()
	{
		LIST_ANGLE8.Clear();
		const int DEG_ANGLE= 45;
		int targetAngle;	// 攻撃の向き
		for (int i = 0; i < 8; i++)
		{
			// For i = 0 this gives 450 − 360 = 90; then 45, 0, 315, 270, 225, 180 and 135. The
			// largest raw value is 450, so one subtraction always brings the angle below 360.
			targetAngle = (8 - i) * DEG_ANGLE +90;
			if (targetAngle >= 360)
			{
				targetAngle -= 360;
			}
			// World.TableRound is indexed by whole degrees, so it needs at least 360 entries.
			LIST_ANGLE8.Add(new Vector2(World.TableRound[targetAngle].x
										, World.TableRound[targetAngle].y));
		}

		// The offsets come in mirrored pairs, so any contiguous range starting at an even index
		// stays symmetric. Indices 0–3 are vertical and 4–7 are diagonal.
		LIST_Ksu.Clear();
		// 左右対象にするため
		LIST_Ksu.Add(new Vector2(0, 9));
		LIST_Ksu.Add(new Vector2(0, -9));
		LIST_Ksu.Add(new Vector2(0, 4));
		LIST_Ksu.Add(new Vector2(0, -4));
		LIST_Ksu.Add(new Vector2(-6, 6));
		LIST_Ksu.Add(new Vector2(6, -6));
		LIST_Ksu.Add(new Vector2(6, 6));
		LIST_Ksu.Add(new Vector2(-6, -6));
	}   // end SetAngle8Info()

	/// <summary>
	/// Registers four progress entries, one per state constant, for the boss's event, and resumes
	/// from the saved state value. PROGRESS and ALL_CLEAR map only to themselves.
	/// </summary>
	void SetEvent()
	{
		const int STATE_RANGE = 0;
		const int STATE_EXEC = 1;
		const int STATE_PROGRESS = 2;
		const int STATE_ALL_CLEAR = 3;
		objEvent.Init(NameEObj.Sizu, new Vector2(0f, GUIDE_OFFSET_Y), STATE_RANGE);
		List<ObjEvent.ScProgInfo> progInfos = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo progInfo = new ObjEvent.ScProgInfo(
				STATE_RANGE, STATE_EXEC, STATE_EXEC);
		progInfos.Add(progInfo);
		progInfo = new ObjEvent.ScProgInfo(
				STATE_EXEC, STATE_PROGRESS, STATE_PROGRESS);
		progInfos.Add(progInfo);
		progInfo = new ObjEvent.ScProgInfo(
				STATE_PROGRESS, STATE_PROGRESS, STATE_PROGRESS);
		progInfos.Add(progInfo);
		progInfo = new ObjEvent.ScProgInfo(
				STATE_ALL_CLEAR, STATE_ALL_CLEAR, STATE_ALL_CLEAR);
		progInfos.Add(progInfo);
		// Slot 0 holds the saved progress. A value of 0 also turns on auto start before the
		// progress table is applied.
		int savedState = EventListAll.GetSaveValSc(0);
		if (savedState == 0)
		{ // まだクリアしていない
			objEvent.SetAutoStart(true);
		}
		objEvent.SetScProgInfo(progInfos, savedState);
	}   // end SetEvent()
}   // end Class
