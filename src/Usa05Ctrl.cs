/*
 * Controls one enemy type. Start fetches the helper components, initializes them, and registers
 * four scripted attack sequences. Each frame, Update handles being stepped on first, then the base
 * update. After that it either runs the AI while idle or advances an attack or charge already
 * under way. The AI picks one of three routines by ChType. Each routine sets tactics and, whenever
 * TimerResetNext runs out, rolls a new indexNextAttck. CheckSetAtk then commits that attack once
 * the player is close enough and in the same height band.
 */
using UnityEngine;

public class Usa05Ctrl : EnemyBase {
	/// <summary> 最大HP </summary>
	private static readonly float MAX_HP = 45F;
	/// <summary> ひるんでる最大時間(これを超えた場合は立ち直る) </summary>
	private static readonly float TIME_WARNING = 5F;
	/// <summary> ダメージ時間 </summary>
	private static readonly float TIME_ANM_DMG = 0.267F;
	//--------------------------------
	public GameObject sdw;
	/// <summary> エフェクト『U攻撃』 </summary>
	public GameObject efcUsa01;
	/// <summary> [交差]攻撃[0]:SE,Efcでの座標ズレ </summary>
	private static readonly Vector2 FFSET_EFC1 = new Vector2(1.05F, -0.8F);
	//--------------------------------
	/// <summary> 乗ったときの判定の大きさ </summary>
	private static readonly float COLSIZEY_STEP_ON = 0.72F;
	/// <summary> 乗ったときの判定の位置ずれ </summary>
	private static readonly float COLOFFSY_STEP_ON = -1.03F;
	//--------------------------------
	/// <summary> 仕事機能:突進 </summary>
	private ObjWDogCrg objWDogCrg;
	/// <summary> [交差]攻撃[1]:フォースの強さ </summary>
	private static readonly float FORCE_RUN = 110F;
	/// <summary> [交差]攻撃[1]:移動の最大スピード </summary>
	private static readonly float SPEED_MAX_RUN = 6.1F;
	/// <summary> [交差]攻撃[1]:ダッシュ攻撃になる時間 </summary>
	private static readonly float TIME_TSTA_EA_02 = 0.35F;
	/// <summary> [交差]攻撃[1]:ダッシュ攻撃終了する時間 </summary>
	private static readonly float TIME_TEND_EA_02 = 0.767F;
	/// <summary> [交差]攻撃[1]:ダッシュ攻撃のスピードが出終わった時のスピードの大きさ(X) </summary>
	private static readonly Vector2 SPEED_ROLLI = new Vector2(6F, 6F);
	//--------------------------------
	/// <summary> 仕事機能:乗ったときの判定 </summary>
	private ObjWStep objWStep;
	//--------------------------------
	/// <summary> 仕事機能:進む方向を見る </summary>
	private ObjENMSeek objENMSeek;
	/// <summary> 敵を見る距離です。ダッシュで通過します。 </summary>
	private static readonly float RANGE_PASSING = 2.75F;
	/// <summary> 行動の種類 </summary>
	private enum EnAtkInd {
		/// <summary> ミミ攻撃:全段 </summary>
		mimiAtk,
		/// <summary> ミミ攻撃:弱P </summary>
		mimiAtkJ,
		/// <summary> ローリングミミ攻撃:ダッシュ </summary>
		roriMimi,
		/// <summary> ローリングミミ攻撃:吹っ飛び </summary>
		roriMimiF,
	}
	/// <summary> プレイヤーがこれ以上離れない限りミミ攻撃は発動しない </summary>
	private static readonly float DISY_USE_ATK = 1.7F;
	/// <summary> 移動している場合はミミ攻撃の使用範囲が広がる </summary>
	private static readonly float PLUS_X_MOVEATK = 0.8F;
	/// <summary> 移動する場合とみなす最低速度 </summary>
	private static readonly float SPEED_X_MOVEATK = SPEED_MAX_RUN-0.25F;
	//--------------------------------
	/// <summary> [交差]攻撃[0]:全段 </summary>
	private static readonly ElemAtk EA_01 = new ElemAtk(
		0, 0.683F, 0.5F, 0.3F, 2.2F, 0F, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3F, 0), 11F, EfcData.StopPwrs.light, true)
	);
	/// <summary> [交差]攻撃[0]:弱P </summary>
	private static readonly ElemAtk EA_01J = new ElemAtk(
		0, 0.683F, 0.5F, 0.3F, 1.8F, 0F, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3F, 0), 11F, EfcData.StopPwrs.light, true)
	);
	/// <summary> [交差]攻撃[0]:ローリングミミ攻撃:ダッシュ </summary>
	private static readonly ElemAtk EA_02 = new ElemAtk(
		1, 1.017F, 0.85F, 0.7F, 4.5F, 0F, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3.5F, 0), 20F, EfcData.StopPwrs.light, true)
	);
	/// <summary> [交差]攻撃[0]:ローリングミミ攻撃:吹っ飛び </summary>
	private static readonly ElemAtk EA_02F = new ElemAtk(
		1, 1.017F, 0.85F, 0.7F, 2.2F, 0F, new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3.5F, 0), 20F, EfcData.StopPwrs.light, true)
	);
	//--------------------------------
	private void Start() {
		// enemyCtrl is assigned before Init so that the base setup and the later Update checks
		// have it.
		enemyCtrl = GetComponent<EnemyCtrl>();
		EnemyBase.BasicInfo bi = new EnemyBase.BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN, new EnemyBase.FindInfo(5.8F, 2.5F, World.SIZE_2MAP, World.SIZE_1MAP));
		Init(bi, null);
		objWDogCrg = GetComponent<ObjWDogCrg>();
		objWStep = GetComponent<ObjWStep>();
		objENMSeek = GetComponent<ObjENMSeek>();
		enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);
		objWDogCrg.Init();
		objWDogCrg.SetElement(0.433F, 0F, 15F);
		// objWAtk must be initialized before SetAtkInfo, which appends sequences to its
		// ListAtkInfo.
		objWAtk.Init();
		objWStep.Init(COLSIZEY_STEP_ON, COLOFFSY_STEP_ON);
		objENMSeek.Init();
		// Runs last because it reads transform.localScale to scale the effect offsets.
		SetAtkInfo();
	}

	private void Update() {
		// Step handling runs only in these three states, and it is told whether an attack is in
		// progress.
		if (enemyCtrl.State == BasePECtrl.States.DontFight || enemyCtrl.State == BasePECtrl.States.None || enemyCtrl.State == BasePECtrl.States.Attck) {
			objWStep.WorkStep(enemyCtrl.State == BasePECtrl.States.Attck);
		}
		//------------------------
		if (objWStep.StateStep != ObjWStep.EnStep.none) {
			// While a step state is active, the base update, the AI and the attack work are all
			// skipped for this frame.
			return;
		}
		//--------------------------------
		if (!UpdateEx()) {
			// When UpdateEx returns false, nothing further runs this frame.
			return;
		}
		//--------------------------------
		if (objWStep.StateStep == ObjWStep.EnStep.none) {
			// The AI thinks only while idle and after TimerAct has run down. CheckSetAtk sets
			// TimerAct to an attack's full time, so no new decision happens mid-animation.
			if ((enemyCtrl.State == BasePECtrl.States.None)&&(TimerAct<=0F)) {
				CheckAI();
			}
			//--------------------------------
			if (enemyCtrl.State == BasePECtrl.States.None) {
				WorkNormal();
			}
			else {
				if (enemyCtrl.State == BasePECtrl.States.Attck) {
					// WorkAttck returning true ends the attack, and EndAct then decides whether to
					// return to base.
					if (WorkAttck()) {
						EndAct();
					}
				}
				else if(enemyCtrl.State==BasePECtrl.States.Charge) {
					// When the charge work reports completion, the state goes to Normal and EndAct
					// runs.
					if (objWDogCrg.WorkCrg(false)) {
						enemyCtrl.SetState(BasePECtrl.States.Normal);
						EndAct();
					}
				}
			}
		}
		//------------------------
		else {
			if (enemyCtrl.FlagStan) {
				enemyCtrl.SetFlagStanOff();
				objWStep.SetStepOff();
				TimerAct = BasicData.TimeAnmDmg;
			}
		}
	}

	//--------------------------------
	private float TimerResetNext;//0になると再度判定しなおす
	//--------------------------------
	//--------------------------------
	private void CheckAI() {
		// Exactly one of the three AI routines runs per call. Any ChType other than BSK or COW
		// uses AINat.
		if (enemyCtrl.ChType == EnEnm.ChTypes.BSK) {
			AIBsk();
		}
		else if (enemyCtrl.ChType == EnEnm.ChTypes.COW) {
			AICow();
		}
		else {
			AINat();
		}
		// TimerResetNext counts down only inside CheckAI. It therefore pauses whenever the enemy
		// is attacking, charging or still on TimerAct.
		if (TimerResetNext > 0F) {
			TimerResetNext -= Time.deltaTime;
		}
	}
	//--------------------------------
	//ミミがでかい
	//--------------------------------
	private void AINat() {
		//--------------------------------
		if (Situation == Situations.Find){
			// Finding the player makes this type active. Losing it reserves a return to base with
			// argument 1.5, unless one is already the tactic.
			SetTactics(EnTactics.B_Active);
		}
		//--------------------------------
		else if (Situation == Situations.Lost) {
			if (GetTactics() != EnTactics.S_RTB) {
				ReserveRTB(1.5F);
			}
		}
		//--------------------------------
		if (enemyCtrl.FlagFindPL) {
			// The next attack and the tactics are rerolled only after the previous choice's timer
			// has expired.
			if (TimerResetNext <= 0F) {
				AIAtkSelectNat();
			}
			//--------------------------------
			if (CheckSetAtk()) {
				// Once an attack starts, the timer is cleared so that a fresh choice is rolled at
				// the next idle decision.
				TimerResetNext = 0F;
				return;
			}
			//--------------------------------
			if (enemyCtrl.State == BasePECtrl.States.None) {
				// When no attack fits, it faces the player and moves only under B_Active. Any
				// other tactic waits in place.
				objPLSeek.OrientedPlayer();
				if (GetTactics() == EnTactics.B_Active) {
					AiMove = EnMove.move;
				}
				else {
					AiMove = EnMove.wait;
				}
			}
		}
	}
	//--------------------------------
	//溝鼠
	//--------------------------------
	private void AICow() {
		//--------------------------------
		if (Situation == Situations.Find){
			// This type starts passive on finding the player and uses a longer delay of 3 before
			// returning to base.
			SetTactics(EnTactics.B_Passive);
		}
		//--------------------------------
		else if (Situation == Situations.Lost) {
			if (GetTactics() != EnTactics.S_RTB) {
				ReserveRTB(3F);
			}
		}
		//--------------------------------
		if (enemyCtrl.FlagFindPL) {
			if (TimerResetNext <= 0F) {
				AIAtkSelectCow();
			}
			//--------------------------------
			if (CheckSetAtk()) {
				TimerResetNext = 0F;
				return;
			}
			//--------------------------------
			if (enemyCtrl.State == BasePECtrl.States.None) {
				// Under B_Leave it turns away from the player and moves, and so walks off. Other
				// tactics face the player.
				if (GetTactics() == EnTactics.B_Leave) {
					objPLSeek.OrientedPlayerRe();
					AiMove = EnMove.move;
				}
				else {
					objPLSeek.OrientedPlayer();
					if (GetTactics() == EnTactics.B_Active) {
						AiMove = EnMove.move;
					}
					else {
						AiMove = EnMove.wait;
					}
				}
			}
		}
	}
	//--------------------------------
	//bsk
	//--------------------------------
	private void AIBsk() {
		//--------------------------------
		if (Situation == Situations.Find){
			SetTactics(EnTactics.B_Active);
		}
		//--------------------------------
		else if (Situation == Situations.Lost) {
			if (GetTactics() != EnTactics.S_RTB) {
				// On losing the player, if CheckPlayerFind still succeeds, Random.Range(0, 2)
				// yields 0 or 1. That gives a 50% chance to start a charge.
				ReserveRTB(0.5F);
				if (objPLSeek.CheckPlayerFind()) {
					if (Random.Range(0, 2) == 0) {
						enemyCtrl.SetState(BasePECtrl.States.Charge);
					}
				}
			}
		}
		//--------------------------------
		if (enemyCtrl.FlagFindPL) {
			if (TimerResetNext <= 0F) {
				AIAtkSelectBsk();
			}
			//--------------------------------
			if (CheckSetAtk()) {
				TimerResetNext = 0F;
				return;
			}
			//--------------------------------
			if (enemyCtrl.State == BasePECtrl.States.None) {
				objPLSeek.OrientedPlayer();
				if (GetTactics() == EnTactics.B_Active) {
					AiMove = EnMove.move;
					// While actively moving, an enemy within RANGE_PASSING (2.75) in front
					// triggers a charge. The timer is also cleared so the next decision rerolls.
					if (objENMSeek.CheckEnmFront(RANGE_PASSING, true)) {
						enemyCtrl.SetState(BasePECtrl.States.Charge);
						TimerResetNext = 0F;
					}
				}
				else {
					AiMove = EnMove.wait;
				}
			}
		}
	}
	//--------------------------------
	private void AIAtkSelectNat() {
		// The integer Random.Range gives 0 to 99. A value below 30 (30%) takes the tactic branch,
		// and the rest (70%) stay B_Active.
		int rot = Random.Range(0, 100);
		if (rot < 30) {
			//半分より後ろ側だったらダッシュ
			if ((GetDiffPosXStart() > World.SIZE_HALFMAP) && IsTurnStartPos()) {
				SetTactics(EnTactics.S_Wait);
				enemyCtrl.SetState(BasePECtrl.States.Charge);
			}
			else {
				if (GetTactics() != EnTactics.B_Passive) {
					SetTactics(EnTactics.B_Passive);
				}
				else {
					SetTactics(EnTactics.B_Active);
				}
			}
		}
		else {
			SetTactics(EnTactics.B_Active);
		}
		//--------------------------------
		rot = Random.Range(0,100);
		// The attack mix depends on distance. Beyond EA_02.RangeMax - 0.25 the odds are
		// 40/10/40/10 for mimiAtk/mimiAtkJ/roriMimi/roriMimiF. Closer in they are 30/50/10/10.
		if (objPLSeek.Distance > (EA_02.RangeMax-0.25F)) {
			if (rot < 40) {
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else if (rot < 50) {
				indexNextAttck = (int)EnAtkInd.mimiAtkJ;
			}
			else if (rot < 90) {
				indexNextAttck = (int)EnAtkInd.roriMimi;
			}
			else {
				indexNextAttck = (int)EnAtkInd.roriMimiF;
			}
		}
		else {
			if (rot < 30) {
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else if (rot < 80) {
				indexNextAttck = (int)EnAtkInd.mimiAtkJ;
			}
			else if (rot < 90) {
				indexNextAttck = (int)EnAtkInd.roriMimi;
			}
			else {
				indexNextAttck = (int)EnAtkInd.roriMimiF;
			}
		}
		//--------------------------------
		TimerResetNext = Random.Range(2, 5);
	}
	//--------------------------------
	private void AIAtkSelectCow() {
		int rot = Random.Range(0, 100);
		// This is the default reroll delay. The branches that change tactics quickly override it
		// with shorter ranges.
		float nextSec = Random.Range(2.5F, 3.8F);
		//--------------------------------
		bool limit = objPLSeek.CheckOOO(transform.position.x);
		// When limit or CheckCTW holds and the player is found within 3, it charges, which
		// requires limit. Otherwise it rolls 10% B_Active, 30% B_Leave (both with a 0.5 to 2
		// delay), or 60% B_Passive.
		if (limit || objPLSeek.CheckCTW(transform.position.x)) {
			if (limit && objPLSeek.CheckPlayerFind(3F)) {
				SetTactics(EnTactics.S_Wait);
				enemyCtrl.SetState(BasePECtrl.States.Charge);
			}
			else {
				if (rot < 10) {
					SetTactics(EnTactics.B_Active);
					nextSec = Random.Range(0.5F, 2F);
				}
				else if (rot < 40) {
					SetTactics(EnTactics.B_Leave);
					nextSec = Random.Range(0.5F, 2F);
				}
				else {
					SetTactics(EnTactics.B_Passive);
				}
			}
		}
		else {
			// Rolls below 30 toggle out of B_Leave into B_Passive or B_Active with a shorter
			// delay. From any other tactic, these rolls and all the rest set B_Leave.
			if (rot < 20) {
				if (GetTactics() == EnTactics.B_Leave) {
					SetTactics(EnTactics.B_Passive);
					nextSec = Random.Range(0.5F, 2F);
				}
				else {
					SetTactics(EnTactics.B_Leave);
				}
			}
			else if (rot < 30) {
				if (GetTactics() == EnTactics.B_Leave) {
					SetTactics(EnTactics.B_Active);
					nextSec = Random.Range(1F, 2F);
				}
				else {
					SetTactics(EnTactics.B_Leave);
				}
			}
			else {
				SetTactics(EnTactics.B_Leave);
			}
		}
		//--------------------------------
		rot = Random.Range(0, 100);
		// Beyond EA_01.RangeMax the odds are 40% mimiAtk and 60% roriMimi. Closer in they are 80%
		// mimiAtk and 20% roriMimiF.
		if (objPLSeek.Distance > EA_01.RangeMax) {
			if (rot < 40) {
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else {
				indexNextAttck = (int)EnAtkInd.roriMimi;
			}
		}
		else {
			if (rot < 80) {
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else {
				indexNextAttck = (int)EnAtkInd.roriMimiF;
			}
		}
		//--------------------------------
		TimerResetNext = nextSec;
	}
	//--------------------------------
	private void AIAtkSelectBsk() {
		int rot = Random.Range(0, 100);
		float nextSec = Random.Range(2F, 5F);
		//--------------------------------
		if (rot < 40) {
			// It charges only if the player is found but outside 3.5. A nearby or unseen player
			// gives B_Active instead.
			if (objPLSeek.CheckPlayerFind() && !(objPLSeek.CheckInRange(3.5F))) {
				SetTactics(EnTactics.S_Wait);
				enemyCtrl.SetState(BasePECtrl.States.Charge);
			}
			else {
				SetTactics(EnTactics.B_Active);
			}
		}
		else if (rot < 50) {
			SetTactics(EnTactics.B_Passive);
			nextSec = Random.Range(0.5F, 1F);
		}
		else {
			SetTactics(EnTactics.B_Active);
		}
		//--------------------------------
		rot = Random.Range(0, 100);
		// Sets a default from the same roll that the distance branch below reuses. At close range,
		// a roll of 90 to 99 matches no branch, so this default (mimiAtkJ) stands.
		if (rot < 30) {
			indexNextAttck = (int)EnAtkInd.mimiAtk;
		}
		else {
			indexNextAttck = (int)EnAtkInd.mimiAtkJ;
		}
		if (objPLSeek.Distance > (EA_02.RangeMax-0.25F)) {
			if (rot < 10) {
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else if (rot < 30) {
				indexNextAttck = (int)EnAtkInd.mimiAtkJ;
			}
			else {
				indexNextAttck = (int)EnAtkInd.roriMimi;
			}
		}
		else {
			if (rot < 30) {
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else if (rot < 80) {
				indexNextAttck = (int)EnAtkInd.mimiAtkJ;
			}
			else if (rot < 90) {
				indexNextAttck = (int)EnAtkInd.roriMimi;
			}
		}
		//--------------------------------
		TimerResetNext = nextSec;
	}
	//--------------------------------
	private bool CheckSetAtk() {
		// range and anmTime come from the ElemAtk that matches indexNextAttck. Any other index
		// returns false and leaves all state unchanged.
		float range = 0F;
		float anmTime = 0F;
		bool flag = false;
		if (indexNextAttck == (int)EnAtkInd.mimiAtk) {
			range = EA_01.RangeMax;
			anmTime = EA_01.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.mimiAtkJ) {
			range = EA_01J.RangeMax;
			anmTime = EA_01J.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.roriMimi) {
			range = EA_02.RangeMax;
			anmTime = EA_02.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.roriMimiF) {
			range = EA_02F.RangeMax;
			anmTime = EA_02F.TimeAll;
		}
		else {
			return false;
		}
		//--------------------------------
		if (objWStdRun.GetRunSpeed() >= SPEED_X_MOVEATK) {
			range += PLUS_X_MOVEATK;
		}
		//--------------------------------
		if (objPLSeek.CheckPlayerFind(range)) {
			flag = true;
		}
		//--------------------------------
		if (flag) {
			//--------------------------------
			//同じ高さレーンじゃなかったらアンセット
			//--------------------------------
			float playerType = objPLSeek.GetPLPos().y;
			// Even with the player in range, the attack is dropped when the vertical gap is more
			// than DISY_USE_ATK, so it never attacks across height lanes.
			if (transform.position.y > (playerType + DISY_USE_ATK)
			 || transform.position.y < (playerType - DISY_USE_ATK)) {
				flag = false;
			}
			else {
				//--------------------------------
				objWAtk.WoakAtkPre();
				enemyCtrl.SetState(BasePECtrl.States.Attck);
				AiMove = EnMove.wait;
				TimerAct = anmTime;
				flagSetRun = true;
				//--------------------------------
			}
		}
		return flag;
	}
	//--------------------------------
	private void EndAct() {
		// After an attack or charge, it reserves a return to base only if the player is no longer
		// found.
		if (!enemyCtrl.FlagFindPL) {
			ReserveRTB(0.5F);
		}
	}
	//--------------------------------
	private void SetAtkInfo() {
		ObjWAtk.AtkInfo AtkInfo;//攻撃の行動パターン（繰り返す）
		//--------------------------------
		//ミミ攻撃
		//--------------------------------
		{
			AtkInfo = new ObjWAtk.AtkInfo();
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
			// The effect offset is scaled by localScale.y on both axes, so scaling the object
			// moves the effect with it.
			Vector2 off = new Vector2(FFSET_EFC1.x*transform.localScale.y, FFSET_EFC1.y*transform.localScale.y);
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, off, EA_01.FEfcInfo));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc+EA_01.TimeRest));
			objWAtk.ListAtkInfo.Add(AtkInfo);
		}
		//--------------------------------
		//ミミ攻撃J
		//--------------------------------
		{
			AtkInfo = new ObjWAtk.AtkInfo();
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.AnmAtkInt));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeSetEfc));
			Vector2 off = new Vector2(FFSET_EFC1.x*transform.localScale.y, FFSET_EFC1.y*transform.localScale.y);
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, off, EA_01J.FEfcInfo));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeAftEfc+EA_01J.TimeRest));
			objWAtk.ListAtkInfo.Add(AtkInfo);
		}
		//--------------------------------
		//ダッシュＭ攻撃
		//--------------------------------
		{
			AtkInfo = new ObjWAtk.AtkInfo();
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
			// The dash waits 0.35, moves at SPEED_ROLLI, and turns through on for 0.767 - 0.35 =
			// 0.417. It then turns through off and waits until TimeSetEfc, measured from the
			// start, to spawn the effect.
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TSTA_EA_02));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_ROLLI, ObjWAtk.Kinds.move));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_EA_02-TIME_TSTA_EA_02));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc-TIME_TEND_EA_02));
			Vector2 off = new Vector2(FFSET_EFC1.x*transform.localScale.y, FFSET_EFC1.y*transform.localScale.y);
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, off, EA_02.FEfcInfo));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc+EA_02.TimeRest));
			objWAtk.ListAtkInfo.Add(AtkInfo);
		}
		//--------------------------------
		//ダッシュＭ攻撃J
		//--------------------------------
		{
			AtkInfo = new ObjWAtk.AtkInfo();
			// Same action order as the dash above, with EA_02F's animation, effect and timings in
			// place of EA_02's.
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02F.AnmAtkInt));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TSTA_EA_02));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(SPEED_ROLLI, ObjWAtk.Kinds.move));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_EA_02-TIME_TSTA_EA_02));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02F.TimeSetEfc-TIME_TEND_EA_02));
			Vector2 off = new Vector2(FFSET_EFC1.x*transform.localScale.y, FFSET_EFC1.y*transform.localScale.y);
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, off, EA_02F.FEfcInfo));
			AtkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02F.TimeAftEfc+EA_02F.TimeRest));
			objWAtk.ListAtkInfo.Add(AtkInfo);
		}
	}
}
