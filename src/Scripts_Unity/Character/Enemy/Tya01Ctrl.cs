/*
 * Drives one enemy type's AI and a physics-driven rush attack. Start sets up the shared EnemyBase
 * data and the ObjWAtk attack table, and Update sends each frame either to the rush state machine
 * or to the base AI loop. In Normal state CheckAI runs once TimerAct has elapsed: the per-type
 * selector picks tactics and queues an attack index, and CheckSetAtk starts that attack when the
 * player is within its RangeMax. When the base WorkAttck reports the scripted part finished,
 * EndAct arms atkState, and WoakAtkLocal then spins, launches and stops the body through
 * Rigidbody2D. indexNextAttck, TimerResetNext and atkState carry state across these calls.
 */
using UnityEngine;

public class Tya01Ctrl : EnemyBase
{
	private static readonly float MAX_HP			= 50f;
	private static readonly float TIME_WARNING		= 5f;

	private static readonly float TIME_ANM_DMG		= 0.267f;
	private static readonly float TIME_JMP_S		= 0.4f;
	private static readonly float TIME_JMP_L		= 0.6f;
	private static readonly float TIME_ATK_S		= 1.0f;
	private static readonly float TIME_ATK_L		= 1.5f;
	private static readonly float VER_ATK_S			= 10.0f;
	private static readonly float VER_ATK_L			= 15.0f;
	private static readonly float FORCE_RUN			= 80f;
	private static readonly float SPEED_MAX_RUN		= 2.7f;

	/// <summary>
	/// Effect prefab spawned by the three rush entries in SetAtkInfo; the VoidJump entry spawns
	/// nothing.
	/// </summary>
	public GameObject efcTya01;

	protected Rigidbody2D	rigid2D;

	/// <summary>
	/// Values 0 to 3 match the order in which SetAtkInfo appends entries to objWAtk.ListAtkInfo,
	/// and indexNextAttck is compared against them throughout.
	/// </summary>
	private enum EnAtkInd {
		RushS,
		RushL,
		RushLFake,
		VoidJump
	};

	/// <summary>
	/// CheckSetAtk reads RangeMax and TimeAll from all four; SetAtkInfo reads timings and effect
	/// info only from EA_01 and EA_04. EA_04 has no effect info, and the VoidJump entry spawns no
	/// effect.
	/// </summary>
	private static readonly ElemAtk		EA_01 = new ElemAtk(0, 0f, TIME_JMP_S, 0f, 4f, 0f,
				new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 30f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk		EA_02 = new ElemAtk(0, 0f, TIME_JMP_L, 0f, 4f, 0f,
				new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 40f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk		EA_03 = new ElemAtk(0, 0f, TIME_JMP_L, 1.5f, 2.5f, 0f,
				new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 30f, EfcData.StopPwrs.heavy, true));
	private static readonly ElemAtk		EA_04 = new ElemAtk(0, 0f, TIME_JMP_S, 1.8f, 3f, 0f, null);


	private void Start()
	{
		// Must be assigned before the ChType check below.
		enemyCtrl = GetComponent<EnemyCtrl>();

		EnemyBase.BasicInfo	basicInfo = new EnemyBase.BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
							new EnemyBase.FindInfo(4.5f, 4f, World.SIZE_1MAP*5f, World.SIZE_1MAP*5f));
		// Only BSK gets search data; every other type passes null to Init.
		EnemyBase.SearchInfo	searchInfo = null;
		if (enemyCtrl.ChType == EnEnm.ChTypes.BSK) {
			searchInfo = new EnemyBase.SearchInfo(0.75f, 0.75f);
		}

		Init(basicInfo, searchInfo);

		rigid2D = GetComponent<Rigidbody2D>();

		enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, null);

		objWAtk.Init();

		// Appends four entries to objWAtk.ListAtkInfo, so it runs after objWAtk.Init.
		SetAtkInfo();
	}

	private void Update()
	{
		// On the first DontFight frame rotation is frozen and the frame ends. flagDNFInit stops
		// this from repeating, so later DontFight frames take the normal path.
		if ((enemyCtrl.State == BasePECtrl.States.DontFight)&&(!flagDNFInit)) {
			flagDNFInit = true;
			rigid2D.constraints = RigidbodyConstraints2D.FreezeRotation;
			return;
		}

		// While a rush phase is active, UpdateEx and the AI are skipped entirely, and WoakAtkLocal
		// alone owns the body until atkState is None again.
		if (atkState != EnAtkState.None) {
			WoakAtkLocal();
			return;
		}

		if (UpdateEx() == false) { return; }

		if ((enemyCtrl.State == BasePECtrl.States.Normal)&&(TimerAct <= 0f)) {
			CheckAI();
		}

		if (enemyCtrl.State == BasePECtrl.States.Normal ) {
			WorkNormal();
		} else if ((enemyCtrl.State == BasePECtrl.States.Attck)&&(WorkAttck())) {
			EndAct();
		}
	}

	/// <summary>
	/// Init states last a single call, Wait states are the wind-up, and Action is the dash.
	/// </summary>
	private enum EnAtkState {
		None,
		InitS,
		InitL,
		InitLFake,
		WaitS,
		WaitL,
		WaitF,
		Action
	}

	private EnAtkState	atkState = EnAtkState.None;
	/// <summary>
	/// Seconds until tactics and attack are chosen again. It only counts down inside CheckAI, so
	/// frames spent attacking or with TimerAct above zero do not count.
	/// </summary>
	private float	TimerResetNext = 0f;

	private float	TimerWorkAtk;

	private bool	flagDNFInit;


	/// <summary>
	/// BSK uses AIBsk, and any type other than COW, BSK and SCM uses AINat; COW and SCM choose
	/// nothing here.
	/// </summary>
	private void CheckAI()
	{
		if (enemyCtrl.ChType == EnEnm.ChTypes.COW) {
		}
		else if (enemyCtrl.ChType == EnEnm.ChTypes.BSK) {
			AIBsk();
		}
		else if (enemyCtrl.ChType == EnEnm.ChTypes.SCM) {
		}
		else {
			AINat();
		}

		if (TimerResetNext > 0f) {
			TimerResetNext -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Tactics follow the situation first. While the player is found, a new selection is made when
	/// TimerResetNext has run out. A started attack zeroes the timer so the next AI pass picks
	/// again, and it skips movement. Otherwise B_Leave faces away and moves, B_Active faces the
	/// player and moves, and any other tactic waits facing the player.
	/// </summary>
	private void AINat()
	{
		if (Situation == EnemyBase.Situations.Find) {
			SetTactics(EnemyBase.EnTactics.B_Active);
		} else if ((Situation == EnemyBase.Situations.Lost)&&(GetTactics() != EnemyBase.EnTactics.S_RTB)) {
			ReserveRTB(0.5f);
		}

		if (enemyCtrl.FlagFindPL) {
			if (TimerResetNext <= 0f) {
				AIAtkSelectNat();
			}

			if (CheckSetAtk()) {
				TimerResetNext = 0f;
				return;
			}

			if (enemyCtrl.State == BasePECtrl.States.Normal) {
				if (GetTactics() == EnemyBase.EnTactics.B_Leave) {
					objPLSeek.OrientedPlayerRe();
					AiMove = EnemyBase.EnMove.move;
				} else {
					objPLSeek.OrientedPlayer();
					if (GetTactics() == EnemyBase.EnTactics.B_Active) {
						AiMove = EnemyBase.EnMove.move;
					} else if (GetTactics() == EnemyBase.EnTactics.B_Leave) {
						objPLSeek.OrientedPlayerRe();
						AiMove = EnemyBase.EnMove.move;
					} else {
						AiMove = EnemyBase.EnMove.wait;
					}
				}
			}
		}
	}

	/// <summary>
	/// Same flow as AINat, but a lost player reserves the return with 1.0f instead of 0.5f.
	/// </summary>
	private void AIBsk()
	{
		if (Situation == EnemyBase.Situations.Find) {
			SetTactics(EnemyBase.EnTactics.B_Active);
		} else if ((Situation == EnemyBase.Situations.Lost)&&(GetTactics() != EnemyBase.EnTactics.S_RTB)) {
			ReserveRTB(1.0f);
		}

		if (enemyCtrl.FlagFindPL) {
			if (TimerResetNext <= 0f) {
				AIAtkSelectBsk();
			}

			if (CheckSetAtk()) {
				TimerResetNext = 0f;
				return;
			}

			if (enemyCtrl.State == BasePECtrl.States.Normal) {
				if (GetTactics() == EnemyBase.EnTactics.B_Leave) {
					objPLSeek.OrientedPlayerRe();
					AiMove = EnemyBase.EnMove.move;
				} else {
					objPLSeek.OrientedPlayer();
					if (GetTactics() == EnemyBase.EnTactics.B_Active) {
						AiMove = EnemyBase.EnMove.move;
					} else if (GetTactics() == EnemyBase.EnTactics.B_Leave) {
						objPLSeek.OrientedPlayerRe();
						AiMove = EnemyBase.EnMove.move;
					} else {
						AiMove = EnemyBase.EnMove.wait;
					}
				}
			}
		}
	}


	private void AIAtkSelectNat()
	{
		int		flagWork = 0;
		// Delay before the next selection; it is shortened to 0.5–0.7 when the enemy retreats.
		float	wt = Random.Range(0.9f, 2.5f);

		bool	flagPosPL = objPLSeek.CheckOOO(transform.position.x);

		int		selectTactics = Random.Range(0, 100);
		// In 30% of rolls the player's position decides: B_Active if CheckOOO or CheckCTW holds,
		// else B_Leave. The other 70% give B_Active.
		if (selectTactics < 30) {
			if ((flagPosPL)||(objPLSeek.CheckCTW(transform.position.x))) {
				SetTactics(EnemyBase.EnTactics.B_Active);
			} else {
				SetTactics(EnemyBase.EnTactics.B_Leave);
				wt = Random.Range(0.5f, 0.7f);
			}
		} else {
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		if (flagWork == 0) {
			// Roll r in 0–99. Below 60 gives VoidJump right after RushS or RushL; otherwise it
			// gives VoidJump under 20 and RushS from 20 up. 60–79 gives RushS, 80–92 RushL and
			// 93–99 RushLFake. For example, a previous RushS with r = 45 yields VoidJump.
			selectTactics = Random.Range(0, 100);
			if (selectTactics < 60) {
				if ((indexNextAttck == (int)EnAtkInd.RushS)||
				    (indexNextAttck == (int)EnAtkInd.RushL)) {
					indexNextAttck = (int)EnAtkInd.VoidJump;
				} else if (selectTactics < 20) {
					indexNextAttck = (int)EnAtkInd.VoidJump;
				} else {
					indexNextAttck = (int)EnAtkInd.RushS;
				}
			} else if (selectTactics < 80) {
				indexNextAttck = (int)EnAtkInd.RushS;
			} else if (selectTactics < 93) {
				indexNextAttck = (int)EnAtkInd.RushL;
			} else {
				indexNextAttck = (int)EnAtkInd.RushLFake;
			}

			TimerResetNext = wt;
		}
	}

	private void AIAtkSelectBsk()
	{
		int		flagWork = 0;
		float	wt = Random.Range(0.9f, 2.5f);

		bool	flagPosPL = objPLSeek.CheckOOO(transform.position.x);

		int		selectTactics = Random.Range(0, 100);
		// Retreating is only 10% likely here, and its wait is 0.2–0.5.
		if (selectTactics < 10) {
			if ((flagPosPL)||(objPLSeek.CheckCTW(transform.position.x))) {
				SetTactics(EnemyBase.EnTactics.B_Active);
			} else {
				SetTactics(EnemyBase.EnTactics.B_Leave);
				wt = Random.Range(0.2f, 0.5f);
			}
		} else {
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		if (flagWork == 0) {
			// Below 40 gives VoidJump after a rush or when under 20, else RushL. 40–69 gives
			// RushLFake after a rush, else RushL. 70 and above gives RushS. For example, a
			// previous RushL with r = 55 yields RushLFake.
			selectTactics = Random.Range(0, 100);
			if (selectTactics < 40) {
				if ((indexNextAttck == (int)EnAtkInd.RushS)||
				    (indexNextAttck == (int)EnAtkInd.RushL)) {
					indexNextAttck = (int)EnAtkInd.VoidJump;
				} else if (selectTactics < 20) {
					indexNextAttck = (int)EnAtkInd.VoidJump;
				} else {
					indexNextAttck = (int)EnAtkInd.RushL;
				}
			} else if (selectTactics < 70) {
				if ((indexNextAttck == (int)EnAtkInd.RushS)||
				    (indexNextAttck == (int)EnAtkInd.RushL)) {
					indexNextAttck = (int)EnAtkInd.RushLFake;
				} else {
					indexNextAttck = (int)EnAtkInd.RushL;
				}
			} else if (selectTactics < 20) {
				indexNextAttck = (int)EnAtkInd.RushL;
			} else {
				indexNextAttck = (int)EnAtkInd.RushS;
			}

			TimerResetNext = wt;
		}
	}

	/// <summary>
	/// Reads the queued attack's RangeMax and TimeAll; an index outside EnAtkInd returns false with
	/// no side effects. With the player in range the attack starts: Attck state, movement stopped,
	/// TimerAct set to the whole attack time, and armor on for every attack except VoidJump.
	/// </summary>
	private bool CheckSetAtk()
	{
		float	range = 0f;
		float	timeAll = 0f;

		bool	bRet = false;

		if (indexNextAttck == (int)EnAtkInd.RushS) {
			range = EA_01.RangeMax;
			timeAll = EA_01.TimeAll;
		} else if (indexNextAttck == (int)EnAtkInd.RushL) {
			range = EA_02.RangeMax;
			timeAll = EA_02.TimeAll;
		} else if (indexNextAttck == (int)EnAtkInd.RushLFake) {
			range = EA_03.RangeMax;
			timeAll = EA_03.TimeAll;
		} else if (indexNextAttck == (int)EnAtkInd.VoidJump) {
			range = EA_04.RangeMax;
			timeAll = EA_04.TimeAll;
		} else {
			return false;
		}
		
		if (objPLSeek.CheckPlayerFind(range)) {
			bRet = true;
		}

		if (bRet) {
			objWAtk.WoakAtkPre();
	
			// Attack Set
			enemyCtrl.SetState(BasePECtrl.States.Attck);
			AiMove = EnemyBase.EnMove.wait;
			TimerAct = timeAll;
			flagSetRun = true;
			if (indexNextAttck != (int)EnAtkInd.VoidJump) {
				enemyCtrl.SetFlagArmor(true);
			}
		}

		return bRet;
	}

	/// <summary>
	/// Each Init state runs once. It turns around when CheckPlayerFind() is false, applies a spin
	/// impulse opposite to FlagLR (except for the fake), and starts the wind-up timer. The timer is
	/// decremented in the same call, so the first frame already counts. When WaitS or WaitL
	/// expires, horizontal velocity becomes 10 or 15 times FlagLR for 1.0 or 1.5 s; with FlagLR =
	/// -1 a long rush gives vx = -15.
	/// </summary>
	private void WoakAtkLocal()
	{
		bool	flagEnd = false;

		if (atkState == EnAtkState.InitS) {
			if (objPLSeek.CheckPlayerFind() == false) {
				objData.SetTurn();
			}
			rigid2D.AddTorque(8f*-objData.FlagLR, ForceMode2D.Impulse);
			TimerWorkAtk = TIME_JMP_S;
			atkState = EnAtkState.WaitS;
		} else if (atkState == EnAtkState.InitL) {
			if (objPLSeek.CheckPlayerFind() == false) {
				objData.SetTurn();
			}
			rigid2D.AddTorque(12f*-objData.FlagLR, ForceMode2D.Impulse);
			TimerWorkAtk = TIME_JMP_L;
			atkState = EnAtkState.WaitL;
		} else if (atkState == EnAtkState.InitLFake) {
			if (objPLSeek.CheckPlayerFind() == false) {
				objData.SetTurn();
			}
			TimerWorkAtk = 2f;
			atkState = EnAtkState.WaitF;
		} else if ((atkState == EnAtkState.Action)&&(Mathf.Abs(rigid2D.velocity.x) < 1.5f)) {
			flagEnd = true;
		}

		if (TimerWorkAtk > 0f) {
			TimerWorkAtk -= Time.deltaTime;
			if (TimerWorkAtk <= 0f) {
				TimerWorkAtk = 0f;
				if (atkState == EnAtkState.WaitS) {
					atkState = EnAtkState.Action;
					rigid2D.velocity = new Vector2(VER_ATK_S*objData.FlagLR, rigid2D.velocity.y);
					TimerWorkAtk = TIME_ATK_S;
				} else if (atkState == EnAtkState.WaitL) {
					atkState = EnAtkState.Action;
					rigid2D.velocity = new Vector2(VER_ATK_L*objData.FlagLR, rigid2D.velocity.y);
					TimerWorkAtk = TIME_ATK_L;
				} else {
					flagEnd = true;
					rigid2D.velocity = new Vector2(rigid2D.velocity.x*0.5f, rigid2D.velocity.y);
				}
			}
		}

		// Clearing atkState lets Update resume the normal path. ObjWAtk effects are cleared if
		// that component exists, and armor is dropped.
		if (flagEnd) {
			atkState = EnAtkState.None;

			ObjWAtk	objWA = GetComponent<ObjWAtk>();
			if (objWA != null) {
				objWA.ClearEfc();
			}
			enemyCtrl.SetFlagArmor(false);
		}
	}


	/// <summary>
	/// Turns a finished scripted attack into a rush phase. VoidJump sets no state, so it ends with
	/// the scripted part. RushLFake does not set armor here.
	/// </summary>
	private void EndAct()
	{
		if (indexNextAttck == (int)EnAtkInd.RushS) {
			atkState = EnAtkState.InitS;
			enemyCtrl.SetFlagArmor(true);
		} else if (indexNextAttck == (int)EnAtkInd.RushL) {
			atkState = EnAtkState.InitL;
			enemyCtrl.SetFlagArmor(true);
		} else if (indexNextAttck == (int)EnAtkInd.RushLFake) {
			atkState = EnAtkState.InitLFake;
		}
	}


	/// <summary>
	/// Entries are added in EnAtkInd order. Each rush entry is a move action with vector (0, 12) or
	/// (0, 18), then a wait of EA_01.TimeSetEfc, then efcTya01 at zero offset with EA_01's effect
	/// info. RushLFake adds a trailing wait of EA_04.TimeRest. VoidJump has only a move and one
	/// wait of EA_04.TimeSetEfc plus TimeRest.
	/// </summary>
	private void SetAtkInfo()
	{
		ObjWAtk.AtkInfo	atkInfo;

	// AtkInd.RushS
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(0f, 12f), ObjWAtk.Kinds.move));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		Vector2	efcPos = Vector2.zero;
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTya01, efcPos, EA_01.FEfcInfo));

		objWAtk.ListAtkInfo.Add(atkInfo);

	// AtkInd.RushL
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(0f, 18f), ObjWAtk.Kinds.move));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		efcPos = Vector2.zero;
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTya01, efcPos, EA_01.FEfcInfo));

		objWAtk.ListAtkInfo.Add(atkInfo);

	// AtkInd.RushLFake
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(0f, 18f), ObjWAtk.Kinds.move));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		efcPos = Vector2.zero;
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTya01, efcPos, EA_01.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeRest));

		objWAtk.ListAtkInfo.Add(atkInfo);

	// AtkInd.VoidJump
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(0f, 12f), ObjWAtk.Kinds.move));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc + EA_04.TimeRest));
		objWAtk.ListAtkInfo.Add(atkInfo);
	}


}
