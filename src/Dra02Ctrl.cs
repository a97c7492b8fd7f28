/*
 * Drives a heavy enemy. Start sets up base movement, hit points and seven scripted attacks, and
 * Update runs an idle AI. That AI picks an attack by distance and a random roll, then chases the
 * player until that attack's range check passes, and then hands control to ObjWAtk. AIAttckSelect
 * writes indexNextAttck and TimerResetNext, and CheckSetAtk reads indexNextAttck to test range and
 * start the attack. TimerAct then blocks the AI for the attack's total time. SetAtkInfo builds one
 * timed action list per EnAtkInd member, adding them in enum order.
 */
using UnityEngine;

public class Dra02Ctrl : EnemyBase {
	//定数
	private static readonly float MAX_HP = 140f;
	private static readonly float TIME_ANM_DMG = 0.417f;	//通常攻撃アニメ時間
	private static readonly float TIME_WARNING = 5.0f;		//暗転時間
	private static readonly float FORCE_RUN = 250f;
	private static readonly float SPEED_MAX_RUN = 5.8f;

	//攻撃タイプ
	enum EnAtkInd{
		/// <summary>
		/// SetAtkInfo adds one AtkInfo per member in this same order, 0 to 6. AIAttckSelect never
		/// picks beamL; only CheckSetAtk sets it, when a beam starts while objData.FlagLeft is
		/// true.
		/// </summary>
		hikkaki = 0,
		combo,
		tail,
		breath,
		tailF,
		beam,
		beamL,
	}

	//ベースとなる値を変更
	private static readonly ElemAtk EA_01 = new ElemAtk(
		(int)EnAtkInd.hikkaki, 0.417f, 0.500f, 0.40f, 3.0f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold,ObjShake.Impacts.high, new Vector2(8,0), 30, EfcData.StopPwrs.heavy));
	//攻撃2段階目変更　射程、向きを考慮する
	private static readonly ElemAtk EA_02 = new ElemAtk(
		(int)EnAtkInd.combo, 1.55f, 0.50f, 0.80f, 4.5f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold,ObjShake.Impacts.high, new Vector2(8,0), 30, EfcData.StopPwrs.heavy));
	//攻撃2段階目変更　移動開始までの時間
	private static readonly float ATK02_TIME_MOVE = 0.95f;
	//攻撃2段階目2変更
	private static readonly ElemAtk EA_02b = new ElemAtk(
		(int)EnAtkInd.combo, 1.55f, 1.05f, 0.80f, 4.5f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold,ObjShake.Impacts.high, new Vector2(25,0), 60, EfcData.StopPwrs.heavy));
	//攻撃3変更
	private static readonly ElemAtk EA_03 = new ElemAtk(
		(int)EnAtkInd.tail, 0.867f, 0.517f, 0.10f, 3.5f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold,ObjShake.Impacts.high, new Vector2(4,0), 30, EfcData.StopPwrs.heavy));
	//攻撃4変更
	private static readonly ElemAtk EA_04 = new ElemAtk(
		(int)EnAtkInd.breath, 1.183f, 0.683f, 0.30f, 0f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold,ObjShake.Impacts.high, new Vector2(0.5f,0), 2, EfcData.StopPwrs.none, false));
	//攻2
	private static readonly ElemAtk EA_04b = new ElemAtk(
		(int)EnAtkInd.breath, 1.183f, 0.783f, 0.30f, 0f, 0f, null);
	//攻3
	private static readonly ElemAtk EA_04c = new ElemAtk(
		(int)EnAtkInd.breath, 1.183f, 0.883f, 0.30f, 0f, 0f, null);

	/// <summary>
	/// Used as the breath's reach in CheckSetAtk in place of an EA_04 range, and as the distance
	/// beyond which AIAttckSelect uses its far odds.
	/// </summary>
	private static readonly float ATK04_RANGE = World.SIZE_1MAP - 1;
	//攻撃4エフェクト初期値
	private static readonly Vector2 ATK04_EFC_INITV_X = new Vector2(5.8f, 0);
	/// <summary>
	/// Base launch velocities of the second and third breath volleys. SetAtkInfo adds 0.25 to x and
	/// 0.1 to y per projectile, so the second volley runs from (4.2,-1) to (5.2,-0.6).
	/// </summary>
	private static readonly Vector2 ATK04b_EFC_INITV_X = new Vector2(4.2f, -1);
	private static readonly Vector2 ATK04c_EFC_INITV_X = new Vector2(1.7f, -2);
	//攻撃5変更
	private static readonly ElemAtk EA_05 = new ElemAtk(
		5, 0.717f, 0.367f, 0.38f, 5.7f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold,ObjShake.Impacts.high, new Vector2(16,0), 30, EfcData.StopPwrs.heavy));
	//攻撃6変更
	private static readonly float TIME_PICT_EA_06 = 0.133f;
	private static readonly ElemAtk EA_06 = new ElemAtk(
		6, 0.883f, 0.139f, 0.4f, 12f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.heat,ObjShake.Impacts.high, new Vector2(7,0), 20, EfcData.StopPwrs.heavy, false));
	//共通
	private PictData.PictInfo PI_BEAM_R = new PictData.PictInfo();
	/// <summary>
	/// Instance fields filled by SetPictInfo before SetAtkInfo passes them to the beam actions.
	/// </summary>
	private PictData.PictInfo PI_BEAM_L = new PictData.PictInfo();

	//変数
	private float TimerResetNext;		//AI次回判定リセット時間

	//objに持たせたゲームオブジェクト
	public GameObject sdw;
	/// <summary>
	/// sdw goes to enemyCtrl.Init; the others are passed into ObjWAtk actions by SetAtkInfo.
	/// </summary>
	public GameObject efcYukiTama_E;
	public GameObject efcDra01;
	public GameObject efcDra02;
	public GameObject efcDra04;
	public GameObject pictBeam;
	public GameObject efcBeam;
	public GameObject seSwingDra;

	//スタート時の初期化
	private void Start(){
		//コンポーネント取得
		enemyCtrl = GetComponent<EnemyCtrl>();
		//基本情報
		BasicInfo bi= new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
			new FindInfo(World.SIZE_1MAP+World.SIZE_HALFMAP, World.SIZE_1MAP, World.SIZE_2MAP, World.SIZE_1MAP+World.SIZE_HALFMAP)
		);
		// Order matters here: SetPictInfo fills the beam picture info before SetAtkInfo hands it
		// to actions, and objWAtk.Init runs before SetAtkInfo appends to ListAtkInfo.
		Init(bi);
		//画像情報
		SetPictInfo();
		//statectrl
		enemyCtrl.Init(EnemyCtrl.Types.Heavy,MAX_HP,TIME_WARNING,
			EnemyCtrl.AHMPows.large,
			sdw
		);
		//攻撃初期化
		objWAtk.Init();
		//攻撃情報
		SetAtkInfo();
	}

	//更新
	private void Update(){
		//共通前処理
		if(UpdateEx()){
			//通常AI
			if(enemyCtrl.State == BasePECtrl.States.Null && TimerAct <= 0){
				// The AI runs only while idle and only once TimerAct has run out; CheckSetAtk sets
				// TimerAct to the attack's total time.
				CheckAI();
			}
			//移動処理
			if(enemyCtrl.State == BasePECtrl.States.Null){
				WorkNormal();
			//攻撃
			}else if(enemyCtrl.State == BasePECtrl.States.Attck){
				WorkAttck();
			}
			//ぼーっとする時間
			if(TimerAct > 0){
				// TimerAct counts down in every state, so the post-attack pause lasts timeAll
				// seconds of frames in which UpdateEx returned true.
				TimerAct -= Time.deltaTime;
			}
		}
	}

	//AI
	private void CheckAI(){
		AILevel04();
		//攻撃待ち
		if(TimerResetNext > 0){
			// TimerResetNext counts down only here, so it advances only on idle AI frames. During
			// that window AILevel04 keeps retrying the same chosen attack while chasing.
			TimerResetNext -= Time.deltaTime;
		}
	}

	//AI処理
	private void AILevel04(){
		// As an unset float field, TimerResetNext starts at 0, so the first AI pass picks an
		// attack at once.
		if(TimerResetNext <= 0){
			AIAttckSelect();
		}
		//近かったらその攻撃をする
		if(CheckSetAtk()){
			// Clearing the timer makes the first AI pass after the attack choose afresh.
			TimerResetNext = 0;
		}else{
			//追跡
			if(enemyCtrl.State == BasePECtrl.States.Null){
				// Out of range: face the player and keep approaching until the range check passes
				// or the timer expires.
				objPLSeek.OrientedPlayer();
				AiMove = EnMove.move;
			}
		}
	}

	//AI　攻撃決定
	private void AIAttckSelect(){
		//予約攻撃あり
		bool flagAtkset = false;
		// One roll from 0 to 99 is shared by the unfound check and the distance tiers.
		int iRand =  UnityEngine.Random.Range(0,100);
		//発見してない
		if(!objPLSeek.CheckPlayerFind()){
			// When the player is not found but is within the tail's reach, 65 of 100 rolls reserve
			// the tail with a 0.1 s window. Otherwise the enemy turns and still picks from the
			// tiers below. If the tail roll failed, the roll is 65 or more, so the tiers see only
			// their upper bands.
			if(objPLSeek.Distance <= EA_03.RangeMax && iRand < 65){
				indexNextAttck = (int)EnAtkInd.tail;
				flagAtkset= true;
				TimerResetNext = 0.1f;
			}else{
				objData.SetTurn();
			}
		}
		//予約攻撃なし
		if(!flagAtkset){
			//かなり遠い
			if(objPLSeek.Distance > ATK04_RANGE){
				// Far-tier odds: beam 15%, breath 25%, tailF 30%, hikkaki 20%, combo 10%. The
				// choice is held for 1.8 s.
				TimerResetNext = 1.8f;
				if(iRand < 15){
					indexNextAttck = (int)EnAtkInd.beam;
				}else if(iRand < 40){
					indexNextAttck = (int)EnAtkInd.breath;
				}else if(iRand < 70){
					indexNextAttck = (int)EnAtkInd.tailF;
				}else if(iRand < 90){
					indexNextAttck = (int)EnAtkInd.hikkaki;
				}else{
					indexNextAttck = (int)EnAtkInd.combo;
				}
			//そこそこ遠い
			}else if(objPLSeek.Distance > EA_01.RangeMax){
				// Middle-tier odds: beam 15%, breath 15%, tailF 30%, hikkaki 10%, combo 30%. The
				// choice is held for 1.0 to 1.8 s.
				TimerResetNext = UnityEngine.Random.Range(1.0f,1.8f);
				if(iRand < 15){
					indexNextAttck = (int)EnAtkInd.beam;
				}else if(iRand < 30){
					indexNextAttck = (int)EnAtkInd.breath;
				}else if(iRand < 60){
					indexNextAttck = (int)EnAtkInd.tailF;
				}else if(iRand < 70){
					indexNextAttck = (int)EnAtkInd.hikkaki;
				}else{
					indexNextAttck = (int)EnAtkInd.combo;
				}
			//近い
			}else{
				// The near tier holds its choice for 0.75 to 1.25 s and never picks beam or
				// breath. Example: a roll of 0 to 19 gives tailF, 20 to 79 hikkaki, and 80 to 99
				// combo.
				TimerResetNext = UnityEngine.Random.Range(0.75f,1.25f);
				if(iRand < 20){
					indexNextAttck = (int)EnAtkInd.tailF;
				}else if(iRand < 80){
					indexNextAttck = (int)EnAtkInd.hikkaki;
				}else{
					indexNextAttck = (int)EnAtkInd.combo;
				}
			}
		}
	}

	//今の攻撃をやるかどうか
	private bool CheckSetAtk(){
		// Maps indexNextAttck to its reach and total time. Hikkaki, combo and both beams also get
		// armor. Only the tail uses the two-argument find check, with 0 as its first argument. Any
		// other index returns false without starting anything.
		float disMax = 0;
		float timeAll = 0;
		bool flagUu = false;
		bool flagAtk = false;
		bool flagArmor = false;
		if(indexNextAttck == (int)EnAtkInd.hikkaki){
			disMax = EA_01.RangeMax;
			timeAll = EA_01.TimeAll;
			flagArmor = true;
		}else if(indexNextAttck == (int)EnAtkInd.combo){
			disMax = EA_02.RangeMax;
			timeAll = EA_02.TimeAll;
			flagArmor = true;
		}else if(indexNextAttck == (int)EnAtkInd.tail){
			disMax = EA_03.RangeMax;
			timeAll = EA_03.TimeAll;
			flagUu = true;
		}else if(indexNextAttck == (int)EnAtkInd.breath){
			disMax = ATK04_RANGE;
			timeAll = EA_04.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.tailF){
			disMax = EA_05.RangeMax;
			timeAll = EA_05.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.beam){
			disMax = EA_06.RangeMax;
			timeAll = EA_06.TimeAll;
			flagArmor = true;
		}else if(indexNextAttck == (int)EnAtkInd.beamL){
			disMax = EA_06.RangeMax;
			timeAll = EA_06.TimeAll;
			flagArmor = true;
		}else{
			return false;
		}
		//遠いからやめる
		if(flagUu){
			if(objPLSeek.CheckPlayerFind(0, disMax)){
				flagAtk = true;
			}
		}else{
			if(objPLSeek.CheckPlayerFind(disMax)){
				flagAtk = true;
			}
		}
		if(flagAtk){
			// Facing is checked only once the attack is committed, switching to the mirrored beam
			// list.
			if((EnAtkInd)indexNextAttck == EnAtkInd.beam && objData.FlagLeft){
				indexNextAttck = (int)EnAtkInd.beamL;
			}
			objWAtk.WoakAtkPre();
			enemyCtrl.SetState(BasePECtrl.States.Attck);
			AiMove = EnMove.wait;
			// TimerAct blocks CheckAI for the attack's full time. This file only ever sets
			// flagSetRun and armor to true.
			TimerAct = timeAll;
			//助走
			flagSetRun = true;
			if(flagArmor){
				enemyCtrl.SetFlagArmor(true);
			}
		}
		return flagAtk;
	}

	//攻撃情報
	private void SetAtkInfo(){
		//ひっかき
		ObjWAtk.AtkInfo atkinfo = new ObjWAtk.AtkInfo();
		// Each AtkInfo is a sequence of actions: an animation index, float time spans, sounds,
		// effect spawns at an offset, shakes, moves and pictures. The float spans are written as
		// differences so that their running sum lands on the ElemAtk timings.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_01.AnmAtkInt)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_01.TimeSetEfc)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(seSwingDra)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(efcDra01, new UnityEngine.Vector2(2.08f,-0.96f), EA_01.FEfcInfo)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest)
		);
		objWAtk.ListAtkInfo.Add(atkinfo);
		//2段攻撃
		atkinfo = new ObjWAtk.AtkInfo();
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02.AnmAtkInt)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02.TimeSetEfc)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(seSwingDra)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(efcDra01, new UnityEngine.Vector2(2.08f,-0.96f), EA_02.FEfcInfo)
		);
		// Ends this span at ATK02_TIME_MOVE, when the move starts. The next span brings the
		// running time to EA_02b.TimeSetEfc for the second hit.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(ATK02_TIME_MOVE - EA_02.TimeSetEfc)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(new UnityEngine.Vector2(20.0f,0.5f), ObjWAtk.Kinds.move)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(ObjShake.Impacts.low)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02b.TimeSetEfc - ATK02_TIME_MOVE)
		);
		//移動中
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(seSwingDra)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(efcDra02, new UnityEngine.Vector2(1.55f,-0.88f), EA_02b.FEfcInfo)
		);
		// Recovery reuses EA_01.TimeRest here and in the tail attack.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02b.TimeAftEfc + EA_01.TimeRest)
		);
		objWAtk.ListAtkInfo.Add(atkinfo);

		//尻尾
		atkinfo = new ObjWAtk.AtkInfo();
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_03.AnmAtkInt)
		);
		// The 80/20 split fires the mid shake before the tail effect, which lands at the full
		// EA_03.TimeSetEfc.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_03.TimeSetEfc*0.8f)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(ObjShake.Impacts.mid)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_03.TimeSetEfc*0.2f)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(efcDra01, new UnityEngine.Vector2(-2.16f,-1.59f), EA_03.FEfcInfo)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_01.TimeRest)
		);
		objWAtk.ListAtkInfo.Add(atkinfo);

		//ブレス
		atkinfo = new ObjWAtk.AtkInfo();
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_04.AnmAtkInt)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_04.TimeSetEfc)
		);
		//5個ブレス
		for(int i=0; i<5;i++){
			// Five projectiles per volley, spread by index: the first volley launches at (5.8,0),
			// (6.05,0.1) and so on up to (6.8,0.4). All three volleys use EA_04's effect info.
			atkinfo.ListAction.Add(
				new ObjWAtk.AtkAction(efcYukiTama_E, new UnityEngine.Vector2(1.82f,0.98f), EA_04.FEfcInfo, new Vector2(ATK04_EFC_INITV_X.x + i*0.25f, ATK04_EFC_INITV_X.y + i*0.1f))
			);
		}
		// The gaps between volleys are differences of the three breath timings. EA_04b and EA_04c
		// change only the third constructor value and the effect info, so each volley fires at its
		// own timing's offset.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_04b.TimeSetEfc - EA_04.TimeSetEfc)
		);
		for(int i=0; i<5;i++){
			atkinfo.ListAction.Add(
				new ObjWAtk.AtkAction(efcYukiTama_E, new UnityEngine.Vector2(2.07f,0.17f), EA_04.FEfcInfo, new Vector2(ATK04b_EFC_INITV_X.x + i*0.25f, ATK04b_EFC_INITV_X.y + i*0.1f))
			);
		}
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_04c.TimeSetEfc - EA_04b.TimeSetEfc)
		);
		for(int i=0; i<5;i++){
			atkinfo.ListAction.Add(
				new ObjWAtk.AtkAction(efcYukiTama_E, new UnityEngine.Vector2(2.06f,0.24f), EA_04.FEfcInfo, new Vector2(ATK04c_EFC_INITV_X.x + i*0.25f, ATK04c_EFC_INITV_X.y + i*0.1f))
			);
		}
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_04c.TimeAftEfc + EA_04c.TimeRest)
		);
		objWAtk.ListAtkInfo.Add(atkinfo);

		//たたきつけ
		atkinfo = new ObjWAtk.AtkInfo();
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_05.AnmAtkInt)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_05.TimeSetEfc)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(seSwingDra)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(efcDra04, new UnityEngine.Vector2(3.25f,-1.8f), EA_05.FEfcInfo)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_05.TimeAftEfc + EA_05.TimeRest)
		);
		objWAtk.ListAtkInfo.Add(atkinfo);

		//ビーム
		atkinfo = new ObjWAtk.AtkInfo();
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_06.AnmAtkInt)
		);
		// The beam picture appears TIME_PICT_EA_06 seconds in, and the next span brings the
		// running time to EA_06.TimeSetEfc.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_PICT_EA_06)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(pictBeam,PI_BEAM_R)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_06.TimeSetEfc - TIME_PICT_EA_06)
		);
		for(int i=0; i<5;i++){
			// Five beam effects step out along x at 4.2, 6.1, 8.0, 9.9 and 11.8, each followed by
			// a 0.11 s span.
			atkinfo.ListAction.Add(
				new ObjWAtk.AtkAction(efcBeam, new UnityEngine.Vector2(4.2f + 1.9f*i,-2.1f), EA_06.FEfcInfo)
			);
			atkinfo.ListAction.Add(
				new ObjWAtk.AtkAction(0.11f)
			);
		}
		// The five 0.11 s spans add 0.55 s; this final span deducts 0.44 s, four of those steps,
		// from EA_06's remaining time.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_06.TimeAftEfc + EA_06.TimeRest - 0.44f)
		);
		objWAtk.ListAtkInfo.Add(atkinfo);
	
		//左用
		atkinfo = new ObjWAtk.AtkInfo();
		// Identical to the right beam except for PI_BEAM_L; the effect offsets are not mirrored
		// here.
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_06.AnmAtkInt)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_PICT_EA_06)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(pictBeam,PI_BEAM_L)
		);
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_06.TimeSetEfc - TIME_PICT_EA_06)
		);
		for(int i=0; i<5;i++){
			atkinfo.ListAction.Add(
				new ObjWAtk.AtkAction(efcBeam, new UnityEngine.Vector2(4.2f + 1.9f*i,-2.1f), EA_06.FEfcInfo)
			);
			atkinfo.ListAction.Add(
				new ObjWAtk.AtkAction(0.11f)
			);
		}
		atkinfo.ListAction.Add(
			new ObjWAtk.AtkAction(EA_06.TimeAftEfc + EA_06.TimeRest - 0.44f)
		);
		
		objWAtk.ListAtkInfo.Add(atkinfo);
	}

	//画像情報
	private void SetPictInfo(){
		// The right and left beam pictures differ only in the sign of their x offset.
		PI_BEAM_R.Init(new Vector2(3.2f,-1.1f),0f,0.517f,false);
		PI_BEAM_L.Init(new Vector2(-3.2f,-1.1f),0f,0.517f,false);
	}

}
