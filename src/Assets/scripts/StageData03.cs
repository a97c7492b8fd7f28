/*
 * Builds the area table for the third stage: fourteen areas, each with a background width, exit
 * destinations, gates, scenery, enemies and a player start. InitDest fills the per-area map sizes,
 * the shared move positions and one list of exit destinations per area. InitArea then hands two
 * prefabs to EventListSt03 and adds one AreaInfo per area from the GetAreaInfo builders. Those
 * builders read ListMapSize, so the sizes must be in place before they run, and several read saved
 * scenario values from the event lists of stages 02 to 05 to decide which objects, gates and
 * enemies appear. UpdateAreaInfo and UpdateAreaInfoAll later replace entries in place, so changed
 * save values show without re-running initialization.
 */
using UnityEngine;

//
//ステージ03のデータ関数
//
public class StageData03 : StageDataBase {

	/// <summary>
	/// Matches the fourteen ListMapSize entries, the fourteen ListDestInfo entries and the fourteen
	/// GetAreaInfo builders. InitDest also adds it to other stages' counts to reach areas outside
	/// this stage.
	/// </summary>
	public  static readonly 	int		CountArea=14;		//ステージ当たりの面数
	public  static readonly 	int		CountAreaBtl=6;		//戦闘面数

	/// <summary>
	/// These are local area numbers, the same numbering that ConvAreaIndex, ListMapSize and
	/// UpdateAreaInfo take.
	/// </summary>
	public	static	readonly	int		AREA_2STEPS		=  2;	//ファミレス前の広場
	public	static	readonly	int		AREA_NEARCAFE	=  4;	//ファミレス前広場
	public	static	readonly	int		AREA_CAFE		=  5;	//ファミレス
	public	static	readonly	int		AREA_CBOSS		=  7;	//戦闘面7（騎士クイズ）
	public	static	readonly	int		AREA_BOSS		= 10;	//戦闘面（ボス部屋）
	public	static	readonly	int		AREA_WESTGATE	= 13;	//西端ゲート
	/// <summary>
	/// Same value as AREA_WESTGATE: the last local area, CountArea - 1 = 14 - 1 = 13.
	/// </summary>
	public	static	readonly	int		NumEndArea		= 13;

		//プレハブ
		public  GameObject  back03_00;
		/// <summary>
		/// back03_00 to back03_06 and back05_30 go to AddListBack as backgrounds, some reused:
		/// back03_01 for areas 1 and 2, back03_02 for areas 3, 6 and 7, back03_05 for areas 8, 9,
		/// 11 and 12. The other prefabs go to AddListAreaObj, AddListEnemy or SetPlayer.
		/// </summary>
		public  GameObject  back03_01;
		public  GameObject  back03_02;
		public  GameObject  back03_03;
		public  GameObject  back03_04;
		public  GameObject  back03_05;
		public  GameObject  back03_06;
		public  GameObject  back05_30;
		public  GameObject  bkObj03_0101;
		public  GameObject  bkObj03_0102o;
		public  GameObject  bkObj03_0102u;
		public  GameObject  bkObj03_0102uB;
		public  GameObject  bkObj03_0103o;
		public  GameObject  bkObj03_0103u1;
		public  GameObject  bkObj03_0103u2;
		public  GameObject  bkObj03_0103u3;
		public  GameObject  bkObj03_0104;
		public  GameObject  bkObj03_0105;
		public  GameObject  bkObj03_0106;
		public  GameObject  bkObj03_0107;
		public  GameObject  bkObj03_0201;
		public  GameObject  bkObj03_0201ns;
		public  GameObject  bkObj03_0202;
		public  GameObject  bkObj03_0203;
		public  GameObject  bkObj03_0301;
		public  GameObject  bkObj03_0401;
		public  GameObject  bkObj03_0402;
		public  GameObject  bkObj03_0403;
		public  GameObject  bkObj03_0601;
		public  GameObject  bkObj03_0701;
		public  GameObject  bkObj03_0701i;
		public  GameObject  bkObj03_0801;
		public  GameObject  bkObj03_0801i;
		public  GameObject  bkObj03_0801i2;
		public  GameObject  bkObj03_1101;
		public  GameObject  bkObj03_0102yu;
		public  GameObject  bkMagro;
		public  GameObject  bkObj05_0601;
		public  GameObject  bkObjSZisp;
		public	GameObject	wallObj;
		/// <summary>
		/// Gates mostly sit just outside an area's ends: left ones at -World.DOX_GATE_R and right
		/// ones at GetMRMCPosX(area) + World.DOX_GATE_R, the same distance past each end. Some are
		/// placed inside an area instead, such as gateC02 at 6.05 in area 4 and gateL02 at 8 in
		/// area 5.
		/// </summary>
		public  GameObject  gateL02;
		public  GameObject  gateL02_NUB;
		public  GameObject  gateR02;
		public  GameObject  gateC02;
		public  GameObject  gateL20;
		public  GameObject  gateR20;
		public  GameObject  gateSC;
		public  GameObject  bkCrow01;
		public  GameObject  bkSim01;
		public  GameObject  bkRis;
		/// <summary>
		/// Player prefab; every one of the fourteen builders passes it to SetPlayer with that
		/// area's start x.
		/// </summary>
		public  GameObject  ply_sy;
		public  GameObject  obj_amn01;
		public  GameObject  obj_amn02;
		public  GameObject  znb01;
		public  GameObject  bnd01;
		public  GameObject  bnd02;
		public  GameObject  rgaEv;
		public  GameObject  obj_ido;
		public  GameObject  obj_kpa;
		public  GameObject  obj_ktg;
		public  GameObject  obj_htm;
		public	GameObject	pen01Ev;
		public	GameObject	enm_Ic01Ev;
		public	GameObject	obj_nb;
		public  GameObject  hoEv;
		/// <summary>
		/// Enemy prefabs mostly go through AddListEnemy, but area 10 places enm_spc02 and area 11
		/// places enm_Ic01Ev with AddListAreaObj, so those two are set as area objects, not
		/// enemies.
		/// </summary>
		public  GameObject  enm_usa02;
		public  GameObject  enm_obk02;
		public  GameObject  enm_ybg;
		public  GameObject  enm_kit;
		public  GameObject  enm_Ic01;
		public  GameObject  enm_spc;
		public  GameObject  enm_spc02;
		public  GameObject  azr01;
		public  GameObject  gst02;

	// *** オーバーライド
	//
	//ステージデータ初期化
	//
	protected override void InitDest() {
		//マップサイズ設定
		ListMapSize.Add( 2);ListMapSize.Add( 2);ListMapSize.Add( 4);ListMapSize.Add( 3);
		// Sizes are added in area order, four per line: areas 0-3 above (2, 2, 4, 3), then 4-7 (2,
		// 2, 5, 2), 8-11 and 12-13. Each builder passes ListMapSize[index] to AddListBack, so
		// inserting or moving a value shifts the width of every later area. Area 6's 5 is the
		// largest, and its scenery runs out to x 56.
		ListMapSize.Add( 2);ListMapSize.Add( 2);ListMapSize.Add( 5);ListMapSize.Add( 2);
		ListMapSize.Add( 3);ListMapSize.Add( 3);ListMapSize.Add( 3);ListMapSize.Add( 2);
		ListMapSize.Add( 2);ListMapSize.Add( 2);
		// Appends ListMapSize.Count, taken after this stage's fourteen sizes were added, to the
		// area controller's head list.
		scAreaCtrl.ListAreaIndexHead.Add( ListMapSize.Count );

		// Also set at the start of InitArea, so the stage number is in place whichever of the two
		// runs first.
		ThisStabeNum = 2;

		//共通移動先設定
		MoveSelProc.SetListAreaMovePos( 	new GCAreaProc.DestData(ConvAreaIndex(0),2,true),
										new GCAreaProc.DestData(ConvAreaIndex(4),3,true),
										new GCAreaProc.DestData(ConvAreaIndex(11),2.1f,false)	);

		// ***スクリプトファイル　面移動先設定
		// 街
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(8) ,GetMRMCPosX(8) +World.DOX_PLAYER_R ,true ),		// 面8左端側ゲート
																new GCAreaProc.DestData(ConvAreaIndex(10),GetMRMCPosX(10)+World.DOX_PLAYER_R ,true ),	// 面10左端側ゲート
																new GCAreaProc.DestData(ConvAreaIndex(1) ,              -World.DOX_PLAYER_R ,false) ) );	// 面1公園-左端

		// ListDestInfo gets one DestInfo per area in area order: the Add above holds area 0's
		// exits, this one area 1's, and so on to area 13. A destination at another area's right
		// end uses GetMRMCPosX(area) + World.DOX_PLAYER_R with true. One at its left end uses
		// -World.DOX_PLAYER_R with false. An optional middle number such as 2.15 or -0.32 is given
		// for some. Area 1 thus leads back to area 0's right end and forward to area 2's left end
		// by two exits, one given 2.15.
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(0) ,GetMRMCPosX(0) +World.DOX_PLAYER_R ,true ),		// 面0住宅街-右端
																new GCAreaProc.DestData(ConvAreaIndex(2) ,              -World.DOX_PLAYER_R ,2.15f,false),	// ブランコ公園-左端
																new GCAreaProc.DestData(ConvAreaIndex(2) ,              -World.DOX_PLAYER_R ,false) ) );	// ブランコ公園-左端
		// 公園1
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(1) ,GetMRMCPosX(1) +World.DOX_PLAYER_R ,true ),	// 公園-右端
															    new GCAreaProc.DestData(ConvAreaIndex(1) ,GetMRMCPosX(1) +World.DOX_PLAYER_R ,2.15f,true),	// 公園-右端（エスカレータから）
																new GCAreaProc.DestData(ConvAreaIndex(3) ,              -World.DOX_PLAYER_R ,-0.32f,false) ) );	// 坂-左
		// Area 3 returns to area 2's right end with 2.15, matching the 2.15 used for area 2's left
		// end above, and leads on to area 4's left end.
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(2) ,GetMRMCPosX(2) +World.DOX_PLAYER_R ,2.15f,true ),	// ブランコ公園-右端
																new GCAreaProc.DestData(ConvAreaIndex(4) ,              -World.DOX_PLAYER_R ,false) ) );	// ファミレス前広場-左端
		// Area 4 has three destinations, as it places three gates. They lead back to area 3, into
		// area 5 at x 10 (the same x that area 5 passes to SetPlayer) and on to area 6's left end
		// with -0.32.
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(3) ,GetMRMCPosX(3) +World.DOX_PLAYER_R ,-0.32f,true ),	// 坂-右
															    new GCAreaProc.DestData(ConvAreaIndex(5) ,              10 			 		,false),	// 0次元ファミレス
																new GCAreaProc.DestData(ConvAreaIndex(6) ,              -World.DOX_PLAYER_R ,-0.32f,false) ) );	// 妖怪オフロード-左端
		// ファミレス 2st step
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(4) , 6 	  				 ,true ),	// ゲート
																null ) );	// NULL
		// This is area 6's entry. The one above belongs to area 5, whose only gate is gateL02: its
		// single destination returns to area 4 at x 6, beside area 4's gateC02 at 6.05, and its
		// second slot is null.
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(4) ,GetMRMCPosX(4) +World.DOX_PLAYER_R ,true ),	// ファミレス-右端
																new GCAreaProc.DestData(ConvAreaIndex(7) ,              -World.DOX_PLAYER_R ,-0.32f,false) ) );	// アミューズメント広場-左端
		// オフロード
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(6) ,GetMRMCPosX(6) +World.DOX_PLAYER_R ,-0.32f,true ),	// 妖怪オフロード-右端
																new GCAreaProc.DestData(ConvAreaIndex(0) ,              -World.DOX_PLAYER_R +0.5f,7.0f ,false) ) );	// 住宅街-LEFT(ジャンプ移動）

		// アミューズメント第1
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(9) ,GetMRMCPosX(9 )+World.DOX_PLAYER_R ,true ),	// アミューズメント第1(面9)右端
																new GCAreaProc.DestData(ConvAreaIndex(0) ,              -World.DOX_PLAYER_R ,false) ) );	// 住宅街-面0
		// In the entries for areas 9 to 12, the first destination is the next area's right end and
		// the last is the previous area's left end. For example, area 9 goes to area 10's right
		// end or to area 8's left end. Area 8, above, instead falls back to area 0.
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(10),GetMRMCPosX(10)+World.DOX_PLAYER_R ,true ),	// ファミレス入口（面10）右端
																new GCAreaProc.DestData(ConvAreaIndex(8) ,              -World.DOX_PLAYER_R ,false) ) );	// アミューズメント第1-面8
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(11),GetMRMCPosX(11)+World.DOX_PLAYER_R ,true ),	// ファミレス前 （面11）右端
																new GCAreaProc.DestData(ConvAreaIndex(9) ,              -World.DOX_PLAYER_R ,false) ) );	// アミューズメント第1-面9

		// アミューズメント第2
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(12),GetMRMCPosX(12)+World.DOX_PLAYER_R ,true ),	// 面12右端
																new GCAreaProc.DestData(StageData01.CountArea+StageData02.CountArea+CountArea,StageData04.PosX_Elv,false),
																new GCAreaProc.DestData(ConvAreaIndex(10),             -World.DOX_PLAYER_R ,false) ) );	// 面10
		// The entry above for area 11 has a middle destination addressed without ConvAreaIndex:
		// StageData01.CountArea + StageData02.CountArea + CountArea is the index just past stage
		// 01-03's areas, placed at StageData04.PosX_Elv. Area 13's entry below likewise sums
		// counts through StageData05 and subtracts 1 to reach the last area of that block, at
		// World.SIZE_1MAP + World.DOX_GATE_R.
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(ConvAreaIndex(13),GetMRMCPosX(11)+World.DOX_PLAYER_R ,true ),	// 面13右端
																new GCAreaProc.DestData(ConvAreaIndex( 11),             -World.DOX_PLAYER_R ,false) ) );	// ファミレス前（面11）-面11

		// 西ゲート
		scGCAreaProc.ListDestInfo.Add( new GCAreaProc.DestInfo(    new GCAreaProc.DestData(StageData01.CountArea+StageData02.CountArea+CountArea+StageData04.CountArea+StageData05.CountArea-1,
																									World.SIZE_1MAP+World.DOX_GATE_R,true ),	// 西ゲート
																new GCAreaProc.DestData(ConvAreaIndex(12),-World.DOX_PLAYER_R ,false) ) );	// 面12
	}

	//
	// マップデータ初期化
	//
	protected override void InitArea() {

		ThisStabeNum=2;
		
		// obj_amn01 is placed in areas 0 and 4 and obj_nb in areas 1 and 5; both are handed to
		// EventListSt03 before any builder runs.
		EventListSt03.SetSocket( obj_amn01 , obj_nb );
		
		// The Adds must follow area order, because later lookups index ListAreaInfo through
		// ConvAreaIndex(area), and each builder reads its size by the same local number.
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo00() );			// 面0
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo01() );			// 面1
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo02() );			// 面2
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo03() );			// 面3
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo04() );			// 面4
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo05() );			// 面5
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo06() );			// 面6
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo07() );			// 面7
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo08() );			// 面8
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo09() );			// 面9
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo10() );			// 面10
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo11() );			// 面11
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo12() );			// 面12
		scAreaCtrl.ListAreaInfo.Add( GetAreaInfo13() );			// 面13
	}

	/// <summary>
	/// Area 0 is the home kind. Its left gate and two scenery pieces depend on stage-03 save
	/// values, so UpdateAreaInfo can rebuild it.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo00() {
		int index=0;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.home,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.AddListBack( back03_00 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0101);
		// The u and o pieces are paired at the same x, spaced 7.35 apart: -2.55 + 7.35 = 4.8, then
		// 12.15, then 19.5.
		areaInfo.AddListAreaObj(bkObj03_0103u1,-2.55f);
		areaInfo.AddListAreaObj(bkObj03_0103u2, 4.8f );
		areaInfo.AddListAreaObj(bkObj03_0103u1,12.15f);
		areaInfo.AddListAreaObj(bkObj03_0103u3,19.50f);
		areaInfo.AddListAreaObj(bkObj03_0103o,-2.55f);
		areaInfo.AddListAreaObj(bkObj03_0103o, 4.80f);
		areaInfo.AddListAreaObj(bkObj03_0103o,12.15f);
		areaInfo.AddListAreaObj(bkObj03_0103o,19.50f);
		areaInfo.AddListAreaObj(bkObj03_0102o);
		// Below EVTVAL_EV_PEN only the uB variant appears and there is no gateL02, so the left
		// exit exists only once the Amn value reaches that threshold.
		if( EventListSt03.GetSaveValSc( EventListSt03.EnScenarioA00.Amn ) < AmnCtrl.EVTVAL_EV_PEN ) {
			areaInfo.AddListAreaObj(bkObj03_0102uB);
		} else {
			areaInfo.AddListAreaObj(bkObj03_0102u);
			areaInfo.AddListAreaObj(bkObj03_0106);
			areaInfo.AddListAreaObj( gateL02 , -World.DOX_GATE_R );
		}
		// bkObj03_0107 appears only on an exact match with KitCtrl.EVTVAL_KO; area 7 reads the
		// same Kit value to decide its enemy.
		if( EventListSt03.GetSaveValSc( EventListSt03.EnScenarioA07.Kit ) == KitCtrl.EVTVAL_KO ) {
			areaInfo.AddListAreaObj(bkObj03_0107);
		}
		areaInfo.AddListAreaObj( gst02 , 17f , false , true);
		areaInfo.AddListAreaObj(bkObj03_0104,-2f);
		areaInfo.AddListAreaObj(bkObj03_0104,10f);
		areaInfo.AddListAreaObj(bkObj03_0104,21f);
		areaInfo.AddListAreaObj(bkObj03_0105,8f);
		// The right gate sits at this area's end position plus World.DOX_GATE_R, mirroring left
		// gates at -World.DOX_GATE_R.
		areaInfo.AddListAreaObj( gateR20 , GetMRMCPosX(index) +World.DOX_GATE_R );
		areaInfo.AddListAreaObj( obj_amn01 , 0.1f , true , false );
		areaInfo.AddListAreaObj( znb01 , 12f , true , false );
		areaInfo.SetPlayer(ply_sy,2.1f,true,true );
		return(areaInfo);

	}

	/// <summary>
	/// Area 1 (safe) has three gates: gateL20 at the left, and gateC02 at y 1.6 and gateR02 at y
	/// -1.1 sharing the right end.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo01() {
		int index=1;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.AddListBack( back03_01 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0103u3,-6f);
		areaInfo.AddListAreaObj(bkObj03_0103o, -6f);
		areaInfo.AddListAreaObj(bkObj03_0202,2.6f);
		areaInfo.AddListAreaObj(bkObj03_0202,7.4f);
		areaInfo.AddListAreaObj(bkObj03_0203,7.4f);
		// bkObj03_0201 pieces repeat every 4.65 (15 + 4.65 = 19.65); areas 2, 3, 6 and 7 use the
		// same step.
		areaInfo.AddListAreaObj(bkObj03_0201,15f, -0.75f);
		areaInfo.AddListAreaObj(bkObj03_0201,19.65f, -0.75f);
		areaInfo.AddListAreaObj( gateL20 , -World.DOX_GATE_R );
		areaInfo.AddListAreaObj( gateC02 , GetMRMCPosX(index)+World.DOX_GATE_R , 1.6f );
		areaInfo.AddListAreaObj( gateR02 , GetMRMCPosX(index)+World.DOX_GATE_R , -1.1f );
		areaInfo.AddListAreaObj( azr01 , 14f );
		areaInfo.AddListAreaObj(bkCrow01,6.3f, 0.94f);
		// Area 5 tests this same stage-05 Nb value against EVTVAL_END_CAFE, so that one value
		// decides where obj_nb is placed.
		if ( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA07.Nb)==NbCtrl.EVTVAL_END_BAND) {
			areaInfo.AddListAreaObj( obj_nb , 1.75f , 1.36f , true , false );
		}
		areaInfo.AddListAreaObj( bnd01 , -1.7f , false , false ); 	areaInfo.AddListAreaObj( bnd02 , 0f   , true  , false ); 
		areaInfo.SetPlayer(ply_sy,3.1f,true,false);
		return(areaInfo);

	}

	/// <summary>
	/// Area 2 is a battle kind with two gates at each end, the left pair at y -1.1 and 1.6.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo02() {
		int index=2;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.AddListBack( back03_01 , ListMapSize[index] );
		// Runs of 4.65 steps (-4.5, 0.15, 4.8; then 11.4, 16.05; then 33.7, 38.35, 43) all at y
		// -0.65, with gaps between runs.
		areaInfo.AddListAreaObj(bkObj03_0201,-4.5f  ,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201, 0.15f ,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201, 4.8f  ,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201,11.4f  ,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201,16.05f ,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201,25f	,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201,33.7f	,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201,38.35f	,-0.65f);
		areaInfo.AddListAreaObj(bkObj03_0201,43f	,-0.65f);
		areaInfo.AddListAreaObj( gateL02 , -World.DOX_GATE_R , -1.1f );
		areaInfo.AddListAreaObj( gateC02 , -World.DOX_GATE_R , 1.6f );
		areaInfo.AddListAreaObj( gateR02 , GetMRMCPosX(index)+World.DOX_GATE_R , 1.6f );
		areaInfo.AddListAreaObj( gateSC  , GetMRMCPosX(index)+World.DOX_GATE_R , -2.12f);
		// rgaEv appears only when PenP02 is neither EVTVAL_GET_RGA nor the value one above it, and
		// stage-03 A12 Rga is still 0. For example, PenP02 = EVTVAL_GET_RGA + 1 hides it even with
		// Rga at 0.
		int pen02Ev=EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA04.PenP02);
		if ( !(pen02Ev==Pen02EvCtrl.EVTVAL_GET_RGA || pen02Ev==Pen02EvCtrl.EVTVAL_GET_RGA+1) && EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA12.Rga)==0) {
			areaInfo.AddListAreaObj( rgaEv  , -0.93f , true , true);
		}
		// AddListEnemy is called with or without a y before the three flags, like AddListAreaObj.
		// The third enemy here omits it.
		areaInfo.AddListEnemy( enm_usa02 , 6.0f  , 2.20f , false , true , false , EnEnm.ChTypes.COW);	
		areaInfo.AddListEnemy( enm_ybg   ,25.0f  , 1.95f , false , true , false , EnEnm.ChTypes.SCM);	
		areaInfo.AddListEnemy( enm_usa02 ,29.4f  , false , false , false , EnEnm.ChTypes.BSK   );	
		areaInfo.SetPlayer(ply_sy,3.2f,true,false );
		return(areaInfo);

	}

	/// <summary>
	/// Area 3 is a danger area with the offGnd encounter kind; the same pair of settings is used
	/// for area 6.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo03() {
		int index=3;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.danger,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.SetEncKind(AreaCtrlProc.AreaEncKinds.offGnd);
		areaInfo.AddListBack( back03_02 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0701i, 2f );
		areaInfo.AddListAreaObj(bkObj03_0201, -4.5f  );
		areaInfo.AddListAreaObj(bkObj03_0201, 0.15f  );
		areaInfo.AddListAreaObj(bkObj03_0201, 8f  );
		areaInfo.AddListAreaObj(bkObj03_0201,12.65f  );
		areaInfo.AddListAreaObj(bkObj03_0201,19.35f  );
		areaInfo.AddListAreaObj(bkObj03_0201,24f	);
		areaInfo.AddListAreaObj(bkObj03_0201,31.35f	);
		areaInfo.AddListAreaObj(bkObj03_0301,-1);
		areaInfo.AddListAreaObj(bkObj03_0301, 22.2f);
		areaInfo.AddListAreaObj( gateL02 ,-World.DOX_GATE_R, -1.1f);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R, -1.1f);
		areaInfo.AddListEnemy( enm_obk02 , 6f  ,true, true	, false , EnEnm.ChTypes.NAT);
		areaInfo.AddListEnemy( enm_ybg   , 10.4f  , -0.6f , false, true	, false , EnEnm.ChTypes.NAT);
		areaInfo.AddListEnemy( enm_ybg   , 19.5f  , -0.6f , false, false	, false , EnEnm.ChTypes.NAT);
		areaInfo.AddListEnemy( enm_obk02 , 24f  , 1.5f , true , true	, false , EnEnm.ChTypes.SCM);
		areaInfo.SetPlayer(ply_sy,3.1f,true,false );
		return(areaInfo);

	}

	/// <summary>
	/// Area 4 (rest) has no save-dependent content, so UpdateAreaInfo never rebuilds it.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo04() {
		int index=4;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.rest,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.AddListBack( back03_03 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0402);
		areaInfo.AddListAreaObj(bkObj03_0403);
		areaInfo.AddListAreaObj(bkObj03_0401);
		areaInfo.AddListAreaObj( gateL20 , -World.DOX_GATE_R );
		// This middle gate at 6.05 is where area 5's single exit returns the player, at x 6.
		areaInfo.AddListAreaObj( gateC02 , 6.05f ,0);
		areaInfo.AddListAreaObj( gateR02 , GetMRMCPosX(index)+World.DOX_GATE_R,-1 );
		areaInfo.AddListAreaObj( obj_amn01 , 1.1f , true , true );
		areaInfo.AddListAreaObj( obj_ido , 12.5f , true , false );
		areaInfo.AddListAreaObj( obj_kpa , 14.3f , false , false );
		areaInfo.SetPlayer(ply_sy, 3f ,true,true);
		return(areaInfo);

	}

	/// <summary>
	/// Area 5 is the only Indoor area; its one gate stands inside the area at x 8, y -3.6, not at
	/// an edge.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo05() {
		int index=5;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe,AreaCtrlProc.AreaWeathers.Indoor);
		areaInfo.AddListBack( back03_04 , ListMapSize[index] );
		areaInfo.AddListAreaObj( gateL02 , 8f  ,-3.6f);
		areaInfo.AddListAreaObj( obj_ktg , 9.7f  , true , true );
		areaInfo.AddListAreaObj( obj_htm , 14f  , true , true );
		// pen01Ev shows while stage-04 PenG01 is still below EVTVAL_WIN_MGR, or once stage-05 Mdn
		// is above 0.
		if ( EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01) < Pen03EvCtrl.EVTVAL_WIN_MGR 
				|| EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA07.Mdn) > 0 ) {
			areaInfo.AddListAreaObj( pen01Ev , 1.39f , -0.1f , false , false );
		}
		if ( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA07.Nb)==NbCtrl.EVTVAL_END_CAFE) {
			areaInfo.AddListAreaObj( obj_nb , 11.8f , 0.12f , true , false );
		}
		// Start x 10 equals the x of area 4's destination into this area.
		areaInfo.SetPlayer(ply_sy,10,true,false);
		return(areaInfo);

	}

	/// <summary>
	/// Area 6 is the widest area (map size 5). Its later blocks drop to y -2.5 and -4.5, and azr01
	/// and two enemies sit near those blocks.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo06() {
		int index=6;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.danger,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.SetEncKind(AreaCtrlProc.AreaEncKinds.offGnd);
		areaInfo.AddListBack( back03_02 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0701i, 2f );
		areaInfo.AddListAreaObj(bkObj03_0201, -4.5f  );
		areaInfo.AddListAreaObj(bkObj03_0201, 0.15f  );
		areaInfo.AddListAreaObj(bkObj03_0201, 4.8f	);
		areaInfo.AddListAreaObj(bkObj03_0601,1f);
		areaInfo.AddListAreaObj(bkObj03_0201,12f);
		areaInfo.AddListAreaObj(bkObj03_0201,16.45f);
		areaInfo.AddListAreaObj(bkObj03_0601,20.23f);
		areaInfo.AddListAreaObj(bkObj03_0201,24f);
		areaInfo.AddListAreaObj(bkObj03_0201,32f);
		areaInfo.AddListAreaObj(bkObj03_0201,36.65f);
		areaInfo.AddListAreaObj(bkObj03_0201,44f	, -2.5f);
		areaInfo.AddListAreaObj(bkObj03_0201,48.65f , -4.5f);
		areaInfo.AddListAreaObj(bkObj03_0201,56f);
		areaInfo.AddListAreaObj( gateL20 ,-World.DOX_GATE_R, -0.05f);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R);
		// Both azr01 instances share x with 0201 blocks (36.65, 48.65) at their own heights.
		areaInfo.AddListAreaObj( azr01 , 36.65f , -0.75f );	areaInfo.AddListAreaObj( azr01 , 48.65f , -2.05f );
		areaInfo.AddListEnemy( enm_usa02  , 1f , 1f , false , true	, false , EnEnm.ChTypes.NAT);
		areaInfo.AddListEnemy( enm_ybg    ,12.0f , -0.6f , false, true	, false , EnEnm.ChTypes.COW);
		areaInfo.AddListEnemy( enm_obk02  ,20.23f  , true , true	, false , EnEnm.ChTypes.SCM);
		areaInfo.AddListEnemy( enm_obk02  ,34.23f  , true , true	, false , EnEnm.ChTypes.COW);
		areaInfo.AddListEnemy( enm_ybg    , 44f   , 0.085f , false, false	, false , EnEnm.ChTypes.NAT);
		areaInfo.AddListEnemy( enm_ybg    , 48f   , -0.1f , false, false	, false , EnEnm.ChTypes.SCM);
		areaInfo.SetPlayer(ply_sy,3.1f,true,false );
		return(areaInfo);

	}

	/// <summary>
	/// Area 7 is safe with the upGnd encounter kind; its enemy depends on the Kit save value.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo07() {
		int index=7;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.SetEncKind(AreaCtrlProc.AreaEncKinds.upGnd);
		areaInfo.AddListBack( back03_02 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0201ns, -4.5f  );
		areaInfo.AddListAreaObj(bkObj03_0201ns,  0.15f  );
		areaInfo.AddListAreaObj(bkObj03_0201ns,  4.8f  );
		areaInfo.AddListAreaObj(bkObj03_0201ns,  9.45f  );
		areaInfo.AddListAreaObj(bkObj03_0201ns,  14.1f  );
		areaInfo.AddListAreaObj(bkObj03_0201ns,  18.75f  );
		areaInfo.AddListAreaObj(bkObj03_0701, 2f );
		areaInfo.AddListAreaObj( gateL02 ,-World.DOX_GATE_R);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R);
		// The knight enemy appears for Kit values up to 1 or from 4 up. Values 2 and 3 leave the
		// area without it.
		int kitEv=EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA07.Kit);
		if ( kitEv<=1 ||  kitEv>=4) {
			areaInfo.AddListEnemy( enm_kit , 10 , true , true , false );
		}
		areaInfo.SetPlayer(ply_sy,3.37f,true,false);
		return(areaInfo);

	}

	/// <summary>
	/// Area 8 is a battle area with AbsSunny weather, like areas 9, 11 and 12 (11 is rest, 10
	/// safe).
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo08() {
		int index=8;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl,AreaCtrlProc.AreaWeathers.AbsSunny);
		areaInfo.AddListBack( back03_05 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0801	, -3f );
		areaInfo.AddListAreaObj(bkObj03_0801i	, 8f	);
		areaInfo.AddListAreaObj(bkObj03_0801i	,11f	);
		areaInfo.AddListAreaObj(bkObj03_0801i	,16f	);
		areaInfo.AddListAreaObj(bkObj03_0801	,21f	);
		areaInfo.AddListAreaObj( gateL02 ,-World.DOX_GATE_R);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R);
		areaInfo.AddListAreaObj( bkRis   , 21.4f );
		// Three enm_Ic01 share x 1.0, stacked by y: default, -0.5 and 1.
		areaInfo.AddListEnemy( enm_Ic01,  1.0f , false  , true	, true , EnEnm.ChTypes.SCM);
		areaInfo.AddListEnemy( enm_Ic01,  1.0f ,-0.5f , false	, true	, true , EnEnm.ChTypes.SCM);
		areaInfo.AddListEnemy( enm_Ic01,  1.0f , 1f , false	, true	, true , EnEnm.ChTypes.SCM);
		areaInfo.AddListEnemy( enm_Ic01, 16f , false , true	, true , EnEnm.ChTypes.NAT);
		areaInfo.SetPlayer(ply_sy,2.1f,true,true);
		return(areaInfo);

	}

	/// <summary>
	/// Area 9's scenery is a grid of 0801 and 0801i pieces in rows at the default y, -0.87 and
	/// 0.61.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo09() {
		int index=9;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl,AreaCtrlProc.AreaWeathers.AbsSunny);
		areaInfo.AddListBack( back03_05 , ListMapSize[index] );
		// The -0.87 piece sits midway under the pair above it: (27 + 28.75) / 2 = 27.875; the same
		// holds for 10, 11.75 and 10.875.
		areaInfo.AddListAreaObj(bkObj03_0801i , 27f );
		areaInfo.AddListAreaObj(bkObj03_0801i , 28.75f );
		areaInfo.AddListAreaObj(bkObj03_0801i , 27.875f , -0.87f  );
		areaInfo.AddListAreaObj(bkObj03_0801 , 25f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 21f );
		areaInfo.AddListAreaObj(bkObj03_0801i, 21f , -0.87f );
		areaInfo.AddListAreaObj(bkObj03_0801i , 18f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 16.25f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 17f , -0.87f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 14f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 15f , -0.87f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 15f , 0.61f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 10f );
		areaInfo.AddListAreaObj(bkObj03_0801i , 11.75f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 10.875f , -0.87f );
		areaInfo.AddListAreaObj(bkObj03_0801i , 3f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 4.75f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 6.5f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 5f , -0.87f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 0f );
		areaInfo.AddListAreaObj(bkObj03_0801 , -0.5f , -0.87f );
		areaInfo.AddListAreaObj(bkObj03_0801 , 0.4f , 0.61f );
		areaInfo.AddListAreaObj(bkObj03_0801i , -3f  );
		areaInfo.AddListAreaObj(bkObj03_0801i , -2.6f , -0.87f );
		areaInfo.AddListAreaObj( gateL02 ,-World.DOX_GATE_R);
		areaInfo.AddListAreaObj( gateR02 , GetMRMCPosX(index)+World.DOX_GATE_R);
		areaInfo.AddListAreaObj( bkRis , 0f , 1.73f );
		areaInfo.AddListEnemy(enm_Ic01 ,    0f, false , true , true , EnEnm.ChTypes.SCM);
		areaInfo.AddListEnemy(enm_Ic01 ,    4f, false , true , true , EnEnm.ChTypes.BSK);
		areaInfo.AddListEnemy(enm_Ic01 ,  14.0f, 1 , false , true , true , EnEnm.ChTypes.SCM);
		areaInfo.AddListEnemy(enm_Ic01 ,  17.0f, false , false , true , EnEnm.ChTypes.BSK);
		areaInfo.AddListEnemy(enm_Ic01 ,  20.0f, false , false , true , EnEnm.ChTypes.SCM);
		areaInfo.SetPlayer(ply_sy,2.1f,true,true);
		return(areaInfo);

	}

	/// <summary>
	/// Area 10 is safe with the lowDNF encounter kind. Its content at x World.SIZE_1MAP depends on
	/// clear flags and saves.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo10() {
		int index=10;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe,AreaCtrlProc.AreaWeathers.AbsSunny);
		areaInfo.SetEncKind(AreaCtrlProc.AreaEncKinds.lowDNF);
		areaInfo.AddListBack( back03_06 , ListMapSize[index] );
		areaInfo.AddListAreaObj( gateL02_NUB ,-World.DOX_GATE_R);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R);
		// Until stage 5 is cleared and stage-02 Gry reaches EVTVAL_COMP, enm_spc is an enemy here.
		// After that, enm_spc02 takes the same x as a plain area object.
		int gryEv=EventListSt02.GetSaveValSc( EventListSt02.EnScenarioA01.Gry );
		if ( !EventListAll.FlagStg5Clr || gryEv <GryCtrl.EVTVAL_COMP) {
			areaInfo.AddListEnemy( enm_spc, World.SIZE_1MAP , false , false , true );			// 特攻
		} else {
			areaInfo.AddListAreaObj( enm_spc02, World.SIZE_1MAP );	// 金矢
		}
		// This test is the exact negation of area 11's pen01Ev test (Pen01 below
		// EVTVAL_ENG_NEXTSPC or stage 4 not cleared), so pen01Ev is placed in exactly one of areas
		// 10 and 11.
		if ( EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA11.Pen01)>=Pen01EvCtrl.EVTVAL_ENG_NEXTSPC
					&& EventListAll.FlagStg4Clr ) {
			areaInfo.AddListAreaObj( pen01Ev , World.SIZE_1MAP -1.5f ,  false , false );
		}
		areaInfo.SetPlayer(ply_sy,2.1f,true,true);
		return(areaInfo);

	}

	/// <summary>
	/// Area 11 is a rest area whose middle gate and pen01Ev depend on stage-03 and stage-04 saves.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo11() {
		int index=11;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.rest,AreaCtrlProc.AreaWeathers.AbsSunny);
		areaInfo.AddListBack( back03_05 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0801,  9.0f);
		areaInfo.AddListAreaObj(bkObj03_1101, -1.6f);
		areaInfo.AddListAreaObj( gateL02 ,-World.DOX_GATE_R);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R);
		// && binds tighter than ||, so this reads A || (not A && (C || D)), which reduces to A ||
		// C || D. For example, PenG01 at or above EVTVAL_WIN_MGR with Kdm equal to
		// EVTVAL_BOOKRLS_B still shows the gate.
		if ( EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01) < Pen03EvCtrl.EVTVAL_WIN_MGR 
					|| EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01) >= Pen03EvCtrl.EVTVAL_WIN_MGR
							&& ( EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA01.Kdm) >= KdmCtrl.EVTVAL_BOOKRLS 
									|| EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA01.Kdm)==KdmCtrl.EVTVAL_BOOKRLS_B ) ) {
			areaInfo.AddListAreaObj( gateC02 , -1.7f ,-0.8f);
		}
		areaInfo.SetPlayer(ply_sy,2.1f,true,false);
		areaInfo.AddListAreaObj( obj_amn02 , 4f  , true , true );
		areaInfo.AddListAreaObj( enm_Ic01Ev , 4f , -2.6f , false , true );
		if ( EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA11.Pen01) < Pen01EvCtrl.EVTVAL_ENG_NEXTSPC
					|| !EventListAll.FlagStg4Clr ) {
			areaInfo.AddListAreaObj( pen01Ev , 12.5f ,  false , false );
		}
		return(areaInfo);

	}

	/// <summary>
	/// Area 12 is a battle area with three BSK ice enemies and a conditional rgaEv.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo12() {
		int index=12;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl,AreaCtrlProc.AreaWeathers.AbsSunny);
		areaInfo.AddListBack( back03_05 , ListMapSize[index] );
		areaInfo.AddListAreaObj( gateL02 ,-World.DOX_GATE_R);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R);
		areaInfo.AddListAreaObj(bkObj03_0801i2 , 11f );
		areaInfo.AddListAreaObj(bkObj03_0801i , 7f );
		areaInfo.AddListAreaObj(bkObj03_0801i2 , 3f );
		areaInfo.AddListAreaObj(bkObj03_0801 , -2.8f );
		areaInfo.AddListAreaObj(bkObj03_0801 , -5.7f );
		areaInfo.AddListAreaObj(bkObj03_0801 , -5.8f , -0.87f );
		// Here rgaEv needs stage-03 A02 Rga above 0 and A12 Rga other than EVTVAL_KAIZOKU. Area 2
		// instead requires A12 Rga to be 0.
		if ( EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA02.Rga)>0
					&& EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA12.Rga)!=RgaEvCtrl.EVTVAL_KAIZOKU ) {
			areaInfo.AddListAreaObj( rgaEv  , -0.93f , -0.9f , true , true);
		}
		areaInfo.AddListEnemy(enm_Ic01 , 1.0f  , false , true , true , EnEnm.ChTypes.BSK);
		areaInfo.AddListEnemy(enm_Ic01 , 6.0f  ,  1   , false , true , true , EnEnm.ChTypes.BSK);
		areaInfo.AddListEnemy(enm_Ic01 ,11.0f  , false , false , true , EnEnm.ChTypes.BSK);
		areaInfo.SetPlayer(ply_sy,2.1f,true,true);
		return(areaInfo);

	}

	/// <summary>
	/// Area 13 uses stage 05's back05_30 background; its gate scenery changes with the stage-05
	/// Sizu value.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo13() {
		int index=13;
		AreaCtrlProc.AreaInfo areaInfo=new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe,AreaCtrlProc.AreaWeathers.Outdoor);
		areaInfo.AddListBack( back05_30 , ListMapSize[index] );
		areaInfo.AddListAreaObj(bkObj03_0102yu	,18.3f , 0.07f , false , true);
		areaInfo.AddListAreaObj(bkObj03_0104	,13.5f);
		areaInfo.AddListAreaObj(bkMagro			, 2);
		areaInfo.AddListAreaObj(bkCrow01		, 17.75f , 3.04f);
		areaInfo.AddListAreaObj(bkObjSZisp      , 5f , -1.5f );
		areaInfo.AddListAreaObj( gateL20 ,-World.DOX_GATE_R);
		areaInfo.AddListAreaObj( gateR02 ,GetMRMCPosX(index) +World.DOX_GATE_R);
		// With Sizu still 0 there are three bkObj05_0601 pieces; otherwise a single bkObjSZisp
		// sits at their first position, -1.5, -1.5.
		if ( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA17.Sizu)==0) {
			areaInfo.AddListAreaObj( bkObj05_0601	, -1.5f  , -1.0f );
			areaInfo.AddListAreaObj( bkObj05_0601	, -1.0f  , -2.0f );
			areaInfo.AddListAreaObj( bkObj05_0601	, -2.0f ,  -2.0f );
		} else {
			areaInfo.AddListAreaObj( bkObjSZisp     , -1.5f  , -1.5f );
		}
		areaInfo.AddListAreaObj( hoEv       , 1.8f , -1.1f , true , false);
		areaInfo.SetPlayer(ply_sy,2.1f,true,true );
		return(areaInfo);
	}

	//
	// *** 汎用関数
	//
	public void UpdateAreaInfo() 						{ UpdateAreaInfo(AreaCtrlProc.AreaNumLocal); }
	/// <summary>
	/// Rebuilds only areas 0, 1, 2, 5, 7, 10, 11, 12 and 13, exactly the builders that read save
	/// values or flags. Any other number, including one outside 0-13, does nothing. The
	/// parameterless overload passes AreaCtrlProc.AreaNumLocal. The indexer replaces an existing
	/// entry, so InitArea must have added it first.
	/// </summary>
	public void UpdateAreaInfo( int area ) {
		if ( area== 0) {
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo00();
		} else if ( area== 1) {
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo01();
		} else if ( area== 2) {
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo02();
		} else if ( area== 5) {
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo05();
		} else if ( area== 7) {			// 騎士クイズ
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo07();
		} else if ( area==10) {			// ボス部屋室内
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo10();
		} else if ( area==11) {
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo11();
		} else if ( area==12) {
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo12();
		} else if ( area==13) { 	// 西ゲート
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)]=GetAreaInfo13();
		}
	}

	/// <summary>
	/// index++ hands 0 to the first line and 13 to the last, so the calls must stay in area order.
	/// Each replaces an entry that InitArea has already added.
	/// </summary>
	public	void UpdateAreaInfoAll() {
		int index=0;
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo00();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo01();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo02();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo03();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo04();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo05();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo06();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo07();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo08();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo09();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo10();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo11();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo12();
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(index++)]=GetAreaInfo13();
	}

}
