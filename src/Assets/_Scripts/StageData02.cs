/*
 * Builds the ten areas of this stage from GameObjects assigned on the component, and rebuilds them
 * later when save state changes. InitDest registers one map-size entry per area, records the list
 * count in the area controller, sets three move-select positions and fills the transition table:
 * each entry holds a left and a right destination, area 0 has a third, area 8 has no right exit
 * and area 9's right exit leads to index StageData01.CountArea + CountArea. InitArea then appends
 * one AreaInfo per area, built by the GetAreaInfoNN methods, which read ListMapSize by local area
 * number and so depend on InitDest having filled it. Several getters choose objects, enemies or
 * the area kind from scenario save values and stage-clear flags. UpdateAreaInfo and
 * UpdateAreaInfoAll overwrite the slots InitArea created.
 */
using UnityEngine;

/// ----------------------------------------------------------------
/// <summary>
/// ステージ２規定データ
/// </summary>
/// ----------------------------------------------------------------
public class StageData02 : StageDataBase {

  /// ----------------------------------------------------------------
  /// <summary>
  ///  定数
  /// </summary>
  /// ----------------------------------------------------------------
  public static readonly int CountArea = 10;

  /// <summary>
  /// Equals the number of getters below that build an AreaKinds.batl area: 2, 3, 5 and 6.
  /// </summary>
  public static readonly int CountAreaBtl = 4;

  /// <summary>
  /// Local index of the area built by GetAreaInfo00 with AreaKinds.home; it is also the first
  /// move-select position in InitDest.
  /// </summary>
  public static readonly int AREA_HOME = 0;
  /// <summary>
  /// Local index of the area whose kind and contents GetAreaInfo04 switches on the Inu and Mjo
  /// scenario values.
  /// </summary>
  public static readonly int AREA_INU  = 4;
  /// <summary>
  /// Local index of the area built by GetAreaInfo08; its transition entry has no right destination.
  /// </summary>
  public static readonly int AREA_END  = 8;
  /// <summary>
  /// Local index of the area built by GetAreaInfo07, the one marked as the shop.
  /// </summary>
  public static readonly int AREA_BF_SHOP  = 7;

  public GameObject back02_00;
  public GameObject back02_01;
  public GameObject back02_02;
  public GameObject back02_03;
  public GameObject back02_04;
  public GameObject back02_05;

  public GameObject bkObj02_0101;
  public GameObject bkObj02_0102;
  public GameObject bkObj02_0103;
  public GameObject bkObj02_0104;

  public GameObject bkObj02_0201b;
  public GameObject bkObj02_0202b;

  public GameObject bkObj01_16Ov;
  public GameObject bkObj01_16ActOv;

  public GameObject bkObj02_0301b;
  public GameObject bkObj02_0302b;
  public GameObject bkObj02_0303b;
  public GameObject bkObj02_0304b;
  public GameObject bkObj02_0305b;
  public GameObject bkObj02_0306b;
  public GameObject bkObj02_0307;
  public GameObject bkObj02_0308;

  public GameObject bkObj02_0401;
  public GameObject bkObj02_0402;
  public GameObject bkObj02_0403;
  public GameObject bkObj02_0404;

  public GameObject bkObjUpDwnGwd;

  public GameObject bkSonota;
  public GameObject bkSonota2;

  public GameObject wallObj;

  public GameObject gateL02;
  public GameObject gateR02;
  public GameObject gateC02;
  public GameObject gateL10;
  public GameObject gateR10;

  public GameObject bkCrow01;
  public GameObject bkSim01;
  public GameObject bkFire01;

  public GameObject bkKnk01_ov;
  public GameObject bkKnk01_ud;

  public GameObject bkMagroS;

  public GameObject bkPwe;

  public GameObject bkGryYdm;

  public GameObject bkF8E;

  public GameObject ply_sy;

  public GameObject obj_amn01;
  public GameObject obj_amn02;
  public GameObject obj_amn03;

  public GameObject obj_obkPwe;

  public GameObject obj_nek;

  public GameObject obj_ekin;

  public GameObject obj_oss;
  public GameObject obj_oss02;

  public GameObject obj_obk01Ev;

  public GameObject obj_iOT;

  public GameObject obj_ttEv;

  public GameObject obj_ykw01Ev;

  public GameObject obj_usa02Ev;

  public GameObject obj_kum01Ev;
  public GameObject obj_kum02;

  public GameObject obj_gry01;

  public GameObject obj_nb;

  public GameObject enm_obk01;
  public GameObject enm_tya01;
  public GameObject enm_Inu;
  public GameObject enm_usa02;
  public GameObject enm_usa02B;
  public GameObject enm_yuw01;
  public GameObject enm_kon02;

  public GameObject enm_gnd;

  public GameObject usaGrass;

  public GameObject zGrass;

  public GameObject kanban01;

  public GameObject obj_ydm01;

  public GameObject obj2BossGim;
  public GameObject obkPweFr;

  /// ----------------------------------------------------------------
  /// <summary>
  /// 初期化
  /// </summary>
  /// ----------------------------------------------------------------
  protected override void InitDest() {
    // One size per local area, in order 0 to 9. The ten values add up to 28. Each GetAreaInfoNN
    // passes ListMapSize[cntMapFr] to AddListBack, so removing or reordering an entry here changes
    // another area's background length.
    ListMapSize.Add(3);
    ListMapSize.Add(2);
    ListMapSize.Add(3);
    ListMapSize.Add(5);
    ListMapSize.Add(2);
    ListMapSize.Add(3);
    ListMapSize.Add(5);
    ListMapSize.Add(2);
    ListMapSize.Add(2);
    ListMapSize.Add(1);

    // Adds the count of the map-size list as it stands after this stage's entries are appended.
    scAreaCtrl.ListAreaIndexHead.Add(ListMapSize.Count);

    // Set before any ConvAreaIndex call in this method. InitArea assigns the same value again.
    ThisStabeNum = 1;
    // The three entries target local areas 0, 4 and 8, the same indexes as AREA_HOME, AREA_INU and
    // AREA_END. The x values 3.1 and 9.5 match the player start x set in GetAreaInfo00 and
    // GetAreaInfo04. The third entry gives x 11.0 and y -1.2, while GetAreaInfo08 starts the
    // player at 11.0, 0.36.
    MoveSelProc.SetListAreaMovePos(new GCAreaProc.DestData(ConvAreaIndex(0), 3.1f, true), new GCAreaProc.DestData(ConvAreaIndex(4), 9.5f, false), new GCAreaProc.DestData(ConvAreaIndex(8), 11.0f, -1.2f, true));

    //-----------------------------------------------------------------
    //  遷移設定
    //-----------------------------------------------------------------
    //0
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(1), GetMRMCPosX(1) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData(ConvAreaIndex(9), 0f , false), new GCAreaProc.DestData(ConvAreaIndex(2), -World.DOX_PLAYER_R, false)));

    //1
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo((GCAreaProc.DestData)null, new GCAreaProc.DestData(ConvAreaIndex(0), -World.DOX_PLAYER_R, false)));

    //2
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(0), GetMRMCPosX(0) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData(ConvAreaIndex(3), -World.DOX_PLAYER_R, false)));

    //3
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(2), GetMRMCPosX(2) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData(ConvAreaIndex(4), -World.DOX_PLAYER_R, false)));

    //4
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(3), GetMRMCPosX(3) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData(ConvAreaIndex(5), -World.DOX_PLAYER_R, false)));

    //5
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(4), GetMRMCPosX(4) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData(ConvAreaIndex(6), -World.DOX_PLAYER_R, false)));

    //6
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(5), GetMRMCPosX(5) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData(ConvAreaIndex(7), -World.DOX_PLAYER_R, false)));

    //7
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(6), GetMRMCPosX(6) + World.DOX_PLAYER_R, true), new GCAreaProc.DestData(ConvAreaIndex(8), -World.DOX_PLAYER_R, false)));

    //8
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(new GCAreaProc.DestData(ConvAreaIndex(7), GetMRMCPosX(7) + World.DOX_PLAYER_R, true), null));

    //9
    scGCAreaProc.ListDestInfo.Add(new GCAreaProc.DestInfo(null, new GCAreaProc.DestData(StageData01.CountArea + CountArea, -World.DOX_PLAYER_R, false)));

  }

  /// ----------------------------------------------------------------
  /// <summary>
  /// エリアの初期化
  /// </summary>
  /// ----------------------------------------------------------------
  protected override void InitArea() {
    // Same value as in InitDest. It is set before the getters below run.
    ThisStabeNum = 1;

    // Hands these three objects to the stage-two event list before any area is built. obj_amn01
    // and obj_nb are also placed by GetAreaInfo00, GetAreaInfo04 and GetAreaInfo08.
    EventListSt02.SetSocket(obj_amn01, bkObj02_0202b, obj_nb);

    // Appended in local order 0 to 9. The update methods later overwrite by ConvAreaIndex(area),
    // so this order must stay aligned with the getter numbers.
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
  }

  /// <summary>
  /// cntMapFr is this area's local number. It selects the ListMapSize entry and the right-edge x
  /// from GetMRMCPosX.
  /// </summary>
  private AreaCtrlProc.AreaInfo GetAreaInfo00() {
    int cntMapFr = 0;
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.home, AreaCtrlProc.AreaWeathers.Outdoor);

    scAreaInfo.AddListBack(back02_00, ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(bkObj02_0101, 19.0f);
    // The left gate sits at minus the gate offset, just outside x 0.
    scAreaInfo.AddListAreaObj(gateL02, -World.DOX_GATE_R, -0.5f);

    // The centre gate appears only while the Ekin value is 3 or 4. At 5 and above it is gone and
    // obj_nek is added instead (see below). Below 3, neither is placed.
    if((EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA00.Ekin) >= 3)
         && (EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA00.Ekin) <  5)) {
      scAreaInfo.AddListAreaObj(gateC02, 17.0f, -1.0f);
    }

    // The right gate sits past the right edge given by GetMRMCPosX for this area.
    scAreaInfo.AddListAreaObj(gateR10, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R);

    scAreaInfo.AddListAreaObj(bkCrow01, 27.9f);

    // Shown until stage 5 is cleared.
    if(!EventListAll.FlagStg5Clr) {
      scAreaInfo.AddListAreaObj(usaGrass, 25.25f);
    }

    // Both objects are added only after stage 4 is cleared.
    if(EventListAll.FlagStg4Clr) {
      scAreaInfo.AddListAreaObj(zGrass, 20.2f);
      scAreaInfo.AddListAreaObj(bkPwe, 9.97f);
    }

    scAreaInfo.AddListAreaObj(obj_amn01, 1.1f, true, true);

    scAreaInfo.AddListAreaObj(obj_obkPwe, 9.1f, true, true);

    scAreaInfo.AddListAreaObj(obj_ekin, 22.0f, true, true);  //エキン

    // Same Ekin value as the centre-gate check: 5 or more adds obj_nek.
    if(EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA00.Ekin) >= 5) {
      scAreaInfo.AddListAreaObj(obj_nek, 10.0f, false, false);  //ネキ
    }

    // Start x 3.1 matches the first move-select position from InitDest.
    scAreaInfo.SetPlayer(ply_sy, 3.1f, true, true);
    return scAreaInfo;
  }

  private AreaCtrlProc.AreaInfo GetAreaInfo01() {
    int cntMapFr = 1;
    // A safe area with only a right gate, which matches its transition entry having a null left
    // destination.
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);

    scAreaInfo.AddListBack(back02_01, ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(bkObj01_16ActOv, -4.5f, -2.5f);
    scAreaInfo.AddListAreaObj(bkObj01_16Ov, 15.0f, -3.1f);

    scAreaInfo.AddListAreaObj(gateR02, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R, -0.5f);

    scAreaInfo.AddListAreaObj(obj_oss, 12.0f, false, false);
    scAreaInfo.AddListAreaObj(obj_oss02, 5.0f, false, false);

    // Gry appears only while its scenario value is below EVTVAL_COMP and the front area is past
    // stage 1, or is stage 1 at point 2. For example, front stage 1 at point 1 adds nothing.
    if(EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA01.Gry) < GryCtrl.EVTVAL_COMP) {
      if(SysData.GetFrontAreaStage() > 1 || (SysData.GetFrontAreaStage() == 1 && SysData.GetFrontAreaPoint() == 2)) {
        scAreaInfo.AddListAreaObj(bkObj02_0201b);
        scAreaInfo.AddListAreaObj(obj_gry01, -2.0f, false, false);
      }
    }

    // Added once the stage-5 Amn value is above 0.
    if(EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0) {
      scAreaInfo.AddListAreaObj(bkGryYdm, -0.1f, false, false);
    }

    scAreaInfo.SetPlayer(ply_sy, -1.0f, true, true);
    return scAreaInfo;
  }
  private AreaCtrlProc.AreaInfo GetAreaInfo02() {
    int cntMapFr = 2;
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

    // Uses the same background as area 0, sized by this area's own ListMapSize entry.
    scAreaInfo.AddListBack(back02_00, ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(gateL10, -World.DOX_GATE_R);
    scAreaInfo.AddListAreaObj(gateR10, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R);

    scAreaInfo.AddListAreaObj(bkSonota2, 1.0f);  //奥
    scAreaInfo.AddListAreaObj(bkSonota, 8.0f);  //手前

    scAreaInfo.AddListAreaObj(bkObj02_0102, -3.0f);
    // A second copy of the same object, shifted right by SIZE_2MAP.
    scAreaInfo.AddListAreaObj(bkObj02_0102, -3.0f + World.SIZE_2MAP);

    scAreaInfo.AddListAreaObj(bkSim01, 0f, false, true);

    // Both enemies use ChTypes.NAT and differ only in position and the second flag.
    scAreaInfo.AddListEnemy(enm_tya01, 9.0f, false, false, true, EnEnm.ChTypes.NAT);
    scAreaInfo.AddListEnemy(enm_tya01, 16.0f, false, true, true, EnEnm.ChTypes.NAT);

    scAreaInfo.SetPlayer(ply_sy, -1.0f, true, true);
    return scAreaInfo;
  }

  private AreaCtrlProc.AreaInfo GetAreaInfo03() {
    int cntMapFr = 3;
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

    scAreaInfo.AddListBack(back02_00, ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(gateL10, - World.DOX_GATE_R);
    scAreaInfo.AddListAreaObj(gateR10, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R);

    scAreaInfo.AddListAreaObj(bkObj02_0102, 4.0f);
    scAreaInfo.AddListAreaObj(bkObj02_0102, 4.0f + World.SIZE_2MAP);
    // Three copies spaced SIZE_2MAP apart, starting at 4.0.
    scAreaInfo.AddListAreaObj(bkObj02_0102, 4.0f + World.SIZE_2MAP * 2.0f);

    // Places 100 copies of bkSonota, 0.6 apart. cnt 0 gives x -4.0 and cnt 99 gives -4.0 + 59.4 =
    // 55.4, which covers past the last enemy at 50.0.
    for(int cnt = 0; cnt < 100; cnt++) {
      scAreaInfo.AddListAreaObj(bkSonota, -4.0f + 0.6f * cnt);  //手前
    }

    scAreaInfo.AddListEnemy(enm_obk01, 4.0f, false, true, true, EnEnm.ChTypes.NAT);
    scAreaInfo.AddListEnemy(enm_obk01, 16.0f, false, true, true, EnEnm.ChTypes.NAT);

    scAreaInfo.AddListEnemy(enm_tya01, 19.0f, false, false, true, EnEnm.ChTypes.NAT);

    // Same prefabs as earlier, but with BSK and COW character types instead of NAT.
    scAreaInfo.AddListEnemy(enm_tya01, 34.0f, false, true, true, EnEnm.ChTypes.BSK);
    scAreaInfo.AddListEnemy(enm_obk01, 37.0f, false, true, true, EnEnm.ChTypes.COW);

    scAreaInfo.AddListEnemy(enm_obk01, 50.0f, false, false, true, EnEnm.ChTypes.NAT);

    scAreaInfo.SetPlayer(ply_sy, -1.0f, true, true);
    return scAreaInfo;
  }

  private AreaCtrlProc.AreaInfo GetAreaInfo04() {
    int cntMapFr = 4;
    // Holds the stage-5 EnScenarioA09.Mjo save value.
    int valA08;

    AreaCtrlProc.AreaInfo scAreaInfo;

    valA08 = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA09.Mjo);

    // Both conditions must hold for the safe version with enm_Inu. For example, Inu value 3 with
    // any Mjo value gives the rest version with obj_amn01 at 11.0, and so does Mjo at or above
    // EVTVAL_WIN.
    if(
            ( (EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA04.Inu) <= 2)
              && (valA08 < MjoCtrl.EVTVAL_WIN) )
      ) {
      scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);
      // Two obj_iOT objects sit symmetrically around the enemy's start x, InuCtrl.POSX_INIT, one
      // IOTCtrl.POSX_PLUS to each side.
      scAreaInfo.AddListAreaObj(obj_iOT, InuCtrl.POSX_INIT - IOTCtrl.POSX_PLUS, false, true);
      scAreaInfo.AddListAreaObj(obj_iOT, InuCtrl.POSX_INIT + IOTCtrl.POSX_PLUS, false, true);
      scAreaInfo.AddListEnemy(enm_Inu, InuCtrl.POSX_INIT, true, true, false);
    } else {
      scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.rest, AreaCtrlProc.AreaWeathers.Outdoor);
      scAreaInfo.AddListAreaObj(obj_amn01, 11.0f, true, true);
    }

    // Added after the branch because scAreaInfo is created inside whichever branch runs.
    scAreaInfo.AddListBack(back02_02,  ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(gateL10, -World.DOX_GATE_R);
    scAreaInfo.AddListAreaObj(gateR02, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R, -0.5f);

    scAreaInfo.AddListAreaObj(obj_obk01Ev, 2.7f, false, true);

    // Start x 9.5 matches the second move-select position from InitDest.
    scAreaInfo.SetPlayer(ply_sy, 9.5f, true, false);
    return scAreaInfo;
  }

  private AreaCtrlProc.AreaInfo GetAreaInfo05() {
    int cntMapFr = 5;
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

    scAreaInfo.AddListBack(back02_03, ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(bkObj02_0303b, -4.0f);
    scAreaInfo.AddListAreaObj(bkObj02_0304b, -1.0f);

    scAreaInfo.AddListAreaObj(bkObj02_0305b, 6.0f);

    scAreaInfo.AddListAreaObj(bkObj02_0306b, 9.0f);

    scAreaInfo.AddListAreaObj(gateL02, World.DOX_GATE_R * -1, -0.5f);
    scAreaInfo.AddListAreaObj(gateR02, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R, -0.5f);

    // The only object in this area given both an x and a y.
    scAreaInfo.AddListAreaObj(obj_ydm01, 0.5f, -1.9f, false, true);

    scAreaInfo.AddListEnemy(enm_yuw01, 6.0f, false, true, true, EnEnm.ChTypes.NAT);
    scAreaInfo.AddListEnemy(enm_usa02, 15.0f, false, false, true, EnEnm.ChTypes.NAT);
    scAreaInfo.AddListEnemy(enm_usa02, 17.0f, false, true, true, EnEnm.ChTypes.BSK);

    // These three enemies are placed relative to SIZE_2MAP, at 8.0, 5.0 and 2.0 before it.
    scAreaInfo.AddListEnemy(enm_kon02, World.SIZE_2MAP - 8.0f, true, true, true, EnEnm.ChTypes.BSK);
    scAreaInfo.AddListEnemy(enm_obk01, World.SIZE_2MAP - 5.0f, false, true, true, EnEnm.ChTypes.COW);
    scAreaInfo.AddListEnemy(enm_kon02, World.SIZE_2MAP - 2.0f, true, false, true, EnEnm.ChTypes.NAT);

    scAreaInfo.SetPlayer(ply_sy, -1.0f, true, true);
    return scAreaInfo;
  }
  private AreaCtrlProc.AreaInfo GetAreaInfo06() {
    int cntMapFr = 6;
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.batl, AreaCtrlProc.AreaWeathers.Outdoor);

    scAreaInfo.AddListBack(back02_03, ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(bkObj02_0301b, -2.0f);
    scAreaInfo.AddListAreaObj(bkObj02_0302b, 0.0f);
    scAreaInfo.AddListAreaObj(bkObj02_0305b, 7.0f);
    scAreaInfo.AddListAreaObj(bkObj02_0305b, 8.5f, -0.5f);


    // Three overlapping copies just left of the area's midpoint (half of GetMRMCPosX), the middle
    // one lowered by 0.5.
    scAreaInfo.AddListAreaObj(bkObj02_0302b, GetMRMCPosX(cntMapFr) * 0.5f - 1.0f);
    scAreaInfo.AddListAreaObj(bkObj02_0302b, GetMRMCPosX(cntMapFr) * 0.5f - 0.6f, -0.5f);
    scAreaInfo.AddListAreaObj(bkObj02_0302b, GetMRMCPosX(cntMapFr) * 0.5f - 0.2f);

    // Positioned back from the right edge, so they follow the area length rather than fixed x
    // values.
    scAreaInfo.AddListAreaObj(bkObj01_16Ov, GetMRMCPosX(cntMapFr) - 15.0f, -3.1f);
    scAreaInfo.AddListAreaObj(bkObj01_16Ov, GetMRMCPosX(cntMapFr) -  5.0f, -3.5f);
    scAreaInfo.AddListAreaObj(bkObj01_16ActOv, GetMRMCPosX(cntMapFr) + 2.8f, -2.7f);

    scAreaInfo.AddListAreaObj(bkKnk01_ov, GetMRMCPosX(cntMapFr) + 5.0f);

    scAreaInfo.AddListAreaObj(bkMagroS, 0.8f);

    scAreaInfo.AddListAreaObj(gateL02, World.DOX_GATE_R * -1 , -0.5f);
    scAreaInfo.AddListAreaObj(gateR02, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R, -0.5f);

    scAreaInfo.AddListEnemy(enm_yuw01, 6.5f, false, true, true, EnEnm.ChTypes.BSK);

    // enm_usa02B is added without a ChTypes argument, unlike the other enemies here.
    scAreaInfo.AddListEnemy(enm_usa02B, World.SIZE_1MAP - 2.5f, false, false, true);
    scAreaInfo.AddListEnemy(enm_usa02B, World.SIZE_1MAP + 4.5f, false, true, true);
    scAreaInfo.AddListEnemy(enm_usa02B, World.SIZE_2MAP, false, false, true);

    scAreaInfo.AddListEnemy(enm_yuw01, World.SIZE_3MAP + 0.5f, false, true, true, EnEnm.ChTypes.BSK);

    scAreaInfo.AddListEnemy(enm_yuw01, GetMRMCPosX(cntMapFr) - 1.5f, false, false, true, EnEnm.ChTypes.NAT);

    scAreaInfo.SetPlayer(ply_sy, -1.0f, true, true);
    return scAreaInfo;
  }
  // Shop
  private AreaCtrlProc.AreaInfo GetAreaInfo07() {
    int cntMapFr = 7;
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.safe, AreaCtrlProc.AreaWeathers.Outdoor);

    scAreaInfo.AddListBack(back02_03, ListMapSize[cntMapFr] );

    // Both objects sit beyond the right edge, 5.4 and 4.75 past GetMRMCPosX.
    scAreaInfo.AddListAreaObj(bkObj02_0307, GetMRMCPosX(cntMapFr) + 5.4f);
    scAreaInfo.AddListAreaObj(bkObj02_0308, GetMRMCPosX(cntMapFr) + 4.75f);

    scAreaInfo.AddListAreaObj(bkObj01_16Ov,  14.5f, -2.6f);
    scAreaInfo.AddListAreaObj(bkObj01_16Ov,  15.5f, -2.5f);

    scAreaInfo.AddListAreaObj(bkKnk01_ud, -2.5f);
    scAreaInfo.AddListAreaObj(bkKnk01_ud, -3.0f);
    scAreaInfo.AddListAreaObj(bkKnk01_ud,  3.5f, -1.47f);
    scAreaInfo.AddListAreaObj(bkKnk01_ud,  4.0f);
    scAreaInfo.AddListAreaObj(bkKnk01_ud,  9.0f, -1.47f);

    scAreaInfo.AddListAreaObj(bkKnk01_ov, -1.0f);
    scAreaInfo.AddListAreaObj(bkKnk01_ov, 13.5f);

    scAreaInfo.AddListAreaObj(gateL02, World.DOX_GATE_R * -1, -0.5f);
    scAreaInfo.AddListAreaObj(gateR02, GetMRMCPosX(cntMapFr) + World.DOX_GATE_R, -0.5f);

    scAreaInfo.AddListAreaObj(bkObjUpDwnGwd, World.SIZE_1MAP);

    // While the Maya value is below EVTVAL_GOURYU and stage 2 is not cleared, obj_ttEv is placed
    // at 2.5. Otherwise the nested checks decide whether it appears at all.
    if(EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Maya) < MYEvCtrl.EVTVAL_GOURYU  && (!EventListAll.FlagStg2Clr)) {
      scAreaInfo.AddListAreaObj(obj_ttEv, 2.5f , true, true);  //鳥さん
    }
    else {

      // Requires GetYkwOut to return true and TTouhu to differ from EVTVAL_KAIZOKU. If either
      // fails, obj_ttEv is not placed.
      if(TTEvCtrl.GetYkwOut() && EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA07.TTouhu) != TTEvCtrl.EVTVAL_KAIZOKU) {
        // An Amn value of 0 gives x 5.5. Any other value gives position (1.6, 1.7).
        if(EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) == 0) {
          scAreaInfo.AddListAreaObj(obj_ttEv, 5.5f , true, true);  //鳥さん
        }
        else
        {
          scAreaInfo.AddListAreaObj(obj_ttEv, 1.6f, 1.7f , true, true);  //鳥さん
        }
      }
    }


    scAreaInfo.AddListAreaObj(obj_ykw01Ev, 1.5f);  //ユキワラビー

    scAreaInfo.AddListAreaObj(obj_usa02Ev, 11.5f);  //海中ウサギ

    scAreaInfo.SetPlayer(ply_sy, -1.0f, true, true);
    return scAreaInfo;
  }
  //クム
  private AreaCtrlProc.AreaInfo GetAreaInfo08() {
    int cntMapFr = 8;
    // The only area here using AbsSunny weather.
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.rest, AreaCtrlProc.AreaWeathers.AbsSunny);

    scAreaInfo.AddListBack(back02_04, ListMapSize[cntMapFr] );

    // These objects and the next two are added with no position arguments.
    scAreaInfo.AddListAreaObj(bkObj02_0401);
    scAreaInfo.AddListAreaObj(bkObj02_0402);
    scAreaInfo.AddListAreaObj(bkObj02_0403);
    scAreaInfo.AddListAreaObj(bkObj02_0404);

    scAreaInfo.AddListAreaObj(bkFire01);

    scAreaInfo.AddListAreaObj(bkF8E);

    // Only a left gate, which matches the null right destination in this area's transition entry.
    scAreaInfo.AddListAreaObj(gateL02, World.DOX_GATE_R * -1);
    scAreaInfo.AddListAreaObj(obj_kum01Ev, -1.0f, false, false);  //クムメーター

    // Exactly one of the two obj_amn variants is placed, at the same spot, chosen by the stage 5
    // clear flag.
    if(EventListAll.FlagStg5Clr) {
      scAreaInfo.AddListAreaObj(obj_amn03, 9.0f, -0.78f, true, false);  //アマノ3
    } else {
      scAreaInfo.AddListAreaObj(obj_amn02, 9.0f, -0.78f, true, false);  //アマノ2
    }

    // Requires equality, so Nb values above or below EVTVAL_END_KUM leave obj_nb out.
    if(EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA07.Nb) == NbCtrl.EVTVAL_END_KUM) {
      scAreaInfo.AddListAreaObj(obj_nb, 16.9f, -1.65f, true, false);  //ナべさん
    }

    scAreaInfo.AddListAreaObj(obj_kum02, 16.0f, true, false);  //クム

    scAreaInfo.SetPlayer(ply_sy, 11.0f, 0.36f, true, true);
    return scAreaInfo;
  }
  //みやちゃんAREA MIYA
  private AreaCtrlProc.AreaInfo GetAreaInfo09() {
    int cntMapFr = 9;
    // The only area here built as a boss area with Snowstorm weather.
    AreaCtrlProc.AreaInfo scAreaInfo = new AreaCtrlProc.AreaInfo(AreaCtrlProc.AreaKinds.boss, AreaCtrlProc.AreaWeathers.Snowstorm);

    // The only area here that sets an encounter kind, switching all encounters off.
    scAreaInfo.SetEncKind(AreaCtrlProc.AreaEncKinds.offAll);

    scAreaInfo.AddListBack(back02_05, ListMapSize[cntMapFr] );

    scAreaInfo.AddListAreaObj(obj2BossGim);
    scAreaInfo.AddListAreaObj(obkPweFr, -1.5f, -0.8f, true, false);

    // A single enemy at x 0, with no character type given.
    scAreaInfo.AddListEnemy(enm_gnd, 0f, true, true, false);
    scAreaInfo.SetPlayer(ply_sy, 0f, -0.3f, true, true);
    return scAreaInfo;
  }
  /// <summary>
  /// Rebuilds the current local area reported by AreaCtrlProc.AreaNumLocal.
  /// </summary>
  public void UpdateAreaInfo() {
    UpdateAreaInfo(AreaCtrlProc.AreaNumLocal);
  }

  /// <summary>
  /// Only areas 0, 1, 4, 7 and 8 are rebuilt; their getters are the ones that read save values or
  /// clear flags. Any other number leaves the list unchanged. Each slot is overwritten in place at
  /// ConvAreaIndex(area).
  /// </summary>
  public void UpdateAreaInfo(int area) {
    if(area == 0) {
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo00();
    }

    if(area == 1) {
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo01();
    }

    if(area == 4) {
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo04();
    }

    if(area == 7) {
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo07();
    }

    if(area == 8) {
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(area)] = GetAreaInfo08();
    }
  }

		public void UpdateAreaInfoAll() {
			// v is post-incremented on each line, so the getters map to local areas 0 to 9 in
			// order. Every slot is overwritten, so the list must already hold the entries InitArea
			// appended.
			int v = 0;

      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo00();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo01();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo02();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo03();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo04();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo05();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo06();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo07();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo08();
      scAreaCtrl.ListAreaInfo[ConvAreaIndex(v++)] = GetAreaInfo09();
    }
}
