/*
 * Drives an enemy that attacks with a short timed ObjWAtk sequence, can be stepped on through
 * ObjWStep, and can enter a Charge state run by ObjWDogCrg. Update gives ObjWStep first claim on
 * each frame, then runs the base update, the AI, the attack or the charge according to
 * enemyCtrl.State. CheckAI dispatches on ChType to one of four AI routines. Each routine sets
 * tactics, periodically rerolls tactics and the queued attack through its AIAtkSelect routine, and
 * starts the attack through CheckSetAtk once the player is in range. EndAct runs after an attack
 * or charge finishes and reserves a return when the player is no longer found.
 */
using UnityEngine;

public class Usa01Ctrl : EnemyBase
{
	private static readonly float MAX_HP			= 40f;
	private static readonly float TIME_WARNING		= 5f;

	private static readonly float TIME_ANM_DMG		= 0.267f;
	/// <summary>
	/// Unscaled effect offset; SetAtkInfo multiplies both components by transform.localScale.y.
	/// </summary>
	private static readonly Vector2	FFSET_EFC1 = new Vector2(1.05f, -0.8f);

	/// <summary>
	/// Collider height and offset handed to ObjWStep.Init.
	/// </summary>
	private static readonly float COLSIZEY_STEP_ON	= 0.72f;
	private static readonly float COLOFFSY_STEP_ON	= -1.03f;

	private static readonly float FORCE_RUN			= 96f;
	private static readonly float SPEED_MAX_RUN		= 2f;

	/// <summary>
	/// Handed to enemyCtrl.Init in Start.
	/// </summary>
	public GameObject sdw;
	public GameObject efcUsa01;


	private enum EnAtkInd {
		mimiAtk,
		mimiAtkJ
	};

	/// <summary>
	/// EA_01 and EA_01J differ in one argument only. CheckSetAtk reads their RangeMax and TimeAll,
	/// and SetAtkInfo reads their timings and effect info.
	/// </summary>
	private static readonly ElemAtk		EA_01 = new ElemAtk(0, 0.6830f, 0.5000f, 0.4f, 2.2f, 0f,
				new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3f, 0f), 10f, EfcData.StopPwrs.light, true));
	private static readonly ElemAtk		EA_01J = new ElemAtk(0, 0.6830f, 0.5000f, 0.4f, 1.8f, 0f,
				new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3f, 0f), 10f, EfcData.StopPwrs.light, true));


	ObjWDogCrg objWDogCrg;
	ObjWStep	objWStep;

	private float	TimerResetNext;


	private void Start()
	{
		enemyCtrl = GetComponent<EnemyCtrl>();

		EnemyBase.BasicInfo	basicInfo = new EnemyBase.BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
							new EnemyBase.FindInfo(5f, 1.6f, World.SIZE_MAP3P4, World.SIZE_MAP3P4));
		// COW and SCM get search data; every other type passes null.
		EnemyBase.SearchInfo	searchInfo = null;
		if (enemyCtrl.ChType == EnEnm.ChTypes.COW) {
			searchInfo = new EnemyBase.SearchInfo(1.0f, 0.7f);
		} else if (enemyCtrl.ChType == EnEnm.ChTypes.SCM) {
			searchInfo = new EnemyBase.SearchInfo(0.5f, 1.5f);
		}

		Init(basicInfo, searchInfo);

		objWDogCrg = GetComponent<ObjWDogCrg>();
		// Both components are fetched here and initialised below, so they must exist on the same
		// GameObject.
		objWStep = GetComponent<ObjWStep>();

		enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);
		objWDogCrg.Init();
		objWDogCrg.SetElement(0.433f, 0f, 15f);
		objWAtk.Init();

		objWStep.Init(COLSIZEY_STEP_ON, COLOFFSY_STEP_ON);

		SetAtkInfo();
	}

	private void Update()
	{
		// ObjWStep runs only in these three states and is told whether an attack is in progress.
		if ((enemyCtrl.State == BasePECtrl.States.DontFight)||
		    (enemyCtrl.State == BasePECtrl.States.Normal)||
		    (enemyCtrl.State == BasePECtrl.States.Attck)) {
			objWStep.WorkStep(enemyCtrl.State == BasePECtrl.States.Attck);
		}

		// While a step is active nothing else runs this frame, not even UpdateEx.
		if (objWStep.StateStep != ObjWStep.EnStep.none) {
			return;
		}

		if (UpdateEx() == false) {
			return;
		}

		// This check is only reached when StateStep read none above but reads non-none after
		// UpdateEx. In that case a stunned enemy is released, the step is cancelled and TimerAct
		// is set to the damage animation time; the frame ends either way.
		if (objWStep.StateStep != ObjWStep.EnStep.none) {
			if (enemyCtrl.FlagStan) {
				enemyCtrl.SetFlagStanOff();
				objWStep.SetStepOff();
				TimerAct = BasicData.TimeAnmDmg;
			}
			return;
		}

		if ((enemyCtrl.State == BasePECtrl.States.Normal)&&(TimerAct <= 0f)) {
			CheckAI();
		}

		if (enemyCtrl.State == BasePECtrl.States.Normal ) {
			WorkNormal();
		} else if (enemyCtrl.State == BasePECtrl.States.Attck) {
			if (WorkAttck()) {
				EndAct();
			}
		} else if ((enemyCtrl.State == BasePECtrl.States.Charge)&&(objWDogCrg.WorkCrg(false))) {
			enemyCtrl.SetState(BasePECtrl.States.Normal);
			EndAct();
		}
	}


	private void CheckAI()
	{
		if (enemyCtrl.ChType == EnEnm.ChTypes.COW) {
			AICow();
		}
		else if (enemyCtrl.ChType == EnEnm.ChTypes.BSK) {
			AIBsk();
		}
		else if (enemyCtrl.ChType == EnEnm.ChTypes.SCM) {
			AIScm();
		}
		else {
			AINat();
		}

		// Counts down only while CheckAI runs, that is, in Normal state with TimerAct elapsed.
		if (TimerResetNext > 0f) {
			TimerResetNext -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Find sets B_Active, and losing the player reserves a return with 1.5f. Movement always faces
	/// the player, and only B_Active moves.
	/// </summary>
	private void AINat()
	{
		if (Situation == EnemyBase.Situations.Find) {
			SetTactics(EnemyBase.EnTactics.B_Active);
		} else if ((Situation == EnemyBase.Situations.Lost)&&(GetTactics() != EnemyBase.EnTactics.S_RTB)) {
			ReserveRTB(1.5f);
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
				objPLSeek.OrientedPlayer();
				if (GetTactics() == EnemyBase.EnTactics.B_Active) {
					AiMove = EnemyBase.EnMove.move;
				} else {
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}

	/// <summary>
	/// Find starts in B_Passive, and a loss reserves a return with 3.0f. Unlike AINat, B_Leave
	/// faces away and moves.
	/// </summary>
	private void AICow()
	{
		if (Situation == EnemyBase.Situations.Find) {
			SetTactics(EnemyBase.EnTactics.B_Passive);
		} else if ((Situation == EnemyBase.Situations.Lost)&&(GetTactics() != EnemyBase.EnTactics.S_RTB)) {
			ReserveRTB(3.0f);
		}

		if (enemyCtrl.FlagFindPL) {
			if (TimerResetNext <= 0f) {
				AIAtkSelectCow();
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
					} else {
						AiMove = EnemyBase.EnMove.wait;
					}
				}
			}
		}
	}

	/// <summary>
	/// On a loss the return is reserved with 0.5f. If CheckPlayerFind still succeeds, there is a
	/// 50% chance (Range(0, 2) yields 0 or 1) of switching to Charge.
	/// </summary>
	private void AIBsk()
	{
		if (Situation == EnemyBase.Situations.Find) {
			SetTactics(EnemyBase.EnTactics.B_Active);
		} else if ((Situation == EnemyBase.Situations.Lost)&&(GetTactics() != EnemyBase.EnTactics.S_RTB)) {
			ReserveRTB(0.5f);

			if (objPLSeek.CheckPlayerFind()) {
				if (UnityEngine.Random.Range(0, 2) == 0) {
					enemyCtrl.SetState(BasePECtrl.States.Charge);
				}
			}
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
				objPLSeek.OrientedPlayer();
				if (GetTactics() == EnemyBase.EnTactics.B_Active) {
					AiMove = EnemyBase.EnMove.move;
				} else {
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}

	/// <summary>
	/// On a loss with the player not found, a 50% roll turns the enemy around.
	/// </summary>
	private void AIScm()
	{
		if (Situation == EnemyBase.Situations.Find) {
			SetTactics(EnemyBase.EnTactics.B_Passive);
		} else if ((Situation == EnemyBase.Situations.Lost)&&(GetTactics() != EnemyBase.EnTactics.S_RTB)) {
			ReserveRTB(1.5f);

			if (objPLSeek.CheckPlayerFind() == false) {
				if (UnityEngine.Random.Range(0, 2) == 0) {
					objData.SetTurn();
				}
			}
		} 

		if (enemyCtrl.FlagFindPL) {
			if (TimerResetNext <= 0f) {
				AIAtkSelectScm();
			}

			if (CheckSetAtk()) {
				TimerResetNext = 0f;
				return;
			}

			if (enemyCtrl.State == BasePECtrl.States.Normal) {
				objPLSeek.OrientedPlayer();
				if (GetTactics() == EnemyBase.EnTactics.B_Active) {
					AiMove = EnemyBase.EnMove.move;
				} else {
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}


	private void AIAtkSelectNat()
	{
		// In 30% of rolls: more than SIZE_HALFMAP from the start with IsTurnStartPos true leads to
		// S_Wait plus Charge; otherwise tactics alternate between B_Passive and B_Active. The
		// other 70% give B_Active.
		if (UnityEngine.Random.Range(0, 100) < 30) {
			if ((GetDiffPosXStart() > World.SIZE_HALFMAP) && (IsTurnStartPos())) {
				SetTactics(EnemyBase.EnTactics.S_Wait);
				enemyCtrl.SetState(BasePECtrl.States.Charge);
			} else if (GetTactics() != EnemyBase.EnTactics.B_Passive) {
				SetTactics(EnemyBase.EnTactics.B_Passive);
			} else {
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		} else {
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		if (UnityEngine.Random.Range(0, 100) < 50) {
			indexNextAttck = (int)EnAtkInd.mimiAtk;
		} else {
			indexNextAttck = (int)EnAtkInd.mimiAtkJ;
		}

		// The int overload excludes the upper bound, so this waits a whole 2 to 5 seconds.
		TimerResetNext = UnityEngine.Random.Range(2, 6);
	}

	private void AIAtkSelectCow()
	{
		int		ss = UnityEngine.Random.Range(0, 100);
		float	wt = UnityEngine.Random.Range(2.5f, 4.0f);

		bool	flagPosPL = objPLSeek.CheckOOO(transform.position.x);
		// Near-player case (CheckOOO or CheckCTW): CheckOOO with the player within 3 goes to
		// S_Wait and Charge. Otherwise ss under 10 gives B_Active and 10–39 gives B_Leave, both
		// with a 0.5–2 wait, and the rest give B_Passive. For example, ss = 25 gives B_Leave.
		if ((flagPosPL)||(objPLSeek.CheckCTW(transform.position.x))) {
			if ((flagPosPL)&&(objPLSeek.CheckPlayerFind(3f))) {
				SetTactics(EnemyBase.EnTactics.S_Wait);
				enemyCtrl.SetState(BasePECtrl.States.Charge);
			} else if (ss < 10) {
				SetTactics(EnemyBase.EnTactics.B_Active);
				wt = UnityEngine.Random.Range(0.5f, 2.0f);
			} else if (ss < 40) {
				SetTactics(EnemyBase.EnTactics.B_Leave);
				wt = UnityEngine.Random.Range(0.5f, 2.0f);
			} else {
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
		} else if (ss < 20) {
			if (GetTactics() == EnemyBase.EnTactics.B_Leave) {
				SetTactics(EnemyBase.EnTactics.B_Passive);
				wt = UnityEngine.Random.Range(0.5f, 2.0f);
			} else {
				SetTactics(EnemyBase.EnTactics.B_Leave);
			}
		} else if (ss < 30) {
			if (GetTactics() == EnemyBase.EnTactics.B_Leave) {
				SetTactics(EnemyBase.EnTactics.B_Active);
				wt = UnityEngine.Random.Range(1.0f, 2.0f);
			} else {
				SetTactics(EnemyBase.EnTactics.B_Leave);
			}
		} else {
			SetTactics(EnemyBase.EnTactics.B_Leave);
		}

		ss = UnityEngine.Random.Range(0, 100);
		// Both outcomes queue mimiAtkJ.
		if (ss < 90) {
			indexNextAttck = (int)EnAtkInd.mimiAtkJ;
		} else {
			indexNextAttck = (int)EnAtkInd.mimiAtkJ;
		}

		TimerResetNext = wt;
	}

	private void AIAtkSelectBsk()
	{
		int		ss = UnityEngine.Random.Range(0, 100);
		float	wt = UnityEngine.Random.Range(2f, 5f);

		// In 40% of rolls, a visible player outside 3.5 triggers S_Wait and Charge, otherwise
		// B_Active. 40–49 gives B_Passive with a 0.5–1 wait, and the rest give B_Active.
		if (ss < 40) {
			if (objPLSeek.CheckPlayerFind()) {
				if (objPLSeek.CheckInRange(3.5f) == false) {
					SetTactics(EnemyBase.EnTactics.S_Wait);
					enemyCtrl.SetState(BasePECtrl.States.Charge);
				} else {
					SetTactics(EnemyBase.EnTactics.B_Active);
				}
			} else {
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		} else if (ss < 50) {
			SetTactics(EnemyBase.EnTactics.B_Passive);
			wt = UnityEngine.Random.Range(0.5f, 1f);
		} else {
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		ss = UnityEngine.Random.Range(0, 100);
		if (ss < 30) {
			indexNextAttck = (int)EnAtkInd.mimiAtk;
		} else {
			indexNextAttck = (int)EnAtkInd.mimiAtkJ;
		}

		TimerResetNext = wt;
	}

	private void AIAtkSelectScm()
	{
		int		ss = UnityEngine.Random.Range(0, 100);

		// In 40% of rolls, with the player visible and IsTurnStartPos false, the enemy waits,
		// turns and charges; otherwise it goes B_Passive. 40–49 gives B_Passive, and the rest give
		// B_Active.
		if (ss < 40) {
			if (objPLSeek.CheckPlayerFind()) {
				if (IsTurnStartPos() == false) {
					SetTactics(EnemyBase.EnTactics.S_Wait);
					objData.SetTurn();
					enemyCtrl.SetState(BasePECtrl.States.Charge);
				} else {
					SetTactics(EnemyBase.EnTactics.B_Passive);
				}
			} else {
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
		} else if (ss < 50) {
			SetTactics(EnemyBase.EnTactics.B_Passive);
		} else {
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		ss = UnityEngine.Random.Range(0, 100);
		if (ss < 30) {
			indexNextAttck = (int)EnAtkInd.mimiAtk;
		} else {
			indexNextAttck = (int)EnAtkInd.mimiAtkJ;
		}

		// Gives 2, 3 or 4 whole seconds, since the int Range excludes 5.
		TimerResetNext = UnityEngine.Random.Range(2, 5);
	}


	/// <summary>
	/// Reads RangeMax and TimeAll for the queued attack; an unknown index returns false. In range,
	/// the enemy enters Attck, stops moving, and TimerAct is set to the whole attack time; no armor
	/// is set.
	/// </summary>
	private bool CheckSetAtk()
	{
		float	range = 0.0f;
		float	timeAll = 0.0f;

		bool	bRet = false;
		if (indexNextAttck == (int)EnAtkInd.mimiAtk) {
			range = EA_01.RangeMax;
			timeAll = EA_01.TimeAll;
		} else if (indexNextAttck == (int)EnAtkInd.mimiAtkJ) {
			range = EA_01J.RangeMax;
			timeAll = EA_01J.TimeAll;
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
		}
	
		return bRet;
	}


	/// <summary>
	/// Runs after WorkAttck or WorkCrg finishes and reserves a return with 0.5f only when the
	/// player is no longer found.
	/// </summary>
	private void EndAct()
	{
		if (enemyCtrl.FlagFindPL == false) {
			ReserveRTB(0.5f);
		}
	}


	/// <summary>
	/// Two entries in EnAtkInd order. Each is an action built from AnmAtkInt, a wait of TimeSetEfc,
	/// efcUsa01 at the scaled offset, and a wait of TimeAftEfc plus TimeRest. With localScale.y =
	/// 1.2 the offset is (1.26, -0.96). The offset is fixed from the scale at the time Start runs.
	/// </summary>
	private void SetAtkInfo()
	{
	// 1 mimitensyu
		ObjWAtk.AtkInfo	atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		Vector2	efcPos = new Vector2(
				FFSET_EFC1.x*transform.localScale.y,
				FFSET_EFC1.y*transform.localScale.y);
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, efcPos, EA_01.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));

		objWAtk.ListAtkInfo.Add(atkInfo);

	// 2 mimitensyuj
		atkInfo = new ObjWAtk.AtkInfo();
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.AnmAtkInt));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeSetEfc));
		efcPos = new Vector2(
				FFSET_EFC1.x*transform.localScale.y,
				FFSET_EFC1.y*transform.localScale.y);
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, efcPos, EA_01J.FEfcInfo));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeAftEfc + EA_01J.TimeRest));

		objWAtk.ListAtkInfo.Add(atkInfo);
	}


}
