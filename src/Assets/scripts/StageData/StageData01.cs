/*
 * Builds the layout of stage 01's 13 areas. InitDest records each area's map width, the three
 * move-select targets and, per area, the exits with their landing area and x position. InitArea
 * fills the area-info list by calling one GetAreaInfoNN builder per area. Each builder creates an
 * AreaCtrlProc.AreaInfo, adds a background sized from ListMapSize, then scenery, gates, event
 * objects and enemies, and places the player last. Several builders read save values and
 * stage-clear flags, so UpdateAreaInfo and UpdateAreaInfoAll rebuild those entries in place. In
 * both init methods list order follows the local area number, which goes through ConvAreaIndex
 * before any list is indexed.
 */
using UnityEngine;

/// <summary>
/// StageData01
/// </summary>
public class StageData01 : StageDataBase {
    /// <summary>
    /// Equals the 13 entries that InitDest appends to ListMapSize and ListDestInfo and that
    /// InitArea appends to ListAreaInfo. It is also one term of the absolute index used by the exit
    /// out of area 11.
    /// </summary>
    public readonly static int CountArea = 13;
    public readonly static int CountAreaBtl = 5;
    /// <summary>
    /// Local numbers. Area 11 owns the exit that leads past this stage's areas. Area 12 is the last
    /// area added, and its DestInfo has no left exit.
    /// </summary>
    public readonly static int NumEndArea = 11;
    public readonly static int NumTutoArea = 12;

    /// <summary>
    /// Local area numbers, not list indexes, so callers still pass them through ConvAreaIndex.
    /// AREA_HOME is the one area built with AreaKinds.home.
    /// </summary>
    public readonly static int AREA_HOME = 0;
    public readonly static int AREA_BF_YKD = 3;
    public readonly static int AREA_KAMA = 4;
    public readonly static int AREA_YKD = 5;

    /// <summary>
    /// Object references the builders pass to AddListBack, AddListAreaObj, AddListEnemy and
    /// SetPlayer. Several, such as bkObj01_16Ov, bkHand or obj_kum01, are passed many times with
    /// different positions, so one field can yield several placements.
    /// </summary>
    public GameObject back01_00;
    public GameObject back01_01;
    public GameObject back01_10;
    public GameObject back01_20;
    public GameObject back01_30;
    public GameObject bkObj01_02;
    public GameObject bkObj01_03;
    public GameObject bkObj01_11;
    public GameObject bkObj01_12;
    public GameObject bkObj01_13;
    public GameObject bkObj01_14;
    public GameObject bkObj01_15;
    public GameObject bkObj01_16Ud;
    public GameObject bkObj01_16Ov;
    public GameObject bkObj01_16ActOv;
    public GameObject bkObj01_17;
    public GameObject bkObj01_18;
    public GameObject bkObj01_19;
    public GameObject bkObj01_22;
    public GameObject bkObj01_23;
    public GameObject bkObj01_31;
    public GameObject bkObj01_40;
    public GameObject bkHabdTree;
    public GameObject bkAsgo_Pnk;
    public GameObject bkAsgo_Vio;
    public GameObject bkAsgo_Aqa;
    public GameObject bkHand;
    public GameObject bkObj05_1101;
    public GameObject bkObj05_1102;
    public GameObject wallObj;
    public GameObject stepObj01;
    public GameObject gateL01;
    public GameObject gateC01;
    public GameObject gateR01;
    public GameObject gateL02;
    public GameObject gateC02;
    public GameObject gateR02;
    public GameObject gateC03;
    public GameObject enm_usa01;
    public GameObject enm_usa02B;
    public GameObject enm_kon01;
    public GameObject enm_kon02;
    public GameObject enm_dra01;
    public GameObject enm_sz;
    public GameObject ply_sy;
    public GameObject obj_wnk01;
    public GameObject obj_amn01;
    public GameObject obj_ydm01;
    public GameObject obj_ydm02;
    public GameObject obj_kum01;
    public GameObject obj_kum01M;
    public GameObject obj_my01Ev;
    public GameObject obj_kon01Ev;
    public GameObject obj_kon02Ev;
    public GameObject obj_Usa01Ev;
    public GameObject obj_Usa03Ev;
    public GameObject obj_Usa04Ev;
    public GameObject obj_Usa04_2Ev;
    public GameObject obj_Gst01Ev;
    public GameObject obj_ttEv;
    public GameObject obj_ydm03;
    public GameObject obj_ydm03b;
    public GameObject obj_ktn01;
    public GameObject bkRis;
    public GameObject wnkHead;
    public GameObject zGrass2;

    /// <summary>
    /// Runs the destination setup. It appends map widths, records an index head, sets move targets,
    /// and appends one DestInfo per area in area order.
    /// </summary>
    protected override void InitDest () {

        // One width per area, in area order, as map units that AddListBack receives through
        // ListMapSize[MRN]. Area 9 is widest at 6, which is why its steps reach World.SIZE_1MAP *
        // 4 + 4. Area 4 is the narrowest at 1.
        ListMapSize.Add (2);
        ListMapSize.Add (3);
        ListMapSize.Add (4);
        ListMapSize.Add (2);
        ListMapSize.Add (1);
        ListMapSize.Add (2);
        ListMapSize.Add (2);
        ListMapSize.Add (5);
        ListMapSize.Add (3);
        ListMapSize.Add (6);
        ListMapSize.Add (2);
        ListMapSize.Add (2);
        ListMapSize.Add (3);

        // Reads ListMapSize.Count after the 13 widths are appended, so it must stay below them;
        // moved above, it would record a count without this stage's entries.
        scAreaCtrl.ListAreaIndexHead.Add (ListMapSize.Count);

        // Set before the ConvAreaIndex and GetMRMCPosX calls that follow, and again at the top of
        // InitArea.
        ThisStabeNum = 0;

        // The three move-select targets are area 0, area 6 and area 11: the areas built with home
        // or rest kind (area 11 only after the first story state). Area 11's x of 4 matches the
        // player position set in GetAreaInfo11.
        MoveSelProc.SetListAreaMovePos (new GCAreaProc.DestData (ConvAreaIndex (0), -1f, false),
            new GCAreaProc.DestData (ConvAreaIndex (6), -1f, false),
            new GCAreaProc.DestData (ConvAreaIndex (11), 4f, true)
            );

        // Entry n is area n's exits. The first DestData usually leads left, to the previous area
        // at GetMRMCPosX(prev) + DOX_PLAYER_R with flag true. The next leads right, to the
        // following area at -DOX_PLAYER_R with flag false. Area 0's left exit goes to tutorial
        // area 12.
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (12), GetMRMCPosX (12) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (1), -World.DOX_PLAYER_R, false)));	// 0
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (0), GetMRMCPosX (0) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (2), -World.DOX_PLAYER_R, false)));
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (1), GetMRMCPosX (1) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (3), -World.DOX_PLAYER_R, false)));
        // Area 3 has three exits: to area 2, to dead-end area 4 (landing at +DOX_PLAYER_R, flag
        // true), and on to area 5.
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (2), GetMRMCPosX (2) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (4), World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (5), -World.DOX_PLAYER_R, false)));
        // Area 4 gets null for its first exit, matching GetAreaInfo04, which places only a
        // right-side gate. Its single exit returns to area 3 at GetMRMCPosX(3) - DOX_PLAYER_R.
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            null, new GCAreaProc.DestData (ConvAreaIndex (3), GetMRMCPosX (3) - World.DOX_PLAYER_R, false)));	// 4
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (3), GetMRMCPosX (3) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (6), -World.DOX_PLAYER_R, false)));
        // Area 6 branches: back to 5, right to 7, and also to 8.
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (5), GetMRMCPosX (5) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (7), -World.DOX_PLAYER_R, false), new GCAreaProc.DestData (ConvAreaIndex (8), -World.DOX_PLAYER_R, false)));
        // Areas 7 and 10 are linked through their second exits. From 7 the player lands at
        // GetMRMCPosX(10) - DOX_PLAYER_R, next to area 10's gateC03. From 10 the player lands at
        // GetMRMCPosX(7) + DOX_PLAYER_R. Area 7's left exit likewise lands beside area 6's
        // gateC03.
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (6), GetMRMCPosX (6) - World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (10), GetMRMCPosX (10) - World.DOX_PLAYER_R, false)));	// 7
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (6), GetMRMCPosX (6) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (9), -World.DOX_PLAYER_R, false)));
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (8), GetMRMCPosX (8) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (10), -World.DOX_PLAYER_R, false)));
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (9), GetMRMCPosX (9) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (7), GetMRMCPosX (7) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (ConvAreaIndex (11), -World.DOX_PLAYER_R, false)));	// 10
        // This target is not passed through ConvAreaIndex. It is the raw sum of the CountArea
        // values of this stage and StageData02 to StageData04.
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (
            new GCAreaProc.DestData (ConvAreaIndex (10), GetMRMCPosX (10) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData (CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.CountArea, -World.DOX_PLAYER_R, false)));	// 11
        // The tutorial area has no left exit. Both exits lead to area 0, at x -2.1 with flag true
        // and at -DOX_PLAYER_R with flag false.
        scGCAreaProc.ListDestInfo.Add (new GCAreaProc.DestInfo (null,
            new GCAreaProc.DestData (ConvAreaIndex (0), -2.1f, true),
            new GCAreaProc.DestData (ConvAreaIndex (0), -World.DOX_PLAYER_R, false)));		// 12(Tutorial)
    }

    /// <summary>
    /// Appends one AreaInfo per area. The Add order must match the area numbers, because
    /// UpdateAreaInfo and UpdateAreaInfoAll later overwrite entries by ConvAreaIndex(area).
    /// </summary>
    protected override void InitArea () {
        ThisStabeNum = 0;

        // Hands the enm_usa01 and obj_amn01 references to EventListSt01 before any builder runs.
        EventListSt01.SetSocket (enm_usa01, obj_amn01);

        // Every builder runs once here, so each area's conditional content reflects the flags and
        // save values at this moment, until an update call rebuilds it.
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo00 ());	// 0 基地内
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo01 ());	// 1 
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo02 ());	// 2 千姫戦之前の茂み草原(森L)
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo03 ());	// 3 森途中(津馬:ヨロワン: 仲間加入有) 		 
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo04 ());	// 4 千姫戦闘直前(マヤハルハ：小又など)
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo05 ());	// 5 湧き水があった場所	
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo06 ());	// 6 谷中村
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo07 ());	// 7 森L～湿地(ファンキー・納戸・クアラ：)
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo08 ());	// 8 巨大な手の場所
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo09 ());	// 9 赤い山:赤い立ち坊主&納戸メイン戦 (手は無し)
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo10 ());	// 10 牢獄すわんの湿地(ファンキー)
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo11 ());	// 11 村人の家(納戸勝利後) 音姫・ファンキー加入時のここはblockadeのみ
        scAreaCtrl.ListAreaInfo.Add (GetAreaInfo12 ());	// 12 村人の家(Tutorial)
    }

    /// <summary>
    /// Builds home area 0. Its content depends on the stage 4 and stage 5 clear flags, the Maya and
    /// TTouhu save values, and MYEvCtrl.GetOnMtMaya.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo00 () {
        int MRN = 0;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.home, AreaCtrlProc.AreaWeathers.Outdoor);

        ret.AddListBack (back01_00, ListMapSize [MRN]);

        ret.AddListAreaObj (bkObj01_12, GetMRMCPosX (MRN) + 4f);
        // A bare x such as -4.5 counts from the area's left side. Values built on GetMRMCPosX(MRN)
        // count from the right-side reference where gateR01 sits at + DOX_GATE_R.
        ret.AddListAreaObj (bkObj01_16Ud, -4.5f, -1.9f);
        ret.AddListAreaObj (bkObj01_16Ov, GetMRMCPosX (MRN) - 4f, -2.5f);
        ret.AddListAreaObj (bkObj01_16Ud, GetMRMCPosX (MRN) + 2.9f, -1.3f);
        ret.AddListAreaObj (bkObj01_16Ud, GetMRMCPosX (MRN) + 4.7f, -1.8f);
        ret.AddListAreaObj (bkAsgo_Vio, 0.1f, 2.4f);
        ret.AddListAreaObj (gateL02, -World.DOX_GATE_R, -1);
        ret.AddListAreaObj (gateR01, GetMRMCPosX (MRN) + World.DOX_GATE_R);
        // Before stage 5 is cleared the full obj_wnk01 is placed at x 4; after that only wnkHead
        // is added, with no position given.
        if (!EventListAll.FlagStg5Clr)
            ret.AddListAreaObj (obj_wnk01, 4f, false, true);
        else
            ret.AddListAreaObj (wnkHead);
        ret.AddListAreaObj (obj_amn01, 0.1f, true, true);
        // Everything in this block needs Maya at or above EVTVAL_GOURYU. Below it, area 0 gets
        // neither obj_ttEv nor the extra background objects.
        if (EventListSt01.GetSaveValSc (EventListSt01.EnScenarioA00.Maya) >= MYEvCtrl.EVTVAL_GOURYU) {
            if (MYEvCtrl.GetOnMtMaya ()) {
                if (EventListAll.FlagStg5Clr) {
                    ret.AddListAreaObj (bkObj05_1101, 11.8f);	// 球体				
                    ret.AddListAreaObj (bkObj05_1102, 10.2f);	// 球体
                } else {
                    ret.AddListAreaObj (bkObj01_03, 10f);		// 津馬城
                }
                // && binds tighter than ||, so this reads (Stg4Clr && TTouhu >= 1) || Stg5Clr.
                // With stage 5 cleared, bkObj01_03 is added at 7.5 alongside the two spheres,
                // whatever TTouhu holds.
                if (EventListAll.FlagStg4Clr && (EventListSt01.GetSaveValSc (EventListSt01.EnScenarioA00.TTouhu) >= 1) || EventListAll.FlagStg5Clr)
                    ret.AddListAreaObj (bkObj01_03, 7.5f);	// TUMA-TOUHU

                // obj_ttEv sits at 9.3 with last flag false when GetOnMtMaya is true, otherwise at
                // 13 with last flag true.
                ret.AddListAreaObj (obj_ttEv, 9.3f, true, false);
            } else {
                ret.AddListAreaObj (obj_ttEv, 13f, true, true);
            }
        }
        ret.AddListAreaObj (obj_my01Ev, 13.5f, true, true);
        ret.SetPlayer (ply_sy, 2.1f, true, true);

        return ret;
    }

    /// <summary>
    /// Battle area 1: trees and grass layers, a gate on each side, obj_ydm01, and three enm_usa01
    /// enemies. Only the first has ChTypes.SCM.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo01 () {
        int MRN = 1;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

        ret.AddListBack (back01_10, ListMapSize [MRN]);
        ret.AddListAreaObj (bkObj01_11, -1f);
        ret.AddListAreaObj (bkObj01_12, 7f);
        ret.AddListAreaObj (bkObj01_13, 17f);
        ret.AddListAreaObj (bkObj01_11, GetMRMCPosX (MRN) - 4f);

        ret.AddListAreaObj (bkObj01_16Ov, -5f, -2.5f);
        ret.AddListAreaObj (bkObj01_16Ov, 1.4f, -2.8f);
        ret.AddListAreaObj (bkObj01_16Ov, 7f, -3f);
        ret.AddListAreaObj (bkObj01_16Ov, 13f, -2.5f);
        ret.AddListAreaObj (bkObj01_16Ov, 13.5f, -2.8f);
        ret.AddListAreaObj (bkObj01_16Ov, GetMRMCPosX (MRN) - 6f, -2.5f);

        ret.AddListAreaObj (bkObj01_16ActOv, -2f, -2.35f);
        ret.AddListAreaObj (bkObj01_16ActOv, 1f);
        ret.AddListAreaObj (bkObj01_16ActOv, 2.2f);
        ret.AddListAreaObj (bkObj01_16ActOv, 3.7f, -2.35f);
        ret.AddListAreaObj (bkObj01_16ActOv, 5f);

        ret.AddListAreaObj (bkObj01_16Ud, -3f);
        ret.AddListAreaObj (bkObj01_16Ud, -16f);


        ret.AddListAreaObj (gateL01, -World.DOX_GATE_R);
        ret.AddListAreaObj (gateR01, GetMRMCPosX (MRN) + World.DOX_GATE_R);
        ret.AddListAreaObj (obj_ydm01, 2.5f, -1.9f, false, true);

        // The enemy overload here is (object, x, three flags[, ChTypes]). The one with an extra
        // float after x, used in areas 3, 5 and 9, also gives y.
        ret.AddListEnemy (enm_usa01, 10f, false, true, true, EnEnm.ChTypes.SCM);
        ret.AddListEnemy (enm_usa01, 20f, false, false, true);
        ret.AddListEnemy (enm_usa01, 22f, false, true, true);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Battle area 2 alternates enm_usa01 and enm_kon01. bkHabdTree and bkObj01_14 are stacked at x
    /// 6 and again at x 31.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo02 () {
        int MRN = 2;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

        ret.AddListBack (back01_10, ListMapSize [MRN]);

        ret.AddListAreaObj (bkObj01_11, -6f);
        ret.AddListAreaObj (bkObj01_13, 4.5f);
        ret.AddListAreaObj (bkObj01_11, 9f, World.POS_TREE_Y + 0.3f);
        ret.AddListAreaObj (bkObj01_12, 18f);
        ret.AddListAreaObj (bkObj01_11, 27f);
        ret.AddListAreaObj (bkObj01_12, GetMRMCPosX (MRN) - 7f);
        ret.AddListAreaObj (bkObj01_13, GetMRMCPosX (MRN), World.POS_TREE_Y + 0.3f);
        ret.AddListAreaObj (bkHabdTree, 6f);
        ret.AddListAreaObj (bkObj01_14, 6f);
        ret.AddListAreaObj (bkObj01_16ActOv, 8f);
        ret.AddListAreaObj (bkObj01_16ActOv, 13f);
        ret.AddListAreaObj (bkObj01_14, 24f);
        ret.AddListAreaObj (bkHabdTree, 31f, 3f, false, true);
        ret.AddListAreaObj (bkObj01_14, 31f);
        ret.AddListAreaObj (bkObj01_16ActOv, GetMRMCPosX (MRN), -3f);

        ret.AddListAreaObj (gateL01, -World.DOX_GATE_R);
        ret.AddListAreaObj (gateR01, GetMRMCPosX (MRN) + World.DOX_GATE_R);

        ret.AddListEnemy (enm_usa01, 6.5f, false, true, true);
        ret.AddListEnemy (enm_kon01, 16f, true, true, true);
        ret.AddListEnemy (enm_usa01, 17.5f, false, true, true, EnEnm.ChTypes.BSK);
        ret.AddListEnemy (enm_kon01, 24f, true, true, true, EnEnm.ChTypes.SCM);
        ret.AddListEnemy (enm_usa01, 31f, false, false, true, EnEnm.ChTypes.SCM);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Area 3's event layout depends on stage 5 clear, the Yukidora value and the Usa03 value.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo03 () {
        int MRN = 3;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);

        ret.AddListBack (back01_10, ListMapSize [MRN]);

        ret.AddListAreaObj (bkObj01_12, -3f, World.POS_TREE_Y + 0.2f);
        ret.AddListAreaObj (bkObj01_15, -1.5f);

        ret.AddListAreaObj (bkObj01_16ActOv, 3f, -3.2f);
        ret.AddListAreaObj (bkObj01_19, 5.5f);

        ret.AddListAreaObj (gateL01, -World.DOX_GATE_R);
        ret.AddListAreaObj (gateC02, 7.5f, -1f);
        ret.AddListAreaObj (gateR01, GetMRMCPosX (MRN) + World.DOX_GATE_R);

        ret.AddListAreaObj (obj_kon01Ev, 1.7f, true, false);

        // kon02x starts at 3 and becomes 4.3 exactly in the two cases that put another event
        // object at x 3. Stage 5 not cleared: Usa01Ev at 14, kon02 at 3. Cleared with Usa03
        // unfinished: Usa03Ev at 3, Usa01Ev at 14, kon02 at 4.3. Cleared, Usa03 finished, drLvl ==
        // EVTVAL_WIN: Usa01Ev at 3, kon02 at 4.3.
        float kon02x = 3f;
        if (EventListAll.FlagStg5Clr) {
            // After stage 5 the dragon enemy appears here at x 16, y 1 while drLvl is below
            // Dra01Ctrl.EVTVAL_WIN. Before that it can appear only in area 5.
            int drLvl = EventListSt01.GetSaveValSc (EventListSt01.EnScenarioA05.Yukidora);
            if (drLvl < Dra01Ctrl.EVTVAL_WIN)
                ret.AddListEnemy (enm_dra01, 16f, 1f, false, true, false);

            if (EventListSt01.GetSaveValSc (EventListSt01.EnScenarioA04.Usa03) < Usa03EvCtrl.VALSAVE_END) {
                ret.AddListAreaObj (obj_Usa03Ev, 3f, false, true);
                kon02x = 4.3f;
                ret.AddListAreaObj (obj_Usa01Ev, 14f, false, true);
            } else {
                // Only equality moves Usa01Ev to x 3. A drLvl above EVTVAL_WIN falls to the else
                // branch, so Usa01Ev stays at 14, and no dragon is added.
                if (drLvl == Dra01Ctrl.EVTVAL_WIN) {
                    ret.AddListAreaObj (obj_Usa01Ev, 3f, false, true);
                    kon02x = 4.3f;
                } else {
                    ret.AddListAreaObj (obj_Usa01Ev, 14f, false, true);
                }
            }
        } else {
            ret.AddListAreaObj (obj_Usa01Ev, 14f, false, true);
        }

        ret.AddListAreaObj (obj_kon02Ev, kon02x, true, true);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Area 4 has one map of width, AbsSunny weather, walls at -4.2 and 6.5, and a single gateR02.
    /// That fits its DestInfo, which has no left exit.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo04 () {
        int MRN = 4;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.AbsSunny);

        ret.AddListBack (back01_30, ListMapSize [MRN]);

        ret.AddListAreaObj (bkObj01_31);
        ret.AddListAreaObj (gateR02 , 5.35f , -1f);
        ret.AddListAreaObj (wallObj, -4.2f);
        ret.AddListAreaObj (wallObj, 6.5f);

        // Each branch adds one object near x 0: obj_Usa03Ev before stage 5 is cleared, bkRis
        // after.
        if (!EventListAll.FlagStg5Clr)
            ret.AddListAreaObj (obj_Usa03Ev, -1f, false, false);
        else
            ret.AddListAreaObj (bkRis, 0.4f, -2.5f, false, false);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Area 5 is a safe area whose only conditional content is the dragon enemy.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo05 () {
        int MRN = 5;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);

        // The dragon is added while Yukidora is 0 or 1 and stage 5 is not cleared. Once stage 5 is
        // cleared, GetAreaInfo03 handles the dragon instead.
        if ((EventListSt01.GetSaveValSc (EventListSt01.EnScenarioA05.Yukidora) <= 1) && !EventListAll.FlagStg5Clr)
            ret.AddListEnemy (enm_dra01, 5f, false, true, false);

        ret.AddListBack (back01_01, ListMapSize [MRN]);
        ret.AddListAreaObj (gateL02, -World.DOX_GATE_R, -1f);
        ret.AddListAreaObj (gateR02, GetMRMCPosX (MRN) + World.DOX_GATE_R, -1);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Rest area 6 has three gates. gateC03 at GetMRMCPosX - DOX_GATE_R is where area 7's left exit
    /// lands.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo06 () {
        int MRN = 6;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.rest, AreaCtrlProc.AreaWeathers.Outdoor);

        ret.AddListBack (back01_10, ListMapSize [MRN]);

        ret.AddListAreaObj (bkAsgo_Pnk, 8f, 2.2f);
        ret.AddListAreaObj (bkObj01_17, -2);			// 谷中戦後
        ret.AddListAreaObj (bkObj01_11, GetMRMCPosX (MRN) - World.DOX_GATE_R);
        ret.AddListAreaObj (bkObj01_13, GetMRMCPosX (MRN) - World.DOX_GATE_R + 1.8f);
        ret.AddListAreaObj (bkObj01_11, GetMRMCPosX (MRN) + 2f);
        // Area 10 places bkObj01_18 at -5.64 from its left side, mirroring this offset of +5.64
        // past area 6's right reference.
        ret.AddListAreaObj (bkObj01_18, GetMRMCPosX (MRN) + 5.64f, false, true);

        ret.AddListAreaObj (gateL01, -World.DOX_GATE_R);
        ret.AddListAreaObj (gateC03, GetMRMCPosX (MRN) - World.DOX_GATE_R);
        ret.AddListAreaObj (gateR01, GetMRMCPosX (MRN) + World.DOX_GATE_R);

        ret.AddListAreaObj (obj_amn01, 0.1f, true, true);

        ret.AddListAreaObj (obj_Gst01Ev, 13f, false, false);

        ret.SetPlayer (ply_sy, -1f, true, false);

        return ret;
    }

    /// <summary>
    /// Battle area 7 holds seven enemies between x 8 and 31, including the only enm_usa02B in this
    /// stage.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo07 () {
        int MRN = 7;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);
        ret.AddListBack (back01_00, ListMapSize [MRN]);
        ret.AddListAreaObj (bkObj01_12, -4f);
        ret.AddListAreaObj (bkObj01_15, 5f);

        ret.AddListAreaObj (bkObj01_16Ov, 17f, -3f);
        ret.AddListAreaObj (bkObj01_16Ov, 18f, -2.5f);

        ret.AddListAreaObj (bkObj01_02, GetMRMCPosX (MRN) - 4f);
        ret.AddListAreaObj (bkObj01_11, GetMRMCPosX (MRN) + 3.5f);

        ret.AddListAreaObj (bkAsgo_Pnk, 2, 1.8f);
        ret.AddListAreaObj (bkAsgo_Vio, 14, 2.2f);
        ret.AddListAreaObj (bkAsgo_Aqa, 26, 2.8f);

        ret.AddListAreaObj (gateL01, -World.DOX_GATE_R);
        // Placed relative to the right reference, so it stays 10 units left of it.
        ret.AddListAreaObj (obj_ydm02, GetMRMCPosX (MRN) - 10f);							// 青のの吹き出し
        ret.AddListAreaObj (gateR01, GetMRMCPosX (MRN) + World.DOX_GATE_R);

        ret.AddListEnemy (enm_usa01, 8f, false, true, true, EnEnm.ChTypes.COW);
        ret.AddListEnemy (enm_usa01, 11f, false, true, true, EnEnm.ChTypes.BSK);
        ret.AddListEnemy (enm_usa01, 16f, false, true, true, EnEnm.ChTypes.SCM);
        ret.AddListEnemy (enm_usa02B, 20f, false, true, true);
        ret.AddListEnemy (enm_usa01, 24f, false, true, true, EnEnm.ChTypes.SCM);
        ret.AddListEnemy (enm_kon01, 28f, false, true, true);
        ret.AddListEnemy (enm_usa01, 31f, false, true, true, EnEnm.ChTypes.BSK);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Danger area 8 with AbsSunny weather. The last obj_kum01 sits 2.5 units left of the right
    /// gate's x, GetMRMCPosX + DOX_GATE_R.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo08 () {
        int MRN = 8;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.danger, AreaCtrlProc.AreaWeathers.AbsSunny);
        ret.AddListBack (back01_20, ListMapSize [MRN]);

        ret.AddListAreaObj (bkObj01_22, 12f);
        ret.AddListAreaObj (bkObj01_22, GetMRMCPosX (MRN) - 6f);
        ret.AddListAreaObj (gateL02, -World.DOX_GATE_R, -1f);
        ret.AddListAreaObj (gateR02, GetMRMCPosX (MRN) + World.DOX_GATE_R, -1f);

        ret.AddListAreaObj (bkHand, 10f);

        ret.AddListAreaObj (obj_kum01, 8f, false, false);
        ret.AddListAreaObj (obj_kum01, 20f, false, false);
        ret.AddListAreaObj (obj_kum01, GetMRMCPosX (MRN) + World.DOX_GATE_R - 2.5f, false, false);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Danger area 9 is the widest area at six map units. Its steps and enemies are placed in
    /// whole-map multiples.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo09 () {
        int MRN = 9;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.danger, AreaCtrlProc.AreaWeathers.AbsSunny);
        ret.AddListBack (back01_20, ListMapSize [MRN]);

        ret.AddListAreaObj (bkObj01_22, -3f);
        ret.AddListAreaObj (bkObj01_22, 24f);
        ret.AddListAreaObj (bkObj01_22, 24.5f, -1.7f);
        ret.AddListAreaObj (bkObj01_23, 40f);
        ret.AddListAreaObj (bkObj01_22, GetMRMCPosX (MRN) - 7f, -3f);
        ret.AddListAreaObj (bkObj01_23, GetMRMCPosX (MRN) + 1f, -2.5f);
        ret.AddListAreaObj (gateL02, -World.DOX_GATE_R, -1f);
        ret.AddListAreaObj (gateR02, GetMRMCPosX (MRN) + World.DOX_GATE_R, -1f);

        ret.AddListAreaObj (bkHand, -3f, -3.05f);
        ret.AddListAreaObj (bkHand, 5f);
        ret.AddListAreaObj (bkHand, 5.5f, -2.95f);
        ret.AddListAreaObj (bkHand, 18f);
        ret.AddListAreaObj (bkHand, 24f, -3.1f);
        ret.AddListAreaObj (bkHand, 32f);
        ret.AddListAreaObj (bkHand, 45f, -2.95f);

        // Steps at 4, SIZE_1MAP * 2 + 4 and SIZE_1MAP * 4 + 4. Enemies below reuse the second and
        // third of these x values.
        ret.AddListAreaObj (stepObj01, 4);
        ret.AddListAreaObj (stepObj01, World.SIZE_1MAP * 2 + 4);
        ret.AddListAreaObj (stepObj01, World.SIZE_1MAP * 4 + 4);

        ret.AddListAreaObj (obj_kum01M, 9f, false, false);
        ret.AddListAreaObj (obj_kum01M, 19f, false, false);
        ret.AddListAreaObj (obj_kum01M, 32f, false, false);
        ret.AddListAreaObj (obj_kum01M, 34.5f, false, false);

        ret.AddListEnemy (enm_kon02, 14f, true, true, true, EnEnm.ChTypes.BSK);
        // Two enm_kon01 share the second step's x. This one takes the y overload at 1.84 to stand
        // on the step; the next stays at default height.
        ret.AddListEnemy (enm_kon01, World.SIZE_1MAP * 2 + 4, 1.84f, true, false, true, EnEnm.ChTypes.SCM);	// up step
        ret.AddListEnemy (enm_kon01, World.SIZE_1MAP * 2 + 4, true, true, true, EnEnm.ChTypes.SCM);
        ret.AddListEnemy (enm_kon02, World.SIZE_1MAP * 4 + 4, true, false, true, EnEnm.ChTypes.BSK);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Battle area 10 pairs with area 7 through its gateC03. Its first enemy uses ChTypes.NAT, the
    /// only use of NAT in this stage.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo10 () {
        int MRN = 10;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

        ret.AddListBack (back01_10, ListMapSize [MRN]);

        ret.AddListAreaObj (bkObj01_11, GetMRMCPosX (MRN) - World.DOX_GATE_R);		// （上）
        ret.AddListAreaObj (bkObj01_13, GetMRMCPosX (MRN) - World.DOX_GATE_R + 1.8f);// （下）
        ret.AddListAreaObj (bkHabdTree, 11f, 3.5f, false, true);
        ret.AddListAreaObj (bkObj01_14, 11f);
        ret.AddListAreaObj (bkObj01_16ActOv, -2f);
        ret.AddListAreaObj (bkObj01_18, -5.64f);

        ret.AddListAreaObj (gateL01, -World.DOX_GATE_R);
        ret.AddListAreaObj (gateC03, GetMRMCPosX (MRN) - World.DOX_GATE_R);
        ret.AddListAreaObj (gateR01, GetMRMCPosX (MRN) + World.DOX_GATE_R);

        ret.AddListEnemy (enm_kon02, -1f, true, false, true, EnEnm.ChTypes.NAT);
        ret.AddListEnemy (enm_usa01, 13f, false, true, true, EnEnm.ChTypes.COW);

        ret.SetPlayer (ply_sy, -1f, true, true);

        return ret;
    }

    /// <summary>
    /// Area 11 is rebuilt with a different kind depending on story state, so the constructor sits
    /// in both branches ahead of AddListBack.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo11 () {
        int MRN = 11;
        AreaCtrlProc.AreaInfo ret;
        // In the first story state the area is safe and holds no obj_amn01 or Usa04 events.
        // Otherwise it is a rest area with obj_amn01 at 3 and obj_Usa04Ev at 10.
        if (EventListAll.GetStateStory () == EventListAll.StateStory.first) {
            ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);
        } else {
            ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.rest, AreaCtrlProc.AreaWeathers.Outdoor);

            ret.AddListAreaObj (obj_amn01, 3f, true, true);

            ret.AddListAreaObj (obj_Usa04Ev, 10f, false, false);
            // The second Usa04 event object is added only once the Usa04 value reaches 2.
            if (EventListSt01.GetSaveValSc (EventListSt01.EnScenarioA11.Usa04) >= 2)
                ret.AddListAreaObj (obj_Usa04_2Ev, 14f, false, false);
        }

        ret.AddListBack (back01_10, ListMapSize [MRN]);

        ret.AddListAreaObj (gateL02, -World.DOX_GATE_R);
        // The right gate exists only after stage 4 is cleared. Its DestInfo exit is the raw index
        // leading past this stage.
        if (EventListAll.FlagStg4Clr)
            ret.AddListAreaObj (gateR02, GetMRMCPosX (MRN) + World.DOX_GATE_R);

        ret.AddListEnemy (enm_sz, 7f, true, true, true);

        // x 4 matches the area-11 target passed to MoveSelProc.SetListAreaMovePos.
        ret.SetPlayer (ply_sy, 4f, true, true);

        return ret;
    }

    /// <summary>
    /// Tutorial area 12: obj_ydm03 at four Ydm03Ctrl positions, then obj_ydm03b and obj_ktn01
    /// paired at Ktn01Ctrl's left and right x.
    /// </summary>
    private AreaCtrlProc.AreaInfo GetAreaInfo12 () {
        int MRN = 12;
        AreaCtrlProc.AreaInfo ret = new AreaCtrlProc.AreaInfo (AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);

        ret.AddListBack (back01_10, ListMapSize [MRN]);
        ret.AddListAreaObj (bkObj01_40, 19f);

        // While Amn is 0 the right side has gateC02 plus zGrass2 at -1.5. Any other Amn value
        // places gateR02 there instead.
        if (EventListSt01.GetSaveValSc (EventListSt01.EnScenarioA00.Amn) == 0) {
            ret.AddListAreaObj (gateC02, GetMRMCPosX (MRN) + World.DOX_GATE_R, -1f);
            ret.AddListAreaObj (zGrass2, -1.5f, false, true);
        } else {
            ret.AddListAreaObj (gateR02, GetMRMCPosX (MRN) + World.DOX_GATE_R, -1f);
        }

        ret.AddListAreaObj (obj_ydm03, Ydm03Ctrl.POSX_1, false, true);
        ret.AddListAreaObj (obj_ydm03, Ydm03Ctrl.POSX_2, false, true);
        ret.AddListAreaObj (obj_ydm03, Ydm03Ctrl.POSX_3, false, true);
        ret.AddListAreaObj (obj_ydm03, Ydm03Ctrl.POSX_4, false, true);

        // At each Ktn01Ctrl position obj_ydm03b and obj_ktn01 get the same two flags: true,false
        // on the left and true,true on the right.
        ret.AddListAreaObj (obj_ydm03b, Ktn01Ctrl.POSX_L, true, false);
        ret.AddListAreaObj (obj_ydm03b, Ktn01Ctrl.POSX_R, true, true);
        ret.AddListAreaObj (obj_ktn01, Ktn01Ctrl.POSX_L, true, false);
        ret.AddListAreaObj (obj_ktn01, Ktn01Ctrl.POSX_R, true, true);

        ret.SetPlayer (ply_sy, 1f, true, false);

        return ret;
    }

    /// <summary>
    /// Rebuilds the area whose local number is currently in AreaCtrlProc.AreaNumLocal.
    /// </summary>
    public void UpdateAreaInfo () {
        UpdateAreaInfo (AreaCtrlProc.AreaNumLocal);
    }
    /// <summary>
    /// Rebuilds only areas 0, 3, 4, 5, 11 and 12, the builders that read flags or save values. Any
    /// other number leaves the list unchanged. A builder that gains a condition needs a case here
    /// to refresh in place.
    /// </summary>
    public void UpdateAreaInfo (int area) {
        if (area == 0)
            scAreaCtrl.ListAreaInfo [ConvAreaIndex (area)] = GetAreaInfo00 ();

        if (area == 4) scAreaCtrl.ListAreaInfo [ConvAreaIndex (area)] = GetAreaInfo04 ();
        if (area == 3) scAreaCtrl.ListAreaInfo [ConvAreaIndex (area)] = GetAreaInfo03 ();
        // The numbers are mutually exclusive, so these returns only skip checks that could not
        // match. The earlier cases for 0, 4 and 3 fall through harmlessly.
        if (area == 5) {
            scAreaCtrl.ListAreaInfo [ConvAreaIndex (area)] = GetAreaInfo05 ();
            return;
        }

        if (area == 11) {
            scAreaCtrl.ListAreaInfo [ConvAreaIndex (area)] = GetAreaInfo11 ();
            return;
        }
        if (area == 12) {
            scAreaCtrl.ListAreaInfo [ConvAreaIndex (area)] = GetAreaInfo12 ();
            return;
        }
    }

    /// <summary>
    /// Reruns all 13 builders and assigns into existing slots, so it depends on InitArea having
    /// created them first.
    /// </summary>
    public void UpdateAreaInfoAll () {
        int i = 0;

        // i++ advances once per line, so line order must match builder numbers 0 through 12.
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo00 ();   // 0 基地内
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo01 ();	// 1 
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo02 ();	// 2 千姫戦之前の茂み草原(森L)
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo03 ();	// 3 森途中(津馬:ヨロワン: 仲間加入有) 		 
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo04 ();	// 4 千姫戦闘直前(マヤ) :AbsSunny 千姫勝利までブロック
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo05 ();	// 5 湧き水があった場所	
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo06 ();	// 6 谷中村
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo07 ();	// 7 森L～湿地(ファンキー・納戸・クアラ：)
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo08 ();	// 8 巨大な手の場所
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo09 ();	// 9 赤い山:赤い立ち坊主&納戸メイン戦 (手は無し)
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo10 ();	// 10 牢獄すわんの湿地(ファンキー)
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo11 ();	// 11 村人の家(納戸勝利後) 音姫・ファンキー加入時のここはblockadeのみ
        scAreaCtrl.ListAreaInfo [ConvAreaIndex (i++)] = GetAreaInfo12 ();	// 12 村人の家(Tutorial)
    }
}
