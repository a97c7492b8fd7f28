/*
 * Builds the thirteen areas of stage number 3 (ThisStabeNum) for the area system. InitDest records
 * a map size per area and the links between areas, and InitArea appends one AreaCtrlProc.AreaInfo
 * per area holding its kind, weather, background, scenery, gates, enemies and player start. Each
 * GetAreaInfo builder reads ListMapSize[n], so InitDest's sizes must already be in place when a
 * builder runs. Areas 4, 5 and 8 choose part of their content from saved event values. The
 * UpdateAreaInfo methods replace built entries in place, which makes the builders read those
 * values again.
 */
using UnityEngine;

public class StageData04 : StageDataBase
{
	/// <summary>
	/// Matches the thirteen ListMapSize entries and the thirteen GetAreaInfo builders.
	/// </summary>
	public static readonly int CountArea = 13;
	/// <summary>
	/// Equals the number of builders that use AreaKinds.batl: areas 2, 3, 6, 7 and 9.
	/// </summary>
	public static readonly int CountAreaBtl = 5;
	/// <summary>
	/// GetAreaInfo04 is the only builder that uses AreaKinds.home. UpdateAreaInfo rebuilds that
	/// area when it gets this number.
	/// </summary>
	public static readonly int AREA_HOME = 4;
	/// <summary>
	/// UpdateAreaInfo rebuilds area 8 through GetAreaInfo08 when it gets this number.
	/// </summary>
	public static readonly int AREA_CENTER = 8;

	// st1 - CCat(配置版)
	public GameObject back04_00;
	/// <summary>
	/// The back04_ fields are the backgrounds passed to AddListBack: _00 for areas 0 to 2, _01 for
	/// 3 to 5, _02 for 6 and 7, _03 for 8 and 9, _04 for 10 and 11, and _05 for 12.
	/// </summary>
	public GameObject back04_01;
	public GameObject back04_02;
	public GameObject back04_03;
	public GameObject back04_04;
	public GameObject back04_05;

	/// <summary>
	/// Several areas tile bkObj04_0101 and bkObj04_0102 in turn at steps of 6.4, as in 3.2, 9.6,
	/// 16, 22.4 and so on.
	/// </summary>
	public GameObject bkObj04_0101;
	public GameObject bkObj04_0102;
	public GameObject bkObj04_0103;
	public GameObject bkObj04_0104;
	public GameObject bkObj04_0105;
	public GameObject bkObj04_0106;
	public GameObject bkObj04_0107;
	public GameObject bkObj04_0108;
	public GameObject bkObj04_0109;
	public GameObject bkObj04_0301;
	public GameObject bkObj04_0401;
	public GameObject bkObj04_0701;
	public GameObject bkObj04_0902;

	public GameObject wallObj;

	/// <summary>
	/// Every area puts a left and a right gate at its edges. Areas 5 and 11 use gateL02_NUB in
	/// place of gateL02.
	/// </summary>
	public GameObject gateL02;
	public GameObject gateL02_NUB;
	public GameObject gateR02;

	public GameObject gateC02;

	public GameObject bkSim01;
	public GameObject bkBTGull;
	public GameObject bkSFish;
	public GameObject bkIsito;
	public GameObject bkMjo;
	public GameObject bkMaguro;
	public GameObject bkMaguroHide;
	/// <summary>
	/// Every builder passes this to SetPlayer as the player, each with its own start x.
	/// </summary>
	public GameObject ply_sy;
	/// <summary>
	/// obj_amn01 is placed in areas 4 and 12 and is also handed to EventListSt04.SetSocket. Area 8
	/// places either obj_amn02 or obj_amn03, depending on saved values.
	/// </summary>
	public GameObject obj_amn01;
	public GameObject obj_amn02;
	public GameObject obj_amn03;
	public GameObject obj_tuno01;
	public GameObject obj_kdm;
	public GameObject pen01Ev;
	public GameObject pen01EvN;
	public GameObject PenP01;
	public GameObject PenP01EvN;
	public GameObject PenG01;
	public GameObject PenG01EvN;
	public GameObject rgaEv;
	public GameObject enm_Inu;
	public GameObject obj_iOT;
	public GameObject obj_ttEv;

	/// <summary>
	/// Area 8 places both of these, and their x positions depend on the same saved-value check that
	/// picks obj_amn02 or obj_amn03.
	/// </summary>
	public GameObject smk01Ev;
	public GameObject dmk01Ev;

	// st2
	public GameObject enm_pen01;
	public GameObject enm_pen04;
	/// <summary>
	/// enm_mgr is also given to EventListSt04.SetSocket, and it is added to area 5 only when that
	/// area's saved value is exactly 1.
	/// </summary>
	public GameObject enm_mgr;

	// st3
	public GameObject enm_smk01;
	public GameObject enm_krg01;

	// st4
	public GameObject enm_dp01;

	public GameObject kanban01;

	//ending演出
	public GameObject ending;
	/// <summary>
	/// ending and ending2 are only handed to EventListSt04.SetSocket in InitArea. No builder places
	/// them.
	/// </summary>
	public GameObject ending2;

	// property
	public static readonly float PosX_Elv = 6f;

	// -- protected --

	protected override void InitDest()
	{
		// -- MapSize --
		ListMapSize.Add(2); //1
		// ListMapSize gets one size per area in area order (the trailing numbers count from 1).
		// Builder n reads entry n for its background size, for example area 3 gets 4 and area 2
		// gets 3.
		ListMapSize.Add(2); //2
		ListMapSize.Add(3); //3
		ListMapSize.Add(4); //4
		ListMapSize.Add(2); //5
		ListMapSize.Add(2); //6
		ListMapSize.Add(2); //7
		ListMapSize.Add(4); //8
		ListMapSize.Add(2); //9
		ListMapSize.Add(4); //10
		ListMapSize.Add(2); //11
		ListMapSize.Add(2); //12
		ListMapSize.Add(2); //13
		// Runs after all thirteen Adds, so the ListMapSize.Count it appends includes this stage's
		// entries.
		scAreaCtrl.ListAreaIndexHead.Add(ListMapSize.Count);

		// -- move entries -旅館
		ThisStabeNum = 3;
		// The three x values match the SetPlayer starts in GetAreaInfo04 (8.2), GetAreaInfo08
		// (2.2) and GetAreaInfo12 (5.5).
		MoveSelProc.SetListAreaMovePos(
			new GCAreaProc.DestData(ConvAreaIndex(4),8.2f, true), //4
			new GCAreaProc.DestData(ConvAreaIndex(8),2.2f, true), //8
			new GCAreaProc.DestData(ConvAreaIndex(12),5.5f, true)  //12
			);

		// -- movedata --
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //1 ->2/3
			new GCAreaProc.DestData(ConvAreaIndex(2),
			                        GetMRMCPosX(2) + World.DOX_PLAYER_R, true), //ClsBtl2 自動移行
			new GCAreaProc.DestData(ConvAreaIndex(10),
			                        GetMRMCPosX(10) + World.DOX_PLAYER_R, true), //ClsBtl3 通過のみ
			new GCAreaProc.DestData(ConvAreaIndex(1),
			                        - World.DOX_PLAYER_R, false)));
		// Entries are appended in area order, so this one belongs to area 1. The entry above, for
		// area 0, is the only one with three destinations: areas 2, 10 and 1. This entry's only
		// destination is area 0, and the null second slot leaves area 1 without another link.
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //2 ->3
			new GCAreaProc.DestData(ConvAreaIndex(0),
			                        GetMRMCPosX(0) + World.DOX_PLAYER_R, true), //ClsBtl5 通過のみ
			null));
		// From here on, the first slot leads to area n+1 at that area's GetMRMCPosX plus
		// World.DOX_PLAYER_R with flag true. The second leads to a lower area at
		// -World.DOX_PLAYER_R with flag false. For area 2 that lower area is 0, not 1.
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //3 -> 1
			new GCAreaProc.DestData(ConvAreaIndex(3),
			                        GetMRMCPosX(3) + World.DOX_PLAYER_R, true), //ClsBtl6 自動移行
			new GCAreaProc.DestData(ConvAreaIndex(0),
			                        - World.DOX_PLAYER_R, false)));
		// Only areas 3 and 4 use the overload with an extra float: 0.1f in the first slot here,
		// and 1f in both slots for area 4.
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //4 -> 2
			new GCAreaProc.DestData(ConvAreaIndex(4),
			                        GetMRMCPosX(4) + World.DOX_PLAYER_R, 0.1f, true), //ClsBtl7 通過のみ
			new GCAreaProc.DestData(ConvAreaIndex(2),
			                        - World.DOX_PLAYER_R, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //5 -> 3
			new GCAreaProc.DestData(ConvAreaIndex(5),
			                        GetMRMCPosX(5) + World.DOX_PLAYER_R, 1f, true),
			new GCAreaProc.DestData(ConvAreaIndex(3),
			                        - World.DOX_PLAYER_R, 1f, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //6 -> 4
			new GCAreaProc.DestData(ConvAreaIndex(6),
			                        GetMRMCPosX(6) + World.DOX_PLAYER_R, true), //ClsBtl9 自動移行
			new GCAreaProc.DestData(ConvAreaIndex(4),
			                        - World.DOX_PLAYER_R, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //7 -> 5
			new GCAreaProc.DestData(ConvAreaIndex(7),
			                        GetMRMCPosX(7) + World.DOX_PLAYER_R, true), //ClsBtl10 自動移行
			new GCAreaProc.DestData(ConvAreaIndex(5),
			                        - World.DOX_PLAYER_R, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //8 -> 6
			new GCAreaProc.DestData(ConvAreaIndex(8),
			                        GetMRMCPosX(8) + World.DOX_PLAYER_R, true), //ClsBtl11 深海魚
			new GCAreaProc.DestData(ConvAreaIndex(6),
			                        - World.DOX_PLAYER_R, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //9 -> 7
			new GCAreaProc.DestData(ConvAreaIndex(9),
			                        GetMRMCPosX(9) + World.DOX_PLAYER_R, true), //ClsBtl12 自動移行
			new GCAreaProc.DestData(ConvAreaIndex(7),
			                        - World.DOX_PLAYER_R, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //10 -> 8
			new GCAreaProc.DestData(ConvAreaIndex(10),
			                        GetMRMCPosX(10) + World.DOX_PLAYER_R, true), //ClsBtl13 深海魚
			new GCAreaProc.DestData(ConvAreaIndex(8),
			                        - World.DOX_PLAYER_R, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //11-> 9
			new GCAreaProc.DestData(ConvAreaIndex(11),
			                        GetMRMCPosX(11) + World.DOX_PLAYER_R, true), //ClsBtl14 自動移行
			new GCAreaProc.DestData(ConvAreaIndex(9),
			                        - World.DOX_PLAYER_R, false)));
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //12-> 10
			new GCAreaProc.DestData(ConvAreaIndex(12),
			                        GetMRMCPosX(12) + World.DOX_PLAYER_R, true), //ClsBtl15 自動移行
			new GCAreaProc.DestData(ConvAreaIndex(10),
			                        - World.DOX_PLAYER_R, false)));
		// The last area's first slot is a global index, the sum of StageData01.CountArea and
		// StageData02.CountArea plus StageData03.AREA_CBOSS, not a ConvAreaIndex result. It gets a
		// fixed x of -2f.
		scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo( //13-> 11
			new GCAreaProc.DestData(StageData01.CountArea + StageData02.CountArea + StageData03.AREA_CBOSS,
			                        -2f, 3f, true),
			new GCAreaProc.DestData(ConvAreaIndex(11),
			                        - World.DOX_PLAYER_R, false)));
	}

	/// <summary>
	/// Appends the areas in order 0 to 12. UpdateAreaInfo and UpdateAreaInfoAll later overwrite
	/// ListAreaInfo[ConvAreaIndex(n)] with builder n, so that order must hold.
	/// </summary>
	protected override void InitArea()
	{
		ThisStabeNum = 3;
		// Hands the event objects to EventListSt04 before any area is built.
		EventListSt04.SetSocket(obj_amn01,enm_mgr, ending, ending2);

		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo00());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo01());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo02());

		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo03());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo04());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo05());

		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo06());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo07());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo08());

		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo09());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo10());
		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo11());

		scAreaCtrl.ListAreaInfo.Add(GetAreaInfo12());
	}

	/// <summary>
	/// Each builder follows the same steps: set n, create the AreaInfo with kind and weather, add
	/// the background sized by ListMapSize[n], add scenery and gates, add enemies, then set the
	/// player.
	/// </summary>
	private AreaCtrlProc.AreaInfo GetAreaInfo00()
	{
		int n = 0;

		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);

		data.AddListBack(back04_00, ListMapSize[n]);

		data.AddListAreaObj(bkObj04_0101);
		data.AddListAreaObj(bkObj04_0102);

		// The second pair continues the 6.4 alternation at 9.6 and 16.
		data.AddListAreaObj(bkObj04_0101, 9.6f);
		data.AddListAreaObj(bkObj04_0102, 16f);

		// PosX_Elv is 6, so bkObj04_0104 sits at x 6, the gull at 6 - 1.5 = 4.5 with y 2.8, and
		// the player starts at 6.
		data.AddListAreaObj(bkObj04_0104, PosX_Elv);
		data.AddListAreaObj(bkObj04_0105, 7f, -1.18f);
		data.AddListAreaObj(bkObj04_0107, -3f);

		data.AddListAreaObj(bkBTGull, PosX_Elv - 1.5f, 2.8f);

		data.AddListAreaObj(gateL02, -World.DOX_GATE_R, -1.1f);
		// The right gate sits World.DOX_GATE_R past GetMRMCPosX(n), and the left gate sits the
		// same distance before 0.
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		data.AddListAreaObj(obj_tuno01, -1f, false, false);
		data.AddListAreaObj(pen01Ev, 12.5f,false, true);

		data.SetPlayer(ply_sy, PosX_Elv, true, true);

		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo01()
	{
		int n = 1;

		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);

		data.AddListBack(back04_00, ListMapSize[n]);

		data.AddListAreaObj(bkObj04_0101);
		data.AddListAreaObj(bkObj04_0102);
		data.AddListAreaObj(bkObj04_0103);
		data.AddListAreaObj(bkObj04_0106, 5f, -1.27f);
		data.AddListAreaObj(gateL02, -World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		// Ten gulls one unit apart, each shifted by a random 0 to 0.2. For example i = 0 gives x
		// from -5 to -4.8, and i = 9 gives x from 4 to 4.2. Positions change each time this
		// builder runs.
		for(int i=0;i<10;i++) {
			data.AddListAreaObj(bkBTGull, -5f + (i * 1f) + Random.Range(0f,0.2f));
		}

		// Two bkSim01 at x 0.4 and 1.0, both at y -2.6.
		data.AddListAreaObj(bkSim01, 0.4f, -2.6f,false,true);
		data.AddListAreaObj(bkSim01, 1f, -2.6f,false,true);

		data.AddListAreaObj(obj_kdm, 9.1f, false, false);

		data.SetPlayer(ply_sy, 2.1f, true, false);

		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo02()
	{
		int n = 2;

		// First battle area of the stage.
		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

		data.AddListBack(back04_00, ListMapSize[n]);

		data.AddListAreaObj(bkObj04_0101);
		data.AddListAreaObj(bkObj04_0102);

		data.AddListAreaObj(bkObj04_0101, 9.6f);
		data.AddListAreaObj(bkObj04_0102, 16f);

		// Area 2 has size 3, so the tiling runs on to 22.4 and 28.8.
		data.AddListAreaObj(bkObj04_0101, 22.4f);
		data.AddListAreaObj(bkObj04_0102, 28.8f);

		data.AddListAreaObj(bkObj04_0106, 14f);
		data.AddListAreaObj(bkObj04_0105, 13f, -1.17f);
		data.AddListAreaObj(bkObj04_0107, 8f, -1.24f);
		data.AddListAreaObj(bkObj04_0105, -3f);

		data.AddListAreaObj(bkObj04_0108, 4f);
		data.AddListAreaObj(bkObj04_0109, 20f);

		data.AddListAreaObj(gateL02, -World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		data.AddListAreaObj(bkSFish, 29f);

		// Enemies are listed from right to left here: 17, 10, 2.
		data.AddListEnemy(enm_pen01, 17f, false,true,true, EnEnm.ChTypes.NAT); // 昼
		data.AddListEnemy(enm_pen01, 10f, false,false,true, EnEnm.ChTypes.BSK);
		data.AddListEnemy(enm_pen01, 2f, false,false,true, EnEnm.ChTypes.COW);

		data.SetPlayer(ply_sy, 2.1f, true, false);

		return data;

	}

	private AreaCtrlProc.AreaInfo GetAreaInfo03()
	{
		int n = 3;

		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

		data.AddListBack(back04_01, ListMapSize[n]);

		data.AddListAreaObj(bkObj04_0101);
		data.AddListAreaObj(bkObj04_0102);

		data.AddListAreaObj(bkObj04_0101, 9.6f);
		data.AddListAreaObj(bkObj04_0102, 16f);

		data.AddListAreaObj(bkObj04_0101, 22.4f);
		data.AddListAreaObj(bkObj04_0102, 28.8f);

		// Area 3 has size 4, so the tiling reaches 35.2 and 41.6.
		data.AddListAreaObj(bkObj04_0101, 35.2f);
		data.AddListAreaObj(bkObj04_0102, 41.6f);

		data.AddListAreaObj(bkObj04_0108, 30f);

		data.AddListAreaObj(bkObj04_0301);

		data.AddListAreaObj(gateL02, - World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		data.AddListEnemy(enm_pen01, 32f, false,false,true, EnEnm.ChTypes.COW);
		data.AddListEnemy(enm_pen04, 20f, true , false,false, EnEnm.ChTypes.NAT);
		data.AddListEnemy(enm_pen01, 17f, false,false,true, EnEnm.ChTypes.NAT);
		data.AddListEnemy(enm_pen01, 10f, false,false,true, EnEnm.ChTypes.COW);
		data.AddListEnemy(enm_pen04, 5f, true , false,false, EnEnm.ChTypes.BSK);
		data.AddListEnemy(enm_pen01, 2f, false,false,true, EnEnm.ChTypes.BSK);

		data.SetPlayer(ply_sy, 2.1f, true, false);

		return data;

	}

	private AreaCtrlProc.AreaInfo GetAreaInfo04()
	{
		int n = 4;

		// The only home area, matching AREA_HOME.
		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.home, AreaCtrlProc.AreaWeathers.Outdoor);
		data.AddListBack(back04_01, ListMapSize[n]);

		data.AddListAreaObj(bkObj04_0401);

		// The left gate is shifted by 0.1, and the right gate sits higher at y -0.5 than the usual
		// -1.1.
		data.AddListAreaObj(gateL02, - World.DOX_GATE_R + 0.1f, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -0.5f);

		data.AddListAreaObj(bkBTGull,-1,-1.37f);

		// pen02
		int val = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA04.PenP02);
		// Each branch accepts two consecutive saved values, for example EVTVAL_GET_RGA or
		// EVTVAL_GET_RGA + 1. The first match wins, and any other value adds none of these
		// objects.
		if(val == Pen02EvCtrl.EVTVAL_GET_RGA || val == (Pen02EvCtrl.EVTVAL_GET_RGA + 1)) {
			data.AddListAreaObj(rgaEv, 2f, -0.95f, true ,true);
		}
		else if(val == Pen02EvCtrl.EVTVAL_GET_INU || val == (Pen02EvCtrl.EVTVAL_GET_INU + 1)) {
			// This branch adds the dog plus two obj_iOT, at -3.5 and at 16.5.
			data.AddListAreaObj(enm_Inu, 2f, -0.8f , true ,true);
			data.AddListAreaObj(obj_iOT, -3.5f, -0.8f,false, true);
			data.AddListAreaObj(obj_iOT, 16.5f, -0.15f,false, false);
		}
		else if(val == Pen02EvCtrl.EVTVAL_GET_TT || val == (Pen02EvCtrl.EVTVAL_GET_TT + 1)) {
			data.AddListAreaObj(obj_ttEv, 1.95f, -0.9f, true ,true);
		}

		// These five are placed whatever the saved value is.
		data.AddListAreaObj(obj_amn01,7f, true , false);
		data.AddListAreaObj(PenP01,14.8f,-0.2f, false,true);
		data.AddListAreaObj(PenP01EvN,10f, false,false);
		data.AddListAreaObj(pen01EvN, 5f, false,false);
		data.AddListAreaObj(PenP01, - 2f, false, false);


		// Starts at 8.2, the x given for this area in the move entries.
		data.SetPlayer(ply_sy, 8.2f, true, true);

		return data;

	}

	private AreaCtrlProc.AreaInfo GetAreaInfo05()
	{
		int n = 5;

		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);
		data.AddListBack(back04_01, ListMapSize[n]);

		// Uses gateL02_NUB on the left in place of gateL02.
		data.AddListAreaObj(gateL02_NUB, - World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		// pen03
		data.AddListAreaObj(PenG01, Pen03EvCtrl.POSX_PENG01, false,false);
		// The x positions of the PenG01 objects come from Pen03EvCtrl constants, not literals.
		data.AddListAreaObj(PenG01EvN, Pen03EvCtrl.POSX_PENG02, -0.9f,false,true);
		data.AddListAreaObj(PenG01EvN, Pen03EvCtrl.POSX_PENG03, false,true);

		// While the saved value is below EVTVAL_WIN_MGR, four pen01EvN are placed 2.5 apart, at
		// 10, 12.5, 15 and 17.5.
		if(EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01) < Pen03EvCtrl.EVTVAL_WIN_MGR)
		{
			data.AddListAreaObj(pen01EvN, 10f,false,true);
			data.AddListAreaObj(pen01EvN, 12.5f,false,true);
			data.AddListAreaObj(pen01EvN, 15f,false,true);
			data.AddListAreaObj(pen01EvN, 17.5f,false,true);
		}

		// This test is separate from the one above and is checked whatever that one decided. It
		// adds enm_mgr at -2.5 only when the value is exactly 1.
		if(EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01) == 1) {
			data.AddListEnemy(enm_mgr, -2.5f, false,false,false);
		}

		// Player starts at x 10.
		data.SetPlayer(ply_sy, 10f, true, false);

		return data;

	}

	private AreaCtrlProc.AreaInfo GetAreaInfo06()
	{
		int n = 6;

		// Battle area on back04_02 with two enm_smk01, at 11.8 and 7.
		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);
		data.AddListBack(back04_02, ListMapSize[n]);

		data.AddListAreaObj(bkObj04_0108, 6.8f);
		data.AddListAreaObj(bkMaguroHide, 0.5f, 1f);

		data.AddListAreaObj(gateL02, - World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		data.AddListEnemy(enm_smk01, 11.8f, false,false,true, EnEnm.ChTypes.BSK);
		data.AddListEnemy(enm_smk01, 7f, false,true,true, EnEnm.ChTypes.NAT);


		data.SetPlayer(ply_sy, 3.1f, true , false);


		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo07()
	{
		int n = 7;

		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);
		// Area 7 is the only area that calls SetEncKind.
		data.SetEncKind(AreaCtrlProc.AreaEncKinds.normal);

		data.AddListBack(back04_02, ListMapSize[n]);

		data.AddListAreaObj(bkObj04_0701);
		data.AddListAreaObj(bkObj04_0108, 8f);
		data.AddListAreaObj(bkObj04_0105, 20f);
		data.AddListAreaObj(bkObj04_0109, 37f);
		data.AddListAreaObj(bkSFish, 9f, 1f);
		data.AddListAreaObj(bkMaguro, 11f);
		// Seven bkMaguroHide spread over x from -5 to 20.5 at various heights.
		data.AddListAreaObj(bkMaguroHide, 9f, 1.9f);
		data.AddListAreaObj(bkMaguroHide, 4.5f, 0.5f);
		data.AddListAreaObj(bkMaguroHide, 1f, 5f);
		data.AddListAreaObj(bkMaguroHide, -3f, 2.2f);
		data.AddListAreaObj(bkMaguroHide, -5f, 0.9f);
		data.AddListAreaObj(bkMaguroHide, 16f, 1f);
		data.AddListAreaObj(bkMaguroHide, 20.5f, 2.7f);

		// The left gate is shifted right by 0.5.
		data.AddListAreaObj(gateL02, - World.DOX_GATE_R + 0.5f, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		// Six enemies from x 39.5 down to 2.5. They mix enm_krg01 and enm_smk01 with different
		// ChTypes.
		data.AddListEnemy(enm_krg01, 39.5f, false ,true, true, EnEnm.ChTypes.NAT);
		data.AddListEnemy(enm_smk01, 37f, false ,false, true, EnEnm.ChTypes.COW);
		data.AddListEnemy(enm_smk01, 27.5f, false ,false, true, EnEnm.ChTypes.NAT);
		data.AddListEnemy(enm_krg01, 19.5f, false ,true, true, EnEnm.ChTypes.SCM);
		data.AddListEnemy(enm_smk01, 10f, false ,false, true, EnEnm.ChTypes.BSK);
		data.AddListEnemy(enm_krg01, 2.5f, false ,false, true, EnEnm.ChTypes.NAT);


		data.SetPlayer(ply_sy, 3.1f, true , false);


		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo08()
	{
		int n = 8;

		// Rest area with AbsSunny weather. Its number matches AREA_CENTER and the move entry at x
		// 2.2.
		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.rest, AreaCtrlProc.AreaWeathers.AbsSunny);
		data.AddListBack(back04_03, ListMapSize[n]);

		//最後のシナリオを見れるかチェック、MAPが変更されているかチェック
		data.AddListAreaObj(bkMjo);

		data.AddListAreaObj(gateL02, - World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		// val_10 is read from EventListSt02, while val_09 and val_11 come from EventListSt04.
		int val_10 = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA08.Amn);
		int val_09 = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA08.Smk01);
		int val_11 = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA08.Dmk01);

		// All three values must reach their thresholds. If any one falls short, for example Smk01
		// below EVTVAL_FLAGLAST, the else branch runs.
		if(val_09 >= Smk01EvCtrl.EVTVAL_FLAGLAST
		    && val_11 >= Dmk01EvCtrl.EVTVAL_FLAGLAST
		    && val_10 >= AmnCtrl.EVTVAL_OOAMANE) {

			data.AddListAreaObj(obj_amn03,1.1f, true , false); //st02,5 + 08,11,12 ending2
			// In this branch dmk01Ev and smk01Ev sit at 3.6 and -1.4. In the else branch they sit
			// at 8.5 and 12. The amn object stays at 1.1 in both.
			data.AddListAreaObj(dmk01Ev,3.6f,false,true);
			data.AddListAreaObj(smk01Ev,-1.4f,false,false);
		}
		else {
			data.AddListAreaObj(obj_amn02,1.1f, true , false); //st02,5 + 08,11,12 ending2
			data.AddListAreaObj(dmk01Ev,8.5f,false,false);
			data.AddListAreaObj(smk01Ev,12f,false,true);
		}

		data.SetPlayer(ply_sy, 2.2f, true, true);


		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo09()
	{
		int n = 9;

		// Battle area with AbsSunny weather. Area 9 has size 4, so objects reach x 38.
		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.AbsSunny);
		data.AddListBack(back04_03, ListMapSize[n]);

		data.AddListAreaObj(gateL02, - World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		// Two bkIsito, one near each end at 38 and -1.
		data.AddListAreaObj(bkIsito, 38f);
		data.AddListAreaObj(bkIsito, -1f);
		data.AddListAreaObj(bkObj04_0902, 19.2f);

		// Six enemies from 35.5 down to 6.2. Only enm_pen04 passes true as its first flag.
		data.AddListEnemy(enm_smk01, 35.5f, false,false,true, EnEnm.ChTypes.BSK);
		data.AddListEnemy(enm_pen01, 33.5f, false,false,true, EnEnm.ChTypes.NAT);
		data.AddListEnemy(enm_krg01, 25.5f, false,true,false, EnEnm.ChTypes.NAT);

		data.AddListEnemy(enm_pen04, 21f, true , false,false, EnEnm.ChTypes.BSK);
		data.AddListEnemy(enm_smk01, 15f, false,true,true, EnEnm.ChTypes.NAT);

		data.AddListEnemy(enm_pen01, 6.2f, false,true,true, EnEnm.ChTypes.COW);


		data.SetPlayer(ply_sy, 2.1f, true , true);


		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo10()
	{
		int n = 10;

		// Safe area with no enemies. It only adds ten bkSFish at set spots.
		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.AbsSunny);
		data.AddListBack(back04_04, ListMapSize[n]);

		data.AddListAreaObj(gateL02, - World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		data.AddListAreaObj(bkSFish, 16.5f);
		data.AddListAreaObj(bkSFish, 18.5f, 3.5f);
		data.AddListAreaObj(bkSFish, 12f, 1.5f);
		data.AddListAreaObj(bkSFish, 11f, -0.1f);
		data.AddListAreaObj(bkSFish, 9.5f, 1.8f);
		data.AddListAreaObj(bkSFish, 6f, 3.8f);
		data.AddListAreaObj(bkSFish, 4.5f);
		data.AddListAreaObj(bkSFish, 1.5f, 2f);
		data.AddListAreaObj(bkSFish, 1.4f, 1.2f);
		data.AddListAreaObj(bkSFish, -2f, -0.2f);


		data.SetPlayer(ply_sy, 2.1f, true , true);


		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo11()
	{
		int n = 11;

		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);
		data.AddListBack(back04_04, ListMapSize[n]);

		// Uses gateL02_NUB on the left, as area 5 does.
		data.AddListAreaObj(gateL02_NUB, - World.DOX_GATE_R, -1.1f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		// Adds an enemy in a safe area, using the overload without a ChTypes argument.
		data.AddListEnemy(enm_dp01, 3f, true , false, true);


		data.SetPlayer(ply_sy, 2.1f, true , true);


		return data;
	}

	private AreaCtrlProc.AreaInfo GetAreaInfo12()
	{
		int n = 12;

		// Final rest area. Its player start of 5.5 matches the move entry.
		AreaCtrlProc.AreaInfo data = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.rest, AreaCtrlProc.AreaWeathers.AbsSunny);
		data.AddListBack(back04_05, ListMapSize[n]);

		// Same 6.4 alternation, at 3.2, 9.6 and 16.
		data.AddListAreaObj(bkObj04_0102, 16f);
		data.AddListAreaObj(bkObj04_0101, 9.6f);
		data.AddListAreaObj(bkObj04_0102, 3.2f);

		data.AddListAreaObj(bkObj04_0103, -0.8f, -3.03f, false,true);

		// The left gate uses a fixed x of -1.6 and y of -2.5, not -World.DOX_GATE_R and -1.1.
		data.AddListAreaObj(gateL02, -1.6f, -2.5f);
		data.AddListAreaObj(gateR02, GetMRMCPosX(n) + World.DOX_GATE_R, -1.1f);

		// obj_amn01 is also placed in area 4.
		data.AddListAreaObj(obj_amn01,4.4f,true , false);  //st04

		data.SetPlayer(ply_sy, 5.5f, true , true);


		return data;
	}

	#region << 手動で再構築 >>

	/// <summary>
	/// Rebuilds the area whose number AreaCtrlProc.AreaNumLocal currently holds.
	/// </summary>
	public void UpdateAreaInfo()
	{
		UpdateAreaInfo(AreaCtrlProc.AreaNumLocal);
	}

	/// <summary>
	/// Only areas 0, 4, 5 and 8 are rebuilt, and any other number does nothing. The entry is
	/// overwritten, not appended, so InitArea must have filled the list first.
	/// </summary>
	public void UpdateAreaInfo(int area)
	{
		// エリア共通描画関係をすべて再構築
		if(area == 0) {
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo00();
		}
		else if(area == AREA_HOME) {
			// Rebuilding area 4 reads the PenP02 saved value again, so it can change which event
			// object appears.
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo04();
		}
		else if(area == 5) {
			// Reads the PenG01 saved value again for the pen01EvN and enm_mgr checks.
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo05();
		}
		else if(area == AREA_CENTER) {
			// Reads the three saved values again that choose the area 8 layout.
			scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo08();
		}
	}

	/// <summary>
	/// Post-increment makes n run 0 to 12, so every entry is replaced. This also draws new random
	/// gull offsets for area 1.
	/// </summary>
	public void UpdateAreaInfoAll()
	{
		int n = 0;

		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo00();  //1
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo01();  //2
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo02();  //3

		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo03();  //4
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo04();  //5
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo05();  //6

		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo06();  //7
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo07();  //8
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo08();  //9

		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo09();  //10
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo10();  //11
		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo11();  //12

		scAreaCtrl.ListAreaInfo[ConvAreaIndex(n++)] = GetAreaInfo12();  //13
	}
	#endregion

}
