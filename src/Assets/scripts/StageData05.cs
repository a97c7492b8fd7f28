/*
 * Registers the 18 areas of one stage with the shared area and move controllers. It also rebuilds
 * selected areas later from the current save and event flags. InitDest fills ListMapSize with one
 * map-size count per area, then registers the fast-travel points and the list of linked area/x
 * positions. InitArea then appends one AreaInfo per area, built by GetAreaInfo00 to GetAreaInfo17,
 * in area order. Each builder reads its own size back from ListMapSize by its index, so both lists
 * must stay in the same order. UpdateAreaInfo and UpdateAreaInfoAll later overwrite entries of
 * ListAreaInfo in place, so they need InitArea to have run first.
 */
using UnityEngine;

/// <summary>
/// The static constants are area numbers local to this stage (0 to 17). UpdateAreaInfo compares its
/// argument with them before converting through ConvAreaIndex. POSX_A12_GATE_C is shared by the
/// area-12 entry in InitDest and by the centre gate placed in GetAreaInfo12, so changing it moves
/// both together.
/// </summary>
public class StageData05 :  StageDataBase{
    //--------------------------
    // 定数値
    //--------------------------
    // エリア数
    public static readonly int CountArea = 18;
    // エリア数 バトル
    public static readonly int CountAreaBtl = 11;
    // ホーム
    public static readonly int AREA_HOME = 2;
    // セントラル
    public static readonly int AREA_CENT = 7;
    // ちみりもじょ
    public static readonly int AREA_MJO = 9;
    // ボスラッシュ終了
    public static readonly int AREA_END = 11;
    // きっつぼ
    public static readonly int AREA_BOSS = 12;
    // どくまむし
    public static readonly int AREA_DMK = 16;
    // カチ切り替え ガウガウa
    public static readonly float POSX_A12_GATE_C = 1.5f;

    //--------------------------
    // エリアデータ
    //--------------------------
    // 背景MR
    public GameObject back01_10;
	public GameObject back05_00;
	public GameObject back05_01;
	public GameObject back05_02;
	public GameObject back05_10;
	public GameObject back05_11;
	public GameObject back05_20;
	public GameObject back05_30;
	// 背景MC使用物・人
	public GameObject bkObj01_11;
	public GameObject bkObj01_12;
	public GameObject bkObj01_13;
	public GameObject bkObj01_14;
	public GameObject bkObj01_16Ud;
	public GameObject bkObj01_16ActOv;
	public GameObject bkHabdTreeUd;
	public GameObject bkObj01_15;
	public GameObject bkObj05_0401;
	public GameObject bkObj05_0402;
	public GameObject bkObj05_0402ns;
	public GameObject bkObj05_0403;
	public GameObject bkObj05_0701;
	public GameObject bkObj05_kb;
	public GameObject bkObj05_0601;
	public GameObject bkObj05_0803;
	public GameObject bkObj05_0804;
	public GameObject bkObj05_0805;
	public GameObject bkObj05_0806;
	public GameObject bkYuka;
	public GameObject bkObj05_0801;
	public GameObject bkObj05_0802;
	public GameObject bkObj05_1101;
	public GameObject bkObj05_1102;
	public GameObject bkObj05_1103;
	public GameObject bkObj05_1201;
	public GameObject bkObj05_1301;
	public GameObject bkObj05_1302;
	public GameObject bkObj05_4shu;
    public GameObject bkRabuka;
    // その他 Act
	public GameObject wallObj;
	public GameObject gateL01;
	public GameObject gateC01;
	public GameObject gateR01;
	public GameObject gateL02;
	public GameObject gateC02;
	public GameObject gateR02;
	/// <summary>
	/// Used as a centre gate in areas 4, 7 and 12. In area 12 it is placed only after stage 5 is
	/// cleared.
	/// </summary>
	public GameObject gateC03;		// 追加
	/// <summary>
	/// Used only as the right gate of area 9, where every other area uses gateR01 or gateR02.
	/// </summary>
	public GameObject gateR02_NUB;
	public GameObject bkSim01;
	public GameObject bkCrsA1;
	public GameObject bkCrsA2;
	public GameObject bkCrsB1;
	public GameObject bkCrsB2;
	public GameObject bkCrsC1;
	public GameObject bkCrsC2;
	public GameObject bkKks;
	public GameObject bkObk;
	
	public GameObject ply_sy;
	/// <summary>
	/// Besides being placed in the home area, this object is handed to EventListSt05.SetSocket at
	/// the start of InitArea.
	/// </summary>
	public GameObject obj_amn01;
	public GameObject obj_Usa04Ev;
	public GameObject obj_Usa04bEv;
	public GameObject obj_Nco;
	public GameObject obj_ydm01;
	public GameObject obj_mdni;
	public GameObject obj_usa05Ev;
	public GameObject obj_mmk01Ev;
	public GameObject obj_nb;
	public GameObject obj_smr;
	public GameObject obj_zmk;
	public GameObject obj_sru;
	public GameObject obj_inu02;
	public GameObject obj_iOT;
	public GameObject rgaEv;
	public GameObject obj_Ngo;
	public GameObject obj_kdm;
	public GameObject obj_usa06Ev;
	// 敵人リ
	public GameObject enm_usa02;
	public GameObject enm_usa05;
	public GameObject enm_usa06;
	public GameObject enm_sik01;
	public GameObject enm_sik02;
	public GameObject enm_nc01;
	public GameObject enm_mag;
	public GameObject enm_mmk01;
	public GameObject enm_mjo;
	public GameObject enm_amn;
	public GameObject enm_smk01;
	public GameObject enm_dra02;
	public GameObject enm_kit02;
	public GameObject enm_dmk01;
	public GameObject enm_sz02;
	// その他リ
	public GameObject azr01;
	public GameObject kanban01;

    // ステージごとマップサイズ登録
    protected override void InitDest() {
        // One entry per area, in area order: entry n is the size GetAreaInfo0n reads back through
        // ListMapSize[sl] for its background. For example, area 1 gets 5 and area 9 gets 3. There
        // are 18 Add calls, matching CountArea. Inserting or removing one shifts every later
        // area's size.
        ListMapSize.Add(3);
        ListMapSize.Add(5);
        ListMapSize.Add(2);
        ListMapSize.Add(5);
        ListMapSize.Add(5);
        ListMapSize.Add(3);
        ListMapSize.Add(4);
        ListMapSize.Add(2);
        ListMapSize.Add(4);
        ListMapSize.Add(3);
        ListMapSize.Add(4);
        ListMapSize.Add(3);
        ListMapSize.Add(2);
        ListMapSize.Add(3);
        ListMapSize.Add(4);
        ListMapSize.Add(4);
        ListMapSize.Add(2);
        ListMapSize.Add(2);

        // Records ListMapSize.Count as measured after this stage's 18 sizes have been appended.
        scAreaCtrl.ListAreaIndexHead.Add(ListMapSize.Count);                                     // エリアデータの現マップ開始インデックス
        // ThisStabeNum is set to 4 here and again in InitArea. The three move points passed to
        // MoveSelProc are areas 2, 7 and 11, the same numbers as AREA_HOME, AREA_CENT and
        // AREA_END. Each DestInfo below groups area/x points that belong together. Most entries
        // pair a point just past the right end of one area (GetMRMCPosX(a) + DOX_PLAYER_R, flag
        // true) with a point just before the left end of another (-DOX_PLAYER_R, flag false). The
        // exceptions are the explicit x values such as World.SIZE_1MAP, 0f, 5.5f and -0.70000005f.
        ThisStabeNum    = 4;
                
        //------------------
        // 移動選択可能場所
        //------------------
        MoveSelProc.SetListAreaMovePos(
            // 左ガウ a
            new GCAreaProc.DestData(ConvAreaIndex(2), 2.5f, true),
            // 右ガウ
            new GCAreaProc.DestData(ConvAreaIndex(7), 3.0f, false),

            // セントラル
            new GCAreaProc.DestData(ConvAreaIndex(11), 7f, true)
        );
        

        //--------------------------
		// 移動先登録
        // ※NumEndAreaのパラメータ変えたら、
        //   そっちのNumHomeAreaのパラメータも変える
		//--------------------------

        //------------------------------
        // ４
        //------------------------------
		// プール１前
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(StageData01.NumEndArea,  World.SIZE_1MAP + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(1), -World.DOX_PLAYER_R, false)
            )
		);
		// プール１
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(0), GetMRMCPosX(0) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(2), -World.DOX_PLAYER_R, false)
            )
		);
		// プール２
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(1), GetMRMCPosX(1) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(3), World.SIZE_1MAP, false)
            )
		);
		// ガウガウａ後
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(2), GetMRMCPosX(2) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(4), -World.DOX_PLAYER_R, false)
            )
		);
		// おやつあり
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(3), GetMRMCPosX(3) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(5), -World.DOX_PLAYER_R, 1f, false),
                new GCAreaProc.DestData(ConvAreaIndex(6), -World.DOX_PLAYER_R, false)
            )
		);
		// ため1→
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(4),  -0.70000005f, true),
                new GCAreaProc.DestData(ConvAreaIndex(7), -World.DOX_PLAYER_R, false)
            )
		);
		// ため1→
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(4), 5.5f, true),
                new GCAreaProc.DestData(ConvAreaIndex(7), 0f, false)
            )
		);
		// おやつなし→北
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(5), GetMRMCPosX(5) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(6), GetMRMCPosX(6) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(8), -World.DOX_PLAYER_R, false)
            )
		);
		// セントラル→
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(7), GetMRMCPosX(7) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(9), -World.DOX_PLAYER_R, false)
            )
		);
		// ちみりもじょ→
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(8), GetMRMCPosX(8) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(10), -World.DOX_PLAYER_R, false)
            )
		);
		// ちみりもじょ後→
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(9), GetMRMCPosX(9) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(11), -World.DOX_PLAYER_R, false)
            )
		);
		// ボス支度
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(10), GetMRMCPosX(10) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(12), -World.DOX_PLAYER_R, false)
            )
		);
		// ボスラッシュ後
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(11), GetMRMCPosX(11) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(13), World.SIZE_1MAP, false),
                new GCAreaProc.DestData(ConvAreaIndex(14), -World.DOX_PLAYER_R, false)
            )
		);
		// きっつぼ ※特殊
		scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(12), POSX_A12_GATE_C, true),
                null
            )
		);
        // This follows the area-12 entry that has a single point at POSX_A12_GATE_C and null in
        // place of a second point. It leads from the right end of area 12 to the start of area 16.
        // After it, 16 leads on to 17, and 14 to 15. The last entry leaves this stage: its target
        // is an absolute index, StageData01.CountArea + StageData02.CountArea +
        // StageData03.NumEndArea, and it is not passed through ConvAreaIndex.
        scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(12), GetMRMCPosX(12) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(16), -World.DOX_PLAYER_R, false)
            )
		);
        // どくまむし →
        scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(16), GetMRMCPosX(16) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(17), -World.DOX_PLAYER_R, false)
            )
		);
        // どくまむし→
        scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(14), GetMRMCPosX(14) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(ConvAreaIndex(15), -World.DOX_PLAYER_R, false)
            )
		);
        // ホーム帰りリ
        scGCAreaProc.ListDestInfo.Add(
			new GCAreaProc.DestInfo(
                new GCAreaProc.DestData(ConvAreaIndex(15), GetMRMCPosX(15) + World.DOX_PLAYER_R, true),
                new GCAreaProc.DestData(StageData01.CountArea + StageData02.CountArea + StageData03.NumEndArea, -World.DOX_PLAYER_R, true)
            )
		);
    }
    //--------------------
    // エリア登録
    //--------------------
    protected override void InitArea() {
        // Set again here as well as in InitDest.
        ThisStabeNum        = 4;

        // アクトログ更新
        EventListSt05.SetSocket(obj_amn01);

        // a12
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo00());
        // The order of these Add calls fixes where each area sits in ListAreaInfo. UpdateAreaInfo
        // and UpdateAreaInfoAll later write back to ConvAreaIndex(n) on the assumption that
        // builder n's result sits at that position, so keep this order in step with ListMapSize
        // and those methods.
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo01());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo02());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo03());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo04());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo05());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo06());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo07());            // 公園
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo08());            // やおやエリア
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo09());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo10());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo11());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo12());
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo13());            // ボスラッシュ
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo14());            // 攻略大図書館
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo15());            // どくまむしエリア
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo16());            // 街エリア
        scAreaCtrl.ListAreaInfo.Add(GetAreaInfo17());            // サイゾレタル
    }
    //---------------------------
    // １エリア情報の取得
    // a12
    //---------------------------
    // プール１
    private AreaCtrlProc.AreaInfo GetAreaInfo00() {
        // sl is this area's local number; it indexes ListMapSize and is passed to GetMRMCPosX for
        // the right-end positions.
        int sl = 0;
        // A battle area with outdoor weather. It is the only area whose SetPlayer call passes true
        // as the last argument.
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back01_10, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj01_11, GetMRMCPosX(sl) - World.DOX_GATE_R);
        // bkObj01_11 is placed twice: once just inside the right gate, and once at x 2.5.
        dest.AddListAreaObj(bkObj01_11, 2.5f);
		dest.AddListAreaObj(bkObj01_13, -5f);
		dest.AddListAreaObj(bkObj01_12, 18f);
		dest.AddListAreaObj(bkObj01_14, 12f);
		dest.AddListAreaObj(bkObj01_14, 20f);
		dest.AddListAreaObj(bkObj01_16Ud, 14.5f);
		dest.AddListAreaObj(bkObj01_16ActOv, 25f);
        // その他 Act
        dest.AddListAreaObj(gateL01,     -World.DOX_GATE_R,  -1.1f);
        // The gates follow the pattern of every area here: the left gate at -DOX_GATE_R and the
        // right gate at GetMRMCPosX(sl) + DOX_GATE_R, both at y -1.1.
        dest.AddListAreaObj(gateR01,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);
        // 敵人リ
        dest.AddListEnemy(enm_sik01, 5f, false, true, true, EnEnm.ChTypes.NAT);
        dest.AddListEnemy(enm_sik01, 12f, false, true, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_sik01, 20f, false, false, true, EnEnm.ChTypes.SCM);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, true);

        // エリア情報を返す
        return dest;
    }
    // プール２
    private AreaCtrlProc.AreaInfo GetAreaInfo01() {
        // Area 1, size 5. Its objects and enemies cluster around World.SIZE_2MAP, with pairs
        // mirrored left and right of that point.
        int sl = 1;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back01_10, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj01_12, -1f);
        dest.AddListAreaObj(bkObj01_13, GetMRMCPosX(sl) + 1f);
        // These calls use the longer overload with a y value and two flags. The four hand trees
        // differ only in y (3.8 or 1.6) and the last flag, giving two mirrored pairs at the same
        // x.
        dest.AddListAreaObj(bkHabdTreeUd, World.SIZE_2MAP, 3.8f, false, true);
        dest.AddListAreaObj(bkHabdTreeUd, World.SIZE_2MAP, 1.6f, false, true);
        dest.AddListAreaObj(bkHabdTreeUd, World.SIZE_2MAP, 3.8f, false, false);
        dest.AddListAreaObj(bkHabdTreeUd, World.SIZE_2MAP, 1.6f, false, false);
        dest.AddListAreaObj(bkObj01_11, World.SIZE_2MAP);
        dest.AddListAreaObj(bkObj01_16ActOv, -1f);
        dest.AddListAreaObj(bkObj01_16Ud , GetMRMCPosX(sl));
        // その他 Act
        dest.AddListAreaObj(gateL01,     -World.DOX_GATE_R,  -1.1f);
        dest.AddListAreaObj(gateR01,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);
        // Two obj_ydm01 are placed 10 units either side of World.SIZE_2MAP, with the last flag set
        // opposite between them.
        dest.AddListAreaObj(obj_ydm01,   World.SIZE_2MAP - 10f,-1.9f, false, true);
        dest.AddListAreaObj(obj_ydm01,   World.SIZE_2MAP + 10f,-1.9f, false, false);
        // 敵人リ
        dest.AddListEnemy(enm_sik01, World.SIZE_2MAP-1.5f, false, true, true, EnEnm.ChTypes.NAT);
        dest.AddListEnemy(enm_sik01, World.SIZE_2MAP-0.0f, false, true, true, EnEnm.ChTypes.NAT);
        dest.AddListEnemy(enm_sik01, World.SIZE_2MAP+1.5f, false, true, true, EnEnm.ChTypes.NAT);
        // The extra -0.6f argument selects the overload that also takes a y value.
        dest.AddListEnemy(enm_sik01, World.SIZE_2MAP-0.75f, -0.6f, false, true, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_sik01, World.SIZE_2MAP+0.75f, -0.6f, false, true, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_sik01, World.SIZE_2MAP-0.0f, 0.6f, false, true, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_usa05, World.SIZE_2MAP-2.5f, false, false, true, EnEnm.ChTypes.COW);
        dest.AddListEnemy(enm_usa05, World.SIZE_2MAP+2.5f, false, true, true, EnEnm.ChTypes.BSK);
        dest.AddListAreaObj(bkSim01, 9f, -2.6f, false, true);
        dest.AddListAreaObj(bkSim01, GetMRMCPosX(sl)- 9f, -2.6f, false, false);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
    // お家
    private AreaCtrlProc.AreaInfo GetAreaInfo02() {
        // The home area (AREA_HOME). UpdateAreaInfo rebuilds it because the choice of one event
        // object below depends on a save value.
        int sl = 2;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.home, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_00, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj01_16ActOv, -3f);
		dest.AddListAreaObj(bkObj01_16ActOv, 10f);
		dest.AddListAreaObj(bkObj01_16ActOv, 11f, -3.1f);
        // その他 Act
        dest.AddListAreaObj(gateL01,     -World.DOX_GATE_R,  -1.1f);
        dest.AddListAreaObj(gateR01,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);
        // obj_amn01 is also the object passed to EventListSt05.SetSocket in InitArea.
        dest.AddListAreaObj(obj_amn01,   1.1f, true, true);
        dest.AddListAreaObj(obj_Nco, 13.5f, false, true);
        // The EventListSt05 Mdn scenario value picks between two versions of the event at x 6.
        // While it is exactly 0, obj_Usa04Ev is used; any other value, including negatives, uses
        // obj_Usa04bEv.
        if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Mdn) == 0) {
            dest.AddListAreaObj(obj_Usa04Ev, 6f, false, false);
        } else {
            dest.AddListAreaObj(obj_Usa04bEv, 6f, false, false);
        }
        // プレイヤー
        dest.SetPlayer(ply_sy, 0f, true, false);

        // エリア情報を返す
        return dest;
    }
    // ためん１～
    private AreaCtrlProc.AreaInfo GetAreaInfo03() {
        // An off-ground encounter area. Unlike most areas, its left gate is at SIZE_1MAP - 1.4
        // with y -1.25, and the player starts at SIZE_1MAP rather than near 0.
        int sl = 3;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );
        // エンカ環境
        dest.SetEncKind(AreaCtrlProc.AreaEncKinds.offGnd);

        // 背景MR
        dest.AddListBack(back05_01, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0402, -3.1f);
        // azr01 objects are placed at the x of other background pieces, usually with a higher y,
        // so they sit on top of them. An example is x SIZE_1MAP+14 with y 1.1 above bkObj05_0401
        // at y -2.1.
        dest.AddListAreaObj(azr01,        -0.48f);
        dest.AddListAreaObj(obj_mmk01Ev, -4.2f, false, false);
        dest.AddListAreaObj(bkKks, 18f);
        dest.AddListAreaObj(bkObj05_0601, World.SIZE_1MAP-3f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+0f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+7f);
        dest.AddListAreaObj(azr01,        World.SIZE_1MAP+9.3f, -1.7f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+14f, -2.1f);
        dest.AddListAreaObj(azr01,        World.SIZE_1MAP+14f, 1.1f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+20.8f, -2f);
        dest.AddListAreaObj(azr01,        World.SIZE_1MAP+20.8f, 1.2f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+28f, -2f);
        dest.AddListAreaObj(azr01,        World.SIZE_1MAP+28f, 1.2f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+36.5f, -5f);
        dest.AddListAreaObj(azr01,        World.SIZE_1MAP+36.5f, -1.8f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+45f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+25f);
        dest.AddListAreaObj(azr01,        World.SIZE_1MAP+22.2f);
        // その他 Act
        dest.AddListAreaObj(gateL01,     World.SIZE_1MAP-1.4f,  -1.25f);
		// The right gate uses gateR02 from here on, while the left gate above is still gateL01.
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // プレイヤー
        dest.SetPlayer(ply_sy, World.SIZE_1MAP, true, false);
        // 敵人リ
        dest.AddListEnemy(enm_nc01, World.SIZE_1MAP+25f, false, true, false, EnEnm.ChTypes.SCM);

        // エリア情報を返す
        return dest;
    }
    // ためぇぇん
    private AreaCtrlProc.AreaInfo GetAreaInfo04() {
        // Area 4 is also an off-ground encounter area. It is the source of two separate DestInfo
        // entries into area 7, at x -0.70000005 and x 5.5.
        int sl = 4;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );
        // エンカ環境
        dest.SetEncKind(AreaCtrlProc.AreaEncKinds.offGnd);

        // 背景MR
        dest.AddListBack(back05_01, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0402, -3f);
        dest.AddListAreaObj(bkObj05_0402, 4f);
        dest.AddListAreaObj(bkObj05_kb, 2.8f);
        dest.AddListAreaObj(azr01,        3.5f);
        dest.AddListAreaObj(bkObj05_0403, World.SIZE_1MAP+3f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+10f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+17f, -4.95f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+24f, -4.95f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+29f, -4.95f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+35f, -4.95f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+44f);
        dest.AddListAreaObj(bkKks, 23f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
        // A centre gate close to the left gate, at y -2.08.
        dest.AddListAreaObj(gateC03,     0.5f,    -2.08f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);
        // 敵人リ
        dest.AddListEnemy(enm_sik02, World.SIZE_1MAP+6f, false, false, false, EnEnm.ChTypes.BSK);
        // The flags on the enemy calls vary per enemy; the first enm_sik02 is the only one here
        // with the second flag false.
        dest.AddListEnemy(enm_sik02, World.SIZE_1MAP+14f, false, true, false, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_nc01, World.SIZE_1MAP+29f, false, true, false, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_sik02, World.SIZE_1MAP+35f, false, true, false, EnEnm.ChTypes.NAT);

        // エリア情報を返す
        return dest;
    }
    // ぽこてん交差点
    private AreaCtrlProc.AreaInfo GetAreaInfo05() {
        // Area 5 has no encounter kind set. Its background is six bkObj05_0402ns pieces spaced 7
        // apart, from -3 to 32.
        int sl = 5;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_01, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0402ns, -3f);
        dest.AddListAreaObj(bkObj05_0402ns, 4f);
        dest.AddListAreaObj(bkObj05_0402ns, 11f);
        dest.AddListAreaObj(bkObj05_0402ns, 18f);
        dest.AddListAreaObj(bkObj05_0402ns, 25f);
        dest.AddListAreaObj(bkObj05_0402ns, 32f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);
        // 敵人リ
        dest.AddListEnemy(enm_mag, World.SIZE_1MAP, false, true, false, EnEnm.ChTypes.NAT);

        // エリア情報を返す
        return dest;
    }
    // ためぇえん
    private AreaCtrlProc.AreaInfo GetAreaInfo06() {
        // Area 6, off-ground like areas 3 and 4. The player starts at SIZE_1MAP, like area 3.
        int sl = 6;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );
        // エンカ環境
        dest.SetEncKind(AreaCtrlProc.AreaEncKinds.offGnd);

        // 背景MR
        dest.AddListBack(back05_01, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0402, -3.5f);
        dest.AddListAreaObj(azr01,        -1.4f);
        dest.AddListAreaObj(bkObj05_0403, 3f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+7.2f, -1.8f);
        dest.AddListAreaObj(bkObj05_0401, World.SIZE_1MAP+15.8f, -1.8f);
        dest.AddListAreaObj(bkObj05_0601, World.SIZE_1MAP-2f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+1f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+11.5f);
        dest.AddListAreaObj(azr01,        World.SIZE_1MAP+11.5f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+21f);
        dest.AddListAreaObj(bkObj05_0402, World.SIZE_1MAP+31f);
        dest.AddListAreaObj(bkObj05_0601, World.SIZE_1MAP+29f);
        // Unlike the other bkKks placements, these two pass an explicit y of 1.79.
        dest.AddListAreaObj(bkKks, 20f, 1.79f);
        dest.AddListAreaObj(bkKks, 28.7f, 1.79f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // プレイヤー
        dest.SetPlayer(ply_sy, World.SIZE_1MAP, true, false);
        // 敵人リ
        dest.AddListEnemy(enm_sik02, 4f, false, false, false, EnEnm.ChTypes.NAT);
        // An enm_mag is placed at the same x as the azr01 and bkObj05_0402 at SIZE_1MAP+11.5.
        dest.AddListEnemy(enm_mag, World.SIZE_1MAP+11.5f, false, true, false, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_sik02, World.SIZE_1MAP+ 18f, false, false, false, EnEnm.ChTypes.BSK);

        // エリア情報を返す
        return dest;
    }
    // 公園
    private AreaCtrlProc.AreaInfo GetAreaInfo07() {
        // The central rest area (AREA_CENT). It is rebuilt by UpdateAreaInfo because the obj_nb
        // placement below reads save values.
        int sl = 7;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.rest, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_00, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj01_15, 6.9f, -1.45f);
        dest.AddListAreaObj(bkObj05_1103, 6.2f);
        dest.AddListAreaObj(bkObj05_0701, 17.7f, false, true);
        dest.AddListAreaObj(bkKks, -4f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
        // The centre gate here passes no y, unlike the side gates.
        dest.AddListAreaObj(gateC03,     -0.5f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);
        dest.AddListAreaObj(obj_mdni, 4.3f, true, true);
        dest.AddListAreaObj(obj_usa05Ev, 13f, false, true);
        // ほくじょうくんイベント
        int fg = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA04.Inu);      // いぬ倒したか（よりスト）
        int fg2 = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA07.Nb);
        // obj_nb appears only when the stage-2 Inu value is above InuCtrl.EVTVAL_NOTWIN and the Nb
        // value is at most NbCtrl.EVTVAL_WAIT. Area 11 uses the opposite Inu test (<=
        // EVTVAL_NOTWIN) for its inu objects. For any Inu value, exactly one of the two areas
        // meets its Inu condition.
        if (fg > InuCtrl.EVTVAL_NOTWIN && fg2 <= NbCtrl.EVTVAL_WAIT) {
            dest.AddListAreaObj(obj_nb,     8.2f,   true, false);
        }

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
	// やおやエリア
    private AreaCtrlProc.AreaInfo GetAreaInfo08() {
        // The first area with AbsSunny weather. It is a battle area of size 4.
        int sl = 8;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
              AreaCtrlProc.AreaKinds.batl,  AreaCtrlProc.AreaWeathers.AbsSunny
        );

        // 背景MR
        dest.AddListBack(back05_10, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0803,0.4f);
        // The same prefab is placed at both ends of the area: at 0.4, and again past SIZE_3MAP.
        dest.AddListAreaObj(bkObj05_0803, World.SIZE_3MAP+3.5f);
        dest.AddListAreaObj(bkObj05_0804, 11f);
        dest.AddListAreaObj(bkObj05_0804, World.SIZE_2MAP);
        dest.AddListAreaObj(bkObj05_0805, World.SIZE_1MAP+5f);
        dest.AddListAreaObj(bkYuka, World.SIZE_3MAP);
        dest.AddListAreaObj(bkYuka, 1.5f);
        dest.AddListAreaObj(bkObj05_0801, World.SIZE_1MAP+2f);
        dest.AddListAreaObj(bkObj05_0801, World.SIZE_3MAP-3.5f);
        dest.AddListAreaObj(bkObj05_0801, World.SIZE_3MAP+1.5f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // 敵人リ
        dest.AddListEnemy(enm_nc01, 5.5f, false, true, true, EnEnm.ChTypes.NAT);
        // Each enemy here passes an explicit ChTypes value, so the area mixes NAT, BSK and COW
        // types.
        dest.AddListEnemy(enm_nc01, World.SIZE_1MAP+5f, false, true, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_mmk01, World.SIZE_1MAP+7.4f, false, true, true, EnEnm.ChTypes.COW);
        dest.AddListEnemy(enm_mmk01, World.SIZE_2MAP+4f, false, false, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_nc01, World.SIZE_2MAP+8f, false, true, true, EnEnm.ChTypes.NAT);
        dest.AddListEnemy(enm_nc01, World.SIZE_2MAP+11.2f, false, false, true, EnEnm.ChTypes.BSK);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
	// ちみりもじょ
    private AreaCtrlProc.AreaInfo GetAreaInfo09() {
        // The area numbered AREA_MJO, a safe area with AbsSunny weather. It is rebuilt by
        // UpdateAreaInfo because the rgaEv placement depends on save values from three stages.
        int sl = 9;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
              AreaCtrlProc.AreaKinds.safe,  AreaCtrlProc.AreaWeathers.AbsSunny
        );

        // 背景MR
        dest.AddListBack(back05_10, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0802, -1.5f);
        // i is declared outside the loop, so it still exists after the loop ends.
        int i;
        // The loop places 11 copies of bkObj05_0803 one unit apart. x runs from 7 (i = 0) to 17 (i
        // = 10).
        for (i = 0; i < 11; ++i) {
            dest.AddListAreaObj(bkObj05_0803, 7f + i);
        }
        dest.AddListAreaObj(bkObj05_0802, 26.5f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		// gateR02_NUB is used instead of gateR02 as this area's right gate.
		dest.AddListAreaObj(gateR02_NUB,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // 敵人リ
        dest.AddListEnemy(enm_mjo, 14f, false, true, true);

        // アイテムリ
        int fg = EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA02.Rga);           
        // The same Mdn value that chooses the home-area event in GetAreaInfo02.
        int fg3 = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Mdn);          // ｺﾒ子
        int fg4 = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA04.PenP02);           // ペンギン島A4 ペン小屋（1E）
        // fg4b is true for exactly two PenP02 values: Pen02EvCtrl.EVTVAL_GET_RGA and the value one
        // above it. Any other value, higher or lower, leaves it false.
        bool fg4b = fg4 == Pen02EvCtrl.EVTVAL_GET_RGA || fg4 == Pen02EvCtrl.EVTVAL_GET_RGA + 1;
        // All three conditions must hold: the stage-3 Rga value above 0, fg4b false, and the Mdn
        // value above 0. For example, Rga 1 and Mdn 1 with PenP02 equal to EVTVAL_GET_RGA + 1
        // places nothing.
        if (fg > 0 
            && !fg4b            // レイガン会話済み
            && fg3 > 0         // ｺﾒ子助けた
        ) {
            // Uses the overload with a y value, placing rgaEv at y -1.2.
            dest.AddListAreaObj(rgaEv, 10f, -1.2f,true, true);
        }

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
    // ボスめぇん１
    private AreaCtrlProc.AreaInfo GetAreaInfo10() {
        // Area 10 is a battle area of size 4 in AbsSunny weather.
        int sl = 10;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
              AreaCtrlProc.AreaKinds.batl,  AreaCtrlProc.AreaWeathers.AbsSunny
        );

        // 背景MR
        dest.AddListBack(back05_11, ListMapSize[sl]);
        // This area adds two background layers, back05_11 first and then back05_10, both sized
        // from the same ListMapSize entry.
        dest.AddListBack(back05_10, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0803, 16f);
        // This line holds two calls. World.SIZE_3MAP-0+2.5f is simply SIZE_3MAP + 2.5. The second
        // call places bkObj05_0804 at 0.4.
        dest.AddListAreaObj(bkObj05_0806, World.SIZE_3MAP-0+2.5f);        dest.AddListAreaObj(bkObj05_0804, 0.4f);
        dest.AddListAreaObj(bkObj05_0804, World.SIZE_2MAP+1.6f);
        dest.AddListAreaObj(bkObj05_0805, -3f);
        dest.AddListAreaObj(bkYuka, World.SIZE_3MAP + 1.4f);
        dest.AddListAreaObj(bkYuka, 3.5f);
        dest.AddListAreaObj(bkObj05_0802, World.SIZE_1MAP);
        dest.AddListAreaObj(bkObj05_0801, World.SIZE_2MAP);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // 敵人リ
        dest.AddListEnemy(enm_mmk01, 5.5f, false, true, true, EnEnm.ChTypes.COW);
        dest.AddListEnemy(enm_usa05, 7f, false, true, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_nc01, World.SIZE_1MAP, false, true, true, EnEnm.ChTypes.COW);
        dest.AddListEnemy(enm_mmk01, World.SIZE_2MAP-1f, false, true, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_nc01, World.SIZE_2MAP+2f, false, false, true, EnEnm.ChTypes.NAT);
        dest.AddListEnemy(enm_mmk01, World.SIZE_3MAP-0-2.5f, false, false, true, EnEnm.ChTypes.NAT);
        dest.AddListEnemy(enm_usa05, World.SIZE_3MAP+0, false, false, true, EnEnm.ChTypes.NAT);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
	// ボスラッシュ中
    private AreaCtrlProc.AreaInfo GetAreaInfo11() {
        // The area numbered AREA_END, a rest area, and one of the three fast-travel points from
        // InitDest. It is rebuilt by UpdateAreaInfo because the inu objects depend on a stage-2
        // save value. The player starts at x 5.
        int sl = 11;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
              AreaCtrlProc.AreaKinds.rest,  AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_02, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_0701, -5f, false, false);
        dest.AddListAreaObj(bkObj05_1101, 16.9f);
        dest.AddListAreaObj(bkObj05_1102, 16.9f);
        dest.AddListAreaObj(bkObj05_1103, 0f);
        dest.AddListAreaObj(bkObj05_1103, 9f);
        dest.AddListAreaObj(bkObj05_1103, 18f);
        dest.AddListAreaObj(bkObj05_1103, 27f);
        dest.AddListAreaObj(bkCrsA2,      13.5f);
        dest.AddListAreaObj(bkCrsC1,      29f, -3.3f);
        // The two true flags match the bkObk placement in area 13.
        dest.AddListAreaObj(bkObk,        22f, true, true);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);
        dest.AddListAreaObj(obj_smr,    1.5f,   true,   true);
        dest.AddListAreaObj(obj_mdni,    6f,     true,   true);
        dest.AddListAreaObj(obj_zmk,    19.3f,   true,   false);
        dest.AddListAreaObj(obj_sru,    24.5f,   true,   false);
        // The same stage-2 Inu value that GetAreaInfo07 reads.
        int fg = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA04.Inu);      // いぬ倒したか（よりスト）
        // The inu group is added only while the value is at or below InuCtrl.EVTVAL_NOTWIN. Once
        // it rises above that, these three objects disappear on the next rebuild, and
        // GetAreaInfo07 may place obj_nb instead.
        if (fg <= InuCtrl.EVTVAL_NOTWIN) {						// 勝ち負け決まってない
            // Two obj_iOT are placed around obj_inu02. The first uses the y overload at y -0.9;
            // the second has no y.
            dest.AddListAreaObj(obj_iOT,  14.1f, -0.9f,   false,   true);
            dest.AddListAreaObj(obj_inu02,   15f,   true,   false);
            dest.AddListAreaObj(obj_iOT,  26.1f, false,   true);
        }

        // プレイヤー
        dest.SetPlayer(ply_sy, 5f, true, false);

        // エリア情報を返す
        return dest;
    }
	// きっつぼ
    private AreaCtrlProc.AreaInfo GetAreaInfo12() {
        // The area numbered AREA_BOSS, a safe area. Its contents switch entirely on
        // EventListAll.FlagStg5Clr, so it is rebuilt by UpdateAreaInfo after that flag changes.
        int sl = 12;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
              AreaCtrlProc.AreaKinds.safe,  AreaCtrlProc.AreaWeathers.AbsSunny
        );

        // 背景MR
        dest.AddListBack(back05_02, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkCrsA1, -1.2f);
        dest.AddListAreaObj(bkCrsA1, 6.2f, 2.7f);
        dest.AddListAreaObj(bkCrsA1, 7f, 1.8f);
        dest.AddListAreaObj(bkCrsA1, 18f, 2.5f);
        dest.AddListAreaObj(bkCrsA2, 1.5f, 1.2f);
        dest.AddListAreaObj(bkCrsA2, 10f);
        dest.AddListAreaObj(bkCrsB1, -4.2f, -1.5f);
        dest.AddListAreaObj(bkCrsB2, 0f, -1.4f);
        dest.AddListAreaObj(bkCrsB1, 11.2f, -1.48f);
        dest.AddListAreaObj(bkCrsB2, 14.5f, -1.52f);
        dest.AddListAreaObj(bkCrsB1, 16.2f, -1.48f);
        dest.AddListAreaObj(bkCrsC2, -6f, -3.05f);
        dest.AddListAreaObj(bkCrsC1, 5f, -3.3f);
        dest.AddListAreaObj(bkCrsC2, 8f, -3.1f);
        dest.AddListAreaObj(bkCrsC1, 13f, -3.25f);
        dest.AddListAreaObj(bkCrsC2, 19f, -3.05f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
        // Before the stage-5 clear flag is set, the area has an enm_amn and only a left gate.
        // There is no right gate or centre gate, so the only way on is the left side.
        if (!EventListAll.FlagStg5Clr) {
            dest.AddListEnemy(enm_amn,      8f,     false,      true,       false);
        } else {
            // After the clear, a centre gate is placed at POSX_A12_GATE_C. This is the x used by
            // the single-point area-12 DestInfo with a null partner in InitDest.
            dest.AddListAreaObj(gateC03,     POSX_A12_GATE_C);
		    // The right gate exists only in this branch. It is placed at the right end that the
		    // InitDest entry from area 12 to area 16 starts from.
		    dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);
            dest.AddListAreaObj(bkObj05_1201,  8.5f, -0.5f);
            dest.AddListAreaObj(obj_Ngo,    8.7f,   true,   false);
        }

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
    // ボスらっしゅ戦
    private AreaCtrlProc.AreaInfo GetAreaInfo13() {
        // Area 13 is a battle area of size 2 with only a left gate. InitDest links it from area 11
        // at x World.SIZE_1MAP.
        int sl = 13;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_02, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_1103, 3f);
        dest.AddListAreaObj(bkObj05_1103, World.SIZE_2MAP-3f);
        dest.AddListAreaObj(bkObk,     22f, true, true);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);

        // ボス
        dest.AddListEnemy(enm_kit02, 3f, -1.27f, true, true, true);
        // Three enm_kit02 at y -1.27 with all three flags true. They stand at 3, 15 and SIZE_2MAP
        // - 3, which are also the x values of the bkObj05_1103 pieces at either end.
        dest.AddListEnemy(enm_kit02, 15f, -1.27f, true, true, true);
        dest.AddListEnemy(enm_kit02, World.SIZE_2MAP-3f, -1.27f, true, true, true);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
    // konokedakaibun
    private AreaCtrlProc.AreaInfo GetAreaInfo14() {
        // Area 14, size 4. Background pieces alternate between bkObj05_1301 and bkObj05_1302 at
        // each SIZE_nMAP step.
        int sl = 14;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_20, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_1301, 0f);
        dest.AddListAreaObj(bkObj05_1302, World.SIZE_1MAP);
        dest.AddListAreaObj(bkObj05_1301, World.SIZE_2MAP);
        dest.AddListAreaObj(bkObj05_1302, World.SIZE_3MAP);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // 敵人リ
        dest.AddListEnemy(enm_smk01, 6f, false, true, true, EnEnm.ChTypes.SCM);
        // Every enemy in this area uses ChTypes.SCM. The enm_smk01 stand in pairs 2 units either
        // side of SIZE_1MAP and SIZE_2MAP.
        dest.AddListEnemy(enm_smk01, World.SIZE_1MAP-2f, false, true, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_smk01, World.SIZE_1MAP+2f, false, true, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_smk01, World.SIZE_2MAP-2f, false, false, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_smk01, World.SIZE_2MAP+2f, false, false, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_smk01, World.SIZE_3MAP-6f, false, false, true, EnEnm.ChTypes.SCM);
        // One enm_mmk01 is placed at each map boundary: 0, SIZE_1MAP, SIZE_2MAP and SIZE_3MAP.
        dest.AddListEnemy(enm_mmk01, 0f, false, true, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_mmk01, World.SIZE_1MAP, false, true, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_mmk01, World.SIZE_2MAP, false, false, true, EnEnm.ChTypes.SCM);
        dest.AddListEnemy(enm_mmk01, World.SIZE_3MAP, false, false, true, EnEnm.ChTypes.SCM);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
    // どくまむしエリア
    private AreaCtrlProc.AreaInfo GetAreaInfo15() {
        // Area 15, size 4. It is the area from which InitDest's last entry leads out of this
        // stage, to an absolute index.
        int sl = 15;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_30, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj05_4shu, World.SIZE_1MAP);
        dest.AddListAreaObj(bkObj01_16ActOv, -2f);
        dest.AddListAreaObj(bkObj01_16Ud, 5f);
        dest.AddListAreaObj(bkObj01_16Ud, 6f, -1.15f);
        dest.AddListAreaObj(bkObj05_1101, World.SIZE_2MAP);
        dest.AddListAreaObj(bkObj01_16ActOv, World.SIZE_2MAP-1f);
        dest.AddListAreaObj(bkObj01_13, World.SIZE_2MAP+6f);
        dest.AddListAreaObj(bkObj01_12, World.SIZE_3MAP-5f);
        dest.AddListAreaObj(bkObj01_14, World.SIZE_3MAP-10f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // 敵人リ
        dest.AddListEnemy(enm_usa06, 2f,   false, false, true, EnEnm.ChTypes.COW);
        dest.AddListEnemy(enm_usa06, 9f,   false, true, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_usa06, World.SIZE_1MAP+1f, false, true, true, EnEnm.ChTypes.NAT);
        // The enm_dra02 is the only enemy here added without a ChTypes argument.
        dest.AddListEnemy(enm_dra02, World.SIZE_1MAP+5f, false, true, false);
        dest.AddListEnemy(enm_usa06, World.SIZE_2MAP-1f, false, false, true, EnEnm.ChTypes.SCM);
        // SIZE_3MAP-6f-4f is SIZE_3MAP - 10, the same x as bkObj01_14 above.
        dest.AddListEnemy(enm_usa06, World.SIZE_3MAP-6f-4f, false, false, true, EnEnm.ChTypes.BSK);
        dest.AddListEnemy(enm_usa06, World.SIZE_3MAP-1f, false, true, true, EnEnm.ChTypes.NAT);

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }
    // 街エリア
    private AreaCtrlProc.AreaInfo GetAreaInfo16() {
        // The area numbered AREA_DMK, a safe area. It is rebuilt by UpdateAreaInfo because its
        // contents depend on the stage-4 Kdm value. The player starts at x -2, left of 0.
        int sl = 16;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_20, ListMapSize[sl]);
        // 背景MC
        dest.AddListAreaObj(bkObj01_16Ud, 16.3f, -1.35f);
        dest.AddListAreaObj(bkObj01_16ActOv, 17f);
        // その他 Act
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);
        // どくまむし現れたか
        int kdm = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA01.Kdm);
        // fgShutu is true for Kdm 3, 6, 7, 8 and any value from 10 up. For example, 5 or 9 gives
        // false, and 10 or 12 gives true.
        bool fgShutu = kdm == 3 
                    || kdm == 6 
                    || kdm == 7 
                    || kdm == 8 
                    || kdm >= 10 
            ;
        // When true, the area gets the enm_dmk01 encounter with its companion objects. Otherwise
        // the only extra object is obj_usa06Ev.
        if (fgShutu) {
            dest.AddListAreaObj(bkRabuka,   1.2f);
            dest.AddListAreaObj(azr01,  World.SIZE_HALFMAP+1f);
            dest.AddListAreaObj(obj_kdm, 12.5f, false, false);
            // The enemy uses the y overload, at x 0 and y -1.4, and gets no ChTypes.
            dest.AddListEnemy(enm_dmk01,          0f,      -1.4f,          false,     true,       true);
        } else {
            dest.AddListAreaObj(obj_usa06Ev, 6f, false, true);  
        }

        // プレイヤー
        dest.SetPlayer(ply_sy, -2f, true, false);

        // エリア情報を返す
        return dest;
    }
    // サイゾレの部屋
    private AreaCtrlProc.AreaInfo GetAreaInfo17() {
        // Area 17, a safe area of size 2. It is rebuilt by UpdateAreaInfo, where it is matched by
        // the literal 17 rather than a named constant.
        int sl = 17;
        AreaCtrlProc.AreaInfo dest  = new AreaCtrlProc.AreaInfo(
            AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor
        );

        // 背景MR
        dest.AddListBack(back05_30, ListMapSize[sl]);
        // This area adds no foreground objects apart from the two gates and the branch below.
        dest.AddListAreaObj(gateL02,     -World.DOX_GATE_R,  -1.1f);
		dest.AddListAreaObj(gateR02,     GetMRMCPosX(sl) + World.DOX_GATE_R,  -1.1f);

        // While the stage-5 Sizu value is below SZ02Ctrl.EVENT_END, the area holds the enm_sz02
        // encounter at x 7. Once the value reaches EVENT_END, the encounter is replaced by three
        // obj_ydm01.
        if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA17.Sizu) < SZ02Ctrl.EVENT_END) {
            dest.AddListEnemy(enm_sz02, 7f,   true,    true,    true);
        } else {
            // The three obj_ydm01 stand 2 apart, at 5, 7 and 9, centred on the x the enemy used.
            dest.AddListAreaObj(obj_ydm01,   7f,     -1.9f,    false,   true);
            dest.AddListAreaObj(obj_ydm01,   5f,     -1.9f,    false,   true);
            dest.AddListAreaObj(obj_ydm01,   9f,     -1.9f,    false,   true);
        }

        // プレイヤー
        dest.SetPlayer(ply_sy, 2.1f, true, false);

        // エリア情報を返す
        return dest;
    }

    // 現在エリア番号指定版
    public void UpdateAreaInfo() {
        // Rebuilds the area number held in AreaCtrlProc.AreaNumLocal, passing it to the
        // local-number overload below.
        UpdateAreaInfo(AreaCtrlProc.AreaNumLocal);
    }
    // エリア番号指定版
    public void UpdateAreaInfo(int area) {
        // Only areas 2, 7, 9, 11, 12, 16 and 17 are rebuilt, and these are exactly the builders
        // here that read save or event values. Any other number, or one out of range, falls
        // through and changes nothing. The write indexes an existing entry, so InitArea must
        // already have filled ListAreaInfo.
        if (area == StageData05.AREA_HOME) {
            scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo02();
        }
        else if (area == StageData05.AREA_CENT) {
            scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo07();
        }
        else if (area == StageData05.AREA_MJO) {
            scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo09();
        }
        else if (area == StageData05.AREA_END) {
            scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo11();
        }
        else if (area == StageData05.AREA_BOSS) {
            scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo12();
        }
        else if (area == StageData05.AREA_DMK) {
            scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo16();
        }
        else if (area == 17) {
            // Area 17 is matched by its literal number rather than a named constant.
            scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo17();
        }
    }
    /// <summary>
    /// Rebuilds all 18 areas from the current flags, overwriting the entries that InitArea
    /// appended.
    /// </summary>
    public void UpdateAreaInfoAll() {
        // i starts at 0 and is post-incremented once per line. Builder n is written to
        // ConvAreaIndex(n), from 0 up to 17, in the same order as InitArea.
        int i = 0;
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo00();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo01();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo02();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo03();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo04();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo05();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo06();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo07();            // 公園
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo08();            // やおやエリア
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo09();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo10();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo11();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo12();
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo13();            // ボスラッシュ
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo14();            // 攻略大図書館
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo15();            // どくまむしエリア
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo16();            // 街エリア
        scAreaCtrl.ListAreaInfo[ConvAreaIndex(i++)] = GetAreaInfo17();            // サイゾレタル
    }

}
