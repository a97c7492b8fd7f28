/*
 * Builds every stage prefab from text. Table rows give each name a kind letter plus components,
 * child parts and field=value settings, and Fields adds settings whenever a given component is
 * added. Fill parses Table into specs, then assigns each public GameObject field declared on every
 * StageDataBase under the controller by looking up its name in the table. Get builds each named
 * prefab once and caches it in made; Build shapes the object by kind, adds components, then
 * applies settings through Set, which may call back into Build, Get, Range or Efc. Fill must run
 * first, since Build and Enemy read specs, made and player.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// ステージ 1～5 のプレハブ（StageData01～05 のインスペクタ欄とプレハブファイルの代わり）
// 部品表（Table）と *Ctrl ごとのプレハブ欄（Fields）だけで組む。ゲームのルールは持たない。
public static class StagePrefabs
{
    // 種類 名前… または 種類 名前 部品… 欄=値…
    //  B=背景（同期の親 BackB/BackC を子に） O=置物 Ob=背景Bと動く置物 W=壁 T=足場
    //  G0/G1/G2=ゲート左/中/右（n:バトル中は使えない） E=イベント・人物（話しかける範囲つき） E0=範囲なし
    //  N=敵 K=ボス（ObjBoss・ObjEvent つき） P=部品を並べただけのプレハブ、/子の名前:部品,… で子をつける
    // 欄=値：layer=層の名前 p=近接攻撃 c=飛び道具 s=効果音 i=挿し絵 g=闘志の絵 a=絵 S=影の子 R=話しかける範囲の子 C=絵の子
    //        ^名前=表の名前で組んだ子 名前=表のプレハブ それ以外は値（列挙・数・真偽）
    static readonly string[] Table = {
        "B back01_00 back01_01 back01_10 back01_20 back01_30 back02_00 back02_01 back02_02 back02_03 back02_04 back02_05",
        "B back03_00 back03_01 back03_02 back03_03 back03_04 back03_05 back03_06 back04_00 back04_01 back04_02 back04_03 back04_04 back04_05",
        "B back05_00 back05_01 back05_02 back05_10 back05_11 back05_20 back05_30",
        "O bkObj01_02 bkObj01_03 bkObj01_11 bkObj01_12 bkObj01_13 bkObj01_14 bkObj01_15 bkObj01_16Ud bkObj01_16Ov bkObj01_16ActOv bkObj01_17 bkObj01_18",
        "O bkObj01_19 bkObj01_22 bkObj01_23 bkObj01_31 bkObj01_40 bkObj02_0101 bkObj02_0102 bkObj02_0103 bkObj02_0104 bkObj02_0307 bkObj02_0308",
        "O bkObj02_0401 bkObj02_0402 bkObj02_0403 bkObj02_0404 bkObj03_0101 bkObj03_0102o bkObj03_0102u bkObj03_0102yu bkObj03_0103o bkObj03_0103u1",
        "O bkObj03_0103u2 bkObj03_0103u3 bkObj03_0104 bkObj03_0105 bkObj03_0106 bkObj03_0201 bkObj03_0201ns bkObj03_0202 bkObj03_0203",
        "O bkObj03_0301 bkObj03_0401 bkObj03_0402 bkObj03_0403 bkObj03_0601 bkObj03_0701 bkObj03_0701i bkObj03_0801 bkObj03_0801i bkObj03_0801i2",
        "O bkObj03_1101 bkObj04_0101 bkObj04_0102 bkObj04_0103 bkObj04_0105 bkObj04_0106 bkObj04_0107 bkObj04_0108 bkObj04_0109",
        "O bkObj04_0301 bkObj04_0401 bkObj04_0701 bkObj04_0902 bkObj05_0401 bkObj05_0402 bkObj05_0402ns bkObj05_0403 bkObj05_0601 bkObj05_0701",
        "O bkObj05_0801 bkObj05_0802 bkObj05_0803 bkObj05_0804 bkObj05_0805 bkObj05_0806 bkObj05_1101 bkObj05_1102 bkObj05_1103 bkObj05_1201",
        "O bkObj05_1301 bkObj05_1302 bkObj05_4shu bkObj05_kb bkObjSZisp bkObjUpDwnGwd bkAsgo_Pnk bkAsgo_Vio bkAsgo_Aqa bkHabdTree bkHabdTreeUd bkHand",
        "O bkBTGull bkCrow01 bkCrsA1 bkCrsA2 bkCrsB1 bkCrsB2 bkCrsC1 bkCrsC2 bkF8E bkFire01 bkGryYdm bkIsito bkKks bkKnk01_ov bkKnk01_ud bkMagro",
        "O bkMagroS bkMaguro bkMaguroHide bkMjo bkObk bkPwe bkRis bkSFish bkSim01 bkSonota bkSonota2 bkYuka wnkHead kanban01 azr01",
        "O obj2BossGim ending ending2 obj_ydm01 obj_ydm02 obj_ydm03b gst02",
        "Ob bkObj02_0201b bkObj02_0202b bkObj02_0301b bkObj02_0302b bkObj02_0303b bkObj02_0304b bkObj02_0305b bkObj02_0306b bkObj03_0102uB",
        "W wallObj", "T stepObj01",
        "G0 gateL01 gateL02 gateL10 gateL20", "G1 gateC01 gateC02 gateC03", "G2 gateR01 gateR02 gateR10 gateR20",
        "G0n gateL02_NUB", "G2n gateR02_NUB",
        // 敵
        "N enm_usa01 Usa01Ctrl ObjWDogCrg ObjWStep", "N enm_usa02 Usa02Ctrl ObjWDogCrg ObjWStep", "N enm_usa02B Usa02BCtrl ObjWStep",
        "N enm_usa05 Usa05Ctrl ObjENMSeek ObjWDogCrg ObjWStep", "N enm_usa06 Usa06Ctrl ObjENMSeek ObjWDogCrg ObjWStep",
        "N enm_kon01 Con01Ctrl ObjENMSeek ObjWDogCrg", "N enm_kon02 Con02Ctrl ObjENMSeek ObjWDogCrg", "N enm_dra02 Dra02Ctrl",
        "N enm_obk01 Obk01Ctrl ObjWDogCrg", "N enm_obk02 Obk02Ctrl ObjWDogCrg flagMoveY=true gravityScale=0", "N enm_tya01 Tya01Ctrl gravityScale=6", "N enm_yuw01 Ykw01Ctrl",
        "N enm_pen01 Pen01Ctrl ObjWDogCrg", "N enm_pen04 Pen04Ctrl ObjWGrd", "N enm_smk01 Smk01Ctrl", "N enm_krg01 Crg01Ctrl",
        "N enm_ybg YbgCtrl ObjWDogCrg", "N enm_kit02 Kit02Ctrl ObjENMSeek ObjWDogCrg PerHpNextAI=0.5", "N enm_Ic01 IcCtrl ObjENMSeek ObjWDogCrg ObjWStep",
        "N enm_sik01 Sik01Ctrl", "N enm_sik02 Sik02Ctrl", "N enm_nc01 Nc01Ctrl ObjWDogCrg", "N enm_mag MagCtrl",
        "N enm_mmk01 Nc01Ctrl ObjWDogCrg",      // ミミック：src に専用の *Ctrl がない
        "N mjoE MjoECtrl ObjENMSeek ObjWDogCrg", "N mgrHdp MgrHdpCtrl", "N kbn KbnCtrl",
        "N gndEye GndEyeCtrl gravityScale=0", "N mgrWhl MgrWhlCtrl", "N magParts MagPartsCtrl",
        // ボス
        "K enm_dra01 Dra01Ctrl", "K enm_sz SZCtrl ObjWDogCrg", "K enm_sz02 SZ02Ctrl ObjWDogCrg", "K enm_Inu InuCtrl ObjWRol",
        "K enm_gnd GndCtrl gravityScale=0", "K enm_mgr MgrCtrl gravityScale=0 isTrigger=true", "K enm_dp01 Dp01Ctrl ObjWDogCrg", "K enm_kit KitCtrl ObjWDogCrg",  // マネージャーは壁の向こうまで走り抜ける
        "K enm_spc SpcCtrl ObjWDogCrg", "K enm_mjo MjoCtrl ObjWDogCrg", "K enm_amn Amn2BCtrl ObjWDogCrg ObjWGrd", "K enm_dmk01 Dmk01Ctrl ObjWDogCrg",
        // イベント・人物
        "E obj_amn01 AmnCtrl MoveSelect=true", "E obj_amn02 AmnCtrl typeAmn=CloseUmb MoveSelect=true", "E obj_amn03 AmnCtrl typeAmn=Shark MoveSelect=true",
        "E obj_wnk01 WnkCtrl", "E obj_ydm03 Ydm03Ctrl", "E obj_kum01Ev Kum01EvCtrl", "E obj_kum02 Kum02Ctrl", "E obj_my01Ev MYEvCtrl",
        "E obj_kon01Ev Con01EvCtrl", "E0 obj_kon02Ev Con02EvCtrl", "E obj_Usa01Ev Usa01EvCtrl", "E obj_Usa03Ev Usa03EvCtrl",
        "E obj_Usa04Ev Usa04EvCtrl", "E obj_Usa04_2Ev Usa04EvCtrl FlagAppend=true", "E obj_Usa04bEv Usa04EvCtrl",
        "E obj_usa02Ev Usa02EvCtrl", "E obj_usa05Ev Usa05EvCtrl", "E obj_usa06Ev Usa06EvCtrl", "E obj_Gst01Ev Gst01Ctrl",
        "E obj_ttEv TTEvCtrl", "E obj_ktn01 Ktn01Ctrl", "E zGrass ZGrassCtrl BackActive=true", "E zGrass2 ZGrassCtrl BackActive=true", "E usaGrass UsaGrassCtrl BackActive=true",
        "E obj_obkPwe ObkPweEvCtrl", "E obj_ekin EkinEvCtrl", "E obj_oss OssCtrl", "E obj_oss02 Oss02Ctrl", "E obj_obk01Ev Obk01EvCtrl",
        "E obj_ykw01Ev Ykw01EvCtrl WaitingAnmCtrl", "E obj_gry01 GryCtrl", "E obj_nb NbCtrl", "E obj_tuno01 Tuno01Ctrl", "E obj_kdm KdmCtrl",
        "E pen01Ev Pen01EvCtrl", "E0 pen01EvN Pen01EvCtrl flagNoEvt=true", "E PenP01 Pen02EvCtrl", "E0 PenP01EvN Pen02EvCtrl flagNoEvt=true",
        "E PenG01 Pen03EvCtrl", "E0 PenG01EvN Pen03EvCtrl", "E rgaEv RgaEvCtrl", "E smk01Ev Smk01EvCtrl", "E dmk01Ev Dmk01EvCtrl",
        "E obj_Nco NcoCtrl", "E obj_mdni MdniCtrl", "E obj_mmk01Ev Mmk01EvCtrl", "E obj_smr SmrCtrl", "E obj_zmk ZmkCtrl",
        "E obj_sru SruCtrl", "E obj_inu02 Inu02Ctrl", "E obj_Ngo NgoCtrl", "E znb01 ZnbCtrl", "E bnd01 Bnd01Ctrl", "E0 bnd02 Bnd02Ctrl",
        "E obj_ido IDCtrl", "E obj_htm HtmCtrl", "E hoEv HoCtrl",
        "E gateSC FlagNoRect=true UseBattle=true",  // 3面エリア2の地面のゲート：エリアのイベント GateSC（↑でカフェ前へ）
        "E bkObj03_0107 MrmsCtrl FlagNoRect=true", "E bkObj04_0104 ElvEvCtrl FlagNoRect=true",  // 妖刀ムラマサ、エレベーター（向きのない置物）
        "E0 obj_nek NekCtrl", "E0 obj_iOT IOTCtrl", "E0 enm_Ic01Ev ICEvCtrl", "E0 obj_kpa KpaCtrl", "E0 obj_ktg KtgCtrl", "E0 enm_spc02 Spc02Ctrl",
        // 仕掛け・部品
        "P obj_kum01 ObjData Rigidbody2D CapsuleCollider2D Animator SpriteRenderer Kum01Ctrl layer=EnemyEfcOnly /basePoint /efcKum01:EfcData,EfcPermCtrl,BoxCollider2D",
        "P obj_kum01M ObjData Rigidbody2D CapsuleCollider2D Animator SpriteRenderer Kum01Ctrl flagMove=true layer=EnemyEfcOnly /basePoint /efcKum01:EfcData,EfcPermCtrl,BoxCollider2D",
        "P obkPweFr ObjData ObjPLSeek Animator Rigidbody2D CapsuleCollider2D SpriteRenderer ObjWStdRun ObkPweFrCtrl",
        "P iotChr ObjData Animator SpriteRenderer IOTChrCtrl",
        "P mgrDiv Rigidbody2D SpriteRenderer MgrDivCtrl myEfc=^divEfc goBody=C",  // 敵にも当たる myEfcP は flagHITEmn の時だけ（使う所なし）
        "P divEfc SpriteRenderer BoxCollider2D EfcData EfcPermCtrl",
        "P gndAtk01 Rigidbody2D BoxCollider2D SpriteRenderer ObjSetEfc GndAtk01Ctrl efcGo=efcGndAtk01",
        "P efcGndAtk01 SpriteRenderer BoxCollider2D EfcData EfcPermCtrl isTrigger=true efcHit=a",  // 落ちる手の当たり（左右なし）
        "P bkSzSp SpriteRenderer bkSzSpCtrl", "P bkRabuka ObjData ObjEvent SpriteRenderer RbkCtrl",  // ラブカ：ダンメモの話に出るだけ（上にいる）
        "P szSpinR SpriteRenderer EfcSzSpinCtrl", "P szSpinL SpriteRenderer EfcSzSpinCtrl flagLeftSpin=true",
        "P dpAura Animator SpriteRenderer DpAuraCtrl", "P fq Animator SpriteRenderer Amn2BFQCtrl", "P mgrHire Animator SpriteRenderer", "P uiDanger UiDangerCtrl goDanger=C go1x1R=C",
    };

    // *Ctrl ごとのプレハブ欄
    static readonly Dictionary<string, string> Fields = new Dictionary<string, string> {
        { "Usa01Ctrl", "sdw=S efcUsa01=p" }, { "Usa02Ctrl", "sdw=S efcUsa01=p" }, { "Usa02BCtrl", "sdw=S efcUsa02B=p" },
        { "Usa05Ctrl", "sdw=S efcUsa01=p" }, { "Usa06Ctrl", "sdw=S efcUsa01=p efcTyk=c" },
        { "Con01Ctrl", "sdw=S efcYukiTama_E=c efcTamaUsa_E=c" }, { "Con02Ctrl", "sdw=S efcBat=p" },
        { "Dra01Ctrl", "sdw=S evRange=R efcYukiTama_E=c efcDra01=p efcDra02=p efcDra03=p seSwingDra=s" },
        { "Dra02Ctrl", "sdw=S efcYukiTama_E=c efcDra01=p efcDra02=p efcDra04=p pictBeam=i efcBeam=p seSwingDra=s" },
        { "SZCtrl", "sdw=S evRangeR=R evRangeL=R efcSZKick=p efcIce_E=p efcIceberg_E=p efcSzEPS=p efcEctPls_E=p pictGain01=g seSwing1=s seSwing2=s seIceberg=s" },
        { "SZ02Ctrl", "sdw=S evRangeR=R evRangeL=R efcSZKick=p efcIce_E=p efcIceberg_E=p pictGain01=g seSwing1=s seSwing2=s seIceberg=s efcKickRing=p efcKickRingL=p efcAtk04=p efcTykSZ=c efcBst=p efcUsa=p efcKsu=p sePiriri=s goSpinR=^szSpinR goSpinL=^szSpinL goBack=bkSzSp" },
        { "Obk01Ctrl", "sdw=S efcUsa01=p efcFB01=c" }, { "Obk02Ctrl", "efcObk02=p pictZan=i" }, { "Tya01Ctrl", "efcTya01=p" },
        { "InuCtrl", "sdw=S evRangeR=R evRangeL=R goIOTChr=iotChr efcInuPunch=p efcInuKick=p efcInuDash=p efcInuBone=c pictGain02=g seSwing1=s" },
        { "Ykw01Ctrl", "sdw=S efcBeam01=p efcYkw02=p efcGain01R=g efcStm01=i" },
        { "GndCtrl", "eyeR=^gndEye eyeL=^gndEye efcInuBone=c efcGndAtk01=gndAtk01 efcGndAtk01s=gndAtk01 pictGndAtk02=i pictGain01=g enm_tya01=enm_tya01" },
        { "GndEyeCtrl", "FlagLeftEye=false" },
        { "Pen01Ctrl", "sdw=S efcPen0101=p efcFB01=c efcBeam01=p efcGain01R=g" }, { "Pen04Ctrl", "sdw=S efcPen0401=p efcGain01R=g" },
        { "MgrCtrl", "goYazirusi=a seExp2=s whl1=^mgrWhl whl2=^mgrWhl whl3=^mgrWhl efcMgrAtk01=p efcMgrTail=p efcMgrHire=p goMgrDiv=mgrDiv goMgrHire=^mgrHire enm_hdp=mgrHdp enm_kbn=kbn uiDangerA=^uiDanger uiDangerB=^uiDanger uiDangerC=^uiDanger" },
        { "MgrHdpCtrl", "efcOrg=c pictGain02=g" },
        { "Smk01Ctrl", "sdw=S efcSmkAtk01=p efcSmkAtk02=p seHammar=s pictGain02=g" }, { "Crg01Ctrl", "sdw=S efcKrgAtk1=p efcKrgSks=p seSwing2=s" },
        { "Dp01Ctrl", "sdw=S evRangeR=R evRangeL=R goAura=^dpAura efcIce_E=p efcIceBig_E=p efcIceBig2_E=p efcIce02_E=p efcIce02Big_E=p efcTrr=c efcTyk=c efcTyk2=c efcTykSP=c efcKick=p efcDpBD=p efcSzEPS=p efcEctPls_E=p efcAura1=p efcAura2=p pictGain01=g pictGain01R=g pictGain02=g seSwing1=s seSwing2=s seIceberg=s" },
        { "YbgCtrl", "sdw=S efcYukiTama=c" },
        { "KitCtrl", "sdw=S evRangeR=R evRangeL=R efcKitAtk1_A=p efcKitAtk1_B=p efcKitAtk2=p efcCutter=c efcSB_R=p efcSB_L=p pictCrg=i pictItt=i pictGain02=g seKitAtk1=s seKitAtk2=s seHSG=s" },
        { "Kit02Ctrl", "sdw=S efcKitAtk1_A=p efcKitAtk1_B=p efcKitAtk2=p efcCutter=c efcSB_R=p efcSB_L=p pictCrg=i pictItt=i pictGain02=g seKitAtk1=s seKitAtk2=s seHSG=s goNum1=C goNum2=C goNum3=C" },
        { "IcCtrl", "sdw=S efcIcAtk01=p efcIcAtk02=p seLockOn=s pictGain02=g" },
        { "SpcCtrl", "sdw=S evRangeR=R goIC=enm_Ic01 efcCS=p efcMto=p efcMtoB_L=p efcMtoB_R=p efcSpcAtk3=p seMto=s seMtoB=s seCS=s seMeido=s" },
        { "Sik01Ctrl", "efcSik01=p efcRed=c efcGain01R=g seShot=s" }, { "Sik02Ctrl", "efcSik01=p efcRed=c efcGain01R=g seShot=s" },
        { "Nc01Ctrl", "sdw=S efcNc01=p efcNc02=p" },
        { "MagCtrl", "eye=^magParts heart1=^magParts heart2=^magParts heart3=^magParts efcMagTail=p efcOrg=c seExp2=s uiDanger=^uiDanger" },
        { "MjoCtrl", "sdw=S evRange=R goAvtSoc=mjoE efcAtk1=p efcAtk2=p efcAtk2L=p efcAtk2R=p efcFrwR=p efcFrwB=p efcCoin=c efcAtk5A=p efcAtk5B=p seKama=s seCoin=s" },
        { "MjoECtrl", "sdw=S efcAtk1=p efcAtk2=p efcAtk2L=p efcAtk2R=p efcFrwR=p efcFrwB=p efcCoin=c efcAtk5A=p efcAtk5B=p seKama=s seCoin=s" },
        { "Amn2BCtrl", "sdw=S evRangeR=R evRangeL=R efcFQ=^fq pictCrg=i efcAmnSls=p efcAmnBkSl=p efcAmnBt_S=p efcAmnBt_M=p efcAmnBt_L=p efcBltSan=p efcBlt=c efcBltW_R=p efcBltW_L=p efcKsBm_R=p efcKsBm_L=p efcKsFlO=c efcKsFlC=c efcUzu=p efcTdr01E=p pictGain01=g pictGain01R=g pictGain02=g pictHl=i seSwing2=s seTdr01=s seSwish=s seShotB=s seShotS=s seShotSSet=s seTyp=s" },
        { "Dmk01Ctrl", "pictGain01=g sdw=S evRangeR=R goYazirusi=a goMgrDiv=mgrDiv goMgrDivGnd=mgrDiv goSmk=enm_smk01 efcOrg=c seShot=s" },
        { "KbnCtrl", "efcBeam01C=p efcBeam01R=p efcBeam01L=p" },
        { "ObkPweFrCtrl", "efcPweAtk01=p efcPweAtk02=p pictGain02=g" },
        { "AmnCtrl", "sdw=S" }, { "Kum02Ctrl", "GoIto=C" }, { "Con01EvCtrl", "evRangeR=R" }, { "Usa01EvCtrl", "goDraWing=C evRange=R" },
        { "Usa03EvCtrl", "evRange=R" }, { "Obk01EvCtrl", "uiOsorosi=a" }, { "Ykw01EvCtrl", "goKnk=C goSdw=S" }, { "NbCtrl", "EvRange=R" },
        { "KdmCtrl", "goEvR=R goKk=C" }, { "Pen01EvCtrl", "mySdw=S" }, { "RgaEvCtrl", "EvRangeR=R EvRangeL=R" },
        { "Smk01EvCtrl", "sdw=S" }, { "Dmk01EvCtrl", "sdw=S" },
    };

    // 床を消すエリア（offGnd：3面の 03・06、5面の 03・04・06）の足場：名前 → 既定の y, 幅（推測）
    // 既定の y に置くと上面が床と同じ -2.85。y を指定された所はその分だけ高く・低く、並びの切れ目は穴
    static readonly Dictionary<string, float[]> Floes = new Dictionary<string, float[]> {
        { "bkObj03_0201", new[] { -0.65f, 4.65f } },  // 既定 y は床のあるエリア 01・02 が書く -0.65、幅は続けて並べる間隔 4.65
        { "bkObj03_0601", new[] { 0f, 2.9f } },       // 06 で 0201 の切れ目（18.78～21.68）の真ん中 20.23 に置かれる：その幅の橋
        { "bkObj05_0402", new[] { 0f, 8f } },         // 続けて並べる間隔 7（05 の 0402ns）より少し広く：04 で端の 26.8 に置かれる敵が載る
        { "bkObj05_0403", new[] { 0f, 8f } },         // 0402 と並べて置かれる同じ幅の板
        { "bkObj05_0401", new[] { -2f, 2f } },        // 飛び石：y -2 前後（03）で床の高さ、-4.95（04）は一段下。幅は推測
    };

    /// <summary>
    /// Table name to the rest of its row: the kind alone for name-list rows, or the kind followed
    /// by the remaining words.
    /// </summary>
    static Dictionary<string, string> specs;
    /// <summary>
    /// Prefabs already built by Get, keyed by table name, so every field naming the same entry
    /// receives the same object.
    /// </summary>
    static Dictionary<string, GameObject> made;
    /// <summary>
    /// Player passed to Fill; every enemy copies its PlayerCtrl efcDnf, and every ObjWDogCrg holder
    /// copies its reflecter, so it must carry both components.
    /// </summary>
    static GameObject player;

    // StageData01～05 のプレハブ欄をすべて埋める
    public static void Fill(GameObject gameController, GameObject ply_sy)
    {
        // Set first because Build reads it; made and specs are replaced, so a second Fill builds
        // the table prefabs again.
        player = ply_sy;
        made = new Dictionary<string, GameObject>();
        specs = new Dictionary<string, string>();
        foreach (string line in Table)
        {
            string[] w = line.Split(' ');
            // Rows of kind N, K, E, E0 and P describe one prefab each; other rows list many names
            // of one kind. Example: "G2n gateR02_NUB" maps gateR02_NUB to "G2n", and "N enm_tya01
            // Tya01Ctrl gravityScale=6" maps enm_tya01 to "N Tya01Ctrl gravityScale=6". A name
            // repeated later overwrites the earlier row.
            if (Array.IndexOf(new[] { "N", "K", "E", "E0", "P" }, w[0]) < 0)   // 名前を並べただけの行
                for (int i = 1; i < w.Length; i++) specs[w[i]] = w[0];
            else
                specs[w[1]] = w[0] + " " + string.Join(" ", w, 2, w.Length - 2);
        }
        // Inactive children are included, so StageData components are filled whatever their active
        // state.
        foreach (StageDataBase sd in gameController.GetComponentsInChildren<StageDataBase>(true))
        {
            // DeclaredOnly limits this to the fields declared on each concrete StageData type;
            // inherited fields are left untouched. Every such field name must be a table name, or
            // the specs lookup in Build throws KeyNotFoundException.
            foreach (FieldInfo f in sd.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (f.FieldType == typeof(GameObject)) f.SetValue(sd, f.Name == "ply_sy" ? player : Get(f.Name));
        }
        // SZ02 の氷の輪：スピンの点のまわりに LIST_Ksu で並べるだけで、向きでは返さない
        Efc('p', "efcKsu").GetComponent<EfcPermCtrl>().flagIsLR = false;
        // ドッペルの氷柱 SP（SzTykSp）：向きは飛ぶ向きでなくプレイヤーの方、反射や攻撃で消える
        GameObject tykSP = Efc('c', "efcTykSP");
        // These adjustments run after every stage field is filled and change the effect objects
        // returned by Efc.
        tykSP.GetComponent<EfcCollCtrl>().direc = EfcCollCtrl.EnDirec.None;
        // Both names resolve like table words: the game's assembly first, then UnityEngine.
        Add(tykSP, "ObjPLSeek SzTykSpCtrl");
    }

    // 表のプレハブ（名前ごとに一つ）
    static GameObject Get(string name)
    {
        // The first request builds a parentless prefab; nested Get calls for other names during
        // that build are cached before this one is stored.
        if (!made.TryGetValue(name, out GameObject go)) made[name] = go = Build(name, null);
        return go;
    }

    // 表の一行から組む（parent があればその子として）
    static GameObject Build(string name, GameObject parent)
    {
        // Throws KeyNotFoundException for a name missing from the table; word 0 is the kind, and
        // the rest are components, children, layers and settings.
        string[] w = specs[name].Split(' ');
        string kind = w[0];
        // A parent means a '^' reference from Set: the copy becomes that object's own child and is
        // not shared through made.
        GameObject go = parent == null ? Kit.Prefab(name, null) : Kit.Child(parent, name);
        // Settings are gathered from the row and from Fields and applied only after every
        // component and child exists, so Set can find each target field.
        List<string> sets = new List<string>();
        // Only the first letter picks the branch, so Ob shares O, G0n shares G, and E0 shares E; P
        // has no branch and is built from its words alone.
        switch (kind[0])
        {
            case 'B':
                Add(go, "SpriteRenderer");
                Kit.Child(go, "BackB", typeof(BackBCtrl), typeof(SpriteRenderer));
                Kit.Child(go, "BackC", typeof(BackCCtrl), typeof(SpriteRenderer));
                // Name-list rows have no further words, so background, object, wall and step
                // entries return early.
                return go;
            case 'O':
                Add(go, "ObjData SpriteRenderer");
                if (kind == "Ob") go.GetComponent<ObjData>().SyncBack = ObjData.SyncBacks.BackB;
                if (name == "obj2BossGim") Scenes.Wall(go, "floor", NameTag.Ground, 0f, -3.15f, 40f, 0.6f);  // 床なしのボスエリア（2面）の足場
                // A Floes entry gets fl[0] as its default height and a floor strip fl[1] wide; for
                // example, bkObj03_0601 sits at y 0 with a 2.9-wide floor.
                if (Floes.TryGetValue(name, out float[] fl))
                {
                    go.transform.position = new Vector3(0f, fl[0], 0f);
                    Scenes.Wall(go, "floor", NameTag.Ground, 0f, -3.15f, fl[1], 0.6f);
                }
                return go;
            case 'W':
            case 'T':
                Add(go, "ObjData BoxCollider2D");
                // Walls become 1 by 12 boxes at y 0; steps become 3 by 0.3 boxes at y 0.85.
                go.tag = kind == "W" ? NameTag.Wall : NameTag.StepObj;
                go.GetComponent<BoxCollider2D>().size = kind == "W" ? new Vector2(1f, 12f) : new Vector2(3f, 0.3f);
                go.transform.position = new Vector3(0f, kind == "W" ? 0f : 0.85f, 0f);
                return go;
            case 'G':
                // The digit after G gives the gate position, and a trailing n marks a gate that
                // cannot be used in battle: "G2n" gives 2 and true.
                return Gate(go, kind[1] - '0', kind.EndsWith("n"));
            case 'E':
                // 自分の当たり（OnTrigger でプレイヤーに気づく人物のため）
                Add(go, "ObjData ObjEvent ObjPLSeek Animator SpriteRenderer BoxCollider2D");
                // A trigger, so the person senses the player without blocking movement.
                go.GetComponent<BoxCollider2D>().isTrigger = true;
                go.GetComponent<BoxCollider2D>().size = new Vector2(1.5f, 2f);
                go.transform.position = new Vector3(0f, -2.05f, 0f);
                // E and E0 both continue to the word loop; they differ only in whether a default
                // talk range is added afterwards.
                break;
            case 'N':
            case 'K':
                Add(go, "ObjData EnemyCtrl ObjPLSeek Animator Rigidbody2D CapsuleCollider2D SpriteRenderer ObjWStdRun ObjWAtk" + (kind == "K" ? " ObjBoss ObjEvent" : ""));
                // Enemy reads player, so Fill must have set it. The boss default PerHpNextAI=0.5
                // is queued before the row's own field=value words, which are appended later and
                // therefore override it.
                Enemy(go);
                // ボスの 2ndAIへのHP割合 0.5：SZ02・アマネの 状態変化2体力（MAX_HP_2A）が MAX_HP の半分
                if (kind == "K") sets.Add("PerHpNextAI=0.5");
                break;
        }
        for (int i = 1; i < w.Length; i++)
        {
            // "/name" adds a plain child; "/name:A,B" adds the child with components A and B, as
            // in /efcKum01:EfcData,EfcPermCtrl,BoxCollider2D.
            if (w[i].StartsWith("/"))
            {
                string[] c = w[i].Substring(1).Split(':');
                Add(Kit.Child(go, c[0]), c.Length > 1 ? c[1].Replace(',', ' ') : "");
            }
            else if (w[i].StartsWith("layer=")) go.layer = LayerMask.NameToLayer(w[i].Substring(6));
            else if (w[i].Contains("=")) sets.Add(w[i]);
            else
            {
                // A bare word is a component. Its Fields settings are put at the front of sets, so
                // the row's own field=value words still come later and win on the same field.
                Add(go, w[i]);
                if (Fields.TryGetValue(w[i], out string f)) sets.InsertRange(0, f.Split(' '));
            }
        }
        // 話しかける範囲：欄で持たない人物には一つ
        if (kind == "E" && !sets.Exists(s => s.EndsWith("=R"))) Range(go, "EventRange");
        // Settings apply in list order, and a later one for the same field overwrites an earlier
        // one; the default EventRange is added, only for E rows with no =R setting, before these
        // run.
        foreach (string s in sets) Set(go, s);
        // *Ctrl を持たないイベントの置物：ObjEvent の名前とイベント番号はプレハブの値
        if (name == "gateSC") go.GetComponent<ObjEvent>().Init(NameEObj.GateSCS3A02, Vector2.zero, (int)EventListSt03.EnEventA02.GateSC, true);
        // 置く x をプレハブが持つもの（推測）：ムラマサは基地のアマネ（0.1）と出だしのプレイヤー（2.1）より右
        if (name == "bkObj03_0107") go.transform.position = new Vector3(5f, go.transform.position.y, 0f);
        // Objects with ObjWDogCrg share the player's reflecter, so the player needs ObjWDogCrg
        // whenever such an entry is built.
        ObjWDogCrg dog = go.GetComponent<ObjWDogCrg>();
        if (dog != null) dog.reflecter = player.GetComponent<ObjWDogCrg>().reflecter;
        // 踏まれる敵：足元は原点の 0.8 下（踏まれた時の当たり ObjWStep.Init(0.72, -1.03) の下端が床のまま）
        if (go.GetComponent<ObjWStep>() != null)
        {
            // Moving the collider 0.8 down and the object 0.8 up keeps the body in place: an enemy
            // set to y -2.25 ends at y -1.45 with its collider still centred at -2.25.
            go.GetComponent<CapsuleCollider2D>().offset = new Vector2(0f, -0.8f);
            go.transform.position += new Vector3(0f, 0.8f, 0f);
        }
        return go;
    }

    static void Add(GameObject go, string types)
    {
        // Each space-separated name is looked up among the game's types, then as UnityEngine.name.
        // An empty string, as for a "/name" child, adds nothing; a name found in neither makes
        // MakeGenericMethod in Kit.Add throw.
        foreach (string t in types.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            Kit.Add(go, typeof(GameProc).Assembly.GetType(t) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + t));
    }

    // 欄=値 を自分か子の部品に入れる
    static void Set(GameObject go, string spec)
    {
        // Splits at the first '=': "typeAmn=CloseUmb" gives field typeAmn and value CloseUmb.
        string field = spec.Substring(0, spec.IndexOf('=')), v = spec.Substring(field.Length + 1);
        // Searches the object and all its children, inactive ones included, matching public fields
        // only through GetField; only the first component found with that field is set, then Set
        // returns.
        foreach (Component c in go.GetComponentsInChildren<Component>(true))
        {
            FieldInfo f = c.GetType().GetField(field);
            if (f == null) continue;
            object value;
            // Other field types are parsed: enums by exact member name, everything else by
            // invariant conversion, so "gravityScale=0" gives 0 for a float field and
            // "FlagAppend=true" gives true.
            if (f.FieldType != typeof(GameObject)) value = f.FieldType.IsEnum ? Enum.Parse(f.FieldType, v) : Convert.ChangeType(v, f.FieldType, System.Globalization.CultureInfo.InvariantCulture);
            else if (v == "S") { value = Kit.Child(go, field, typeof(SdwCtrl), typeof(SpriteRenderer)); ((GameObject)value).transform.localPosition = new Vector3(0f, -0.6f, 0f); }
            else if (v == "R") value = Range(go, field);
            else if (v == "C") value = Kit.Child(go, field, typeof(SpriteRenderer));
            else if (v.Length == 1) value = Efc(v[0], field);
            else if (v[0] == '^') value = Build(v.Substring(1), go);
            else value = Get(v);
            // For GameObject fields, the value picks the object. S makes a child named after the
            // field with SdwCtrl at local y -0.6, R makes a talk range, and C makes a plain sprite
            // child. Any other single letter fetches the effect named after the field, as
            // seSwing1=s gives Efc('s', "seSwing1"). ^name builds a private child copy, so
            // whl1..whl3=^mgrWhl give three separate wheels. Anything else is the shared prefab
            // from Get.
            f.SetValue(c, value);
            return;
        }
        // No component declares the field, so a misspelt or misplaced setting fails with the
        // object's name and the spec.
        throw new ArgumentException(go.name + ": " + spec);
    }

    // ゲート：当たりは 1 秒後に GateCtrl が有効にする
    static GameObject Gate(GameObject go, int pos, bool noUseBattle)
    {
        Add(go, "ObjData GateCtrl BoxCollider2D");
        go.transform.position = new Vector3(0f, -1.5f, 0f);
        BoxCollider2D bc = go.GetComponent<BoxCollider2D>();
        bc.isTrigger = true;
        bc.size = new Vector2(1.5f, 3f);
        bc.enabled = false;
        GateCtrl g = go.GetComponent<GateCtrl>();
        g.positionL0C1R2 = pos;
        g.Guide = Kit.Child(go, "Guide", typeof(SpriteRenderer));
        g.gateIcon = Kit.Child(go, "gateIcon", typeof(GateIcCtrl), typeof(SpriteRenderer));
        g.Guide.SetActive(false);
        g.gateIcon.SetActive(false);
        g.NoUseBattle = noUseBattle;
        // Only gates with the n suffix get NMIcon, taken from Scenes.Cached under the key "NMIcon"
        // with a factory for a sprite prefab carrying ObjPLSeek.
        if (noUseBattle) g.NMIcon = Scenes.Cached("NMIcon", () => Kit.Prefab("NMIcon", null, typeof(ObjPLSeek), typeof(SpriteRenderer)));
        return go;
    }

    // 話しかける範囲（Master はこの人物、Guide は出したり消したりする絵）
    static GameObject Range(GameObject go, string name)
    {
        // A 3 by 3 trigger child named after the field; its EventRangeCtrl points back at the
        // person through Master.
        GameObject r = Kit.Child(go, name, typeof(EventRangeCtrl), typeof(BoxCollider2D));
        r.GetComponent<BoxCollider2D>().isTrigger = true;
        r.GetComponent<BoxCollider2D>().size = new Vector2(3f, 3f);
        // 人物の足元に。左右二つ持つものは重ならないように右と左へ（当たりのずれなので、左を向いて反転した人物では左右が入れ替わる）
        r.transform.localPosition = Vector3.zero;
        // Example: evRangeR and EvRangeR give +1.5, evRangeL gives -1.5, and evRange, EventRange
        // and goEvR stay centred because they do not end in RangeR or RangeL.
        r.GetComponent<BoxCollider2D>().offset = new Vector2(name.EndsWith("RangeR") ? 1.5f : name.EndsWith("RangeL") ? -1.5f : 0f, 0f);
        EventRangeCtrl e = r.GetComponent<EventRangeCtrl>();
        e.Master = go;
        // Every range gets the Guide taken from Scenes.Cached under the key "Guide".
        e.Guide = Scenes.Cached("Guide", () => Kit.Prefab("Guide", null, typeof(SpriteRenderer)));
        return r;
    }

    // 敵の体：タグ・層・床の上・ダウン演出（AudioSource つき）・ダウンマーク
    static void Enemy(GameObject go)
    {
        // Runs before the row's words are read, so the ObjWStep step later in Build can still
        // raise the -2.25 height set here.
        go.tag = NameTag.Enemy;
        go.layer = NameLyr.Enemy;
        go.transform.position = new Vector3(0f, -2.25f, 0f);
        go.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        go.GetComponent<CapsuleCollider2D>().size = new Vector2(0.8f, 1.2f);
        go.GetComponent<ObjWStdRun>().existAnmRun = true;
        EnemyCtrl e = go.GetComponent<EnemyCtrl>();
        // efcDnf comes from the player's PlayerCtrl, and BarrierCt comes from Efc with kind 'a',
        // which goes to Scenes.Art.
        e.efcDnf = player.GetComponent<PlayerCtrl>().efcDnf;
        e.ExistAnmRun = true;
        e.BarrierCt = Efc('a', "BarrierCt");
        e.DnfMark = Kit.Child(go, "DnfMark", typeof(DnfMarkCtrl), typeof(SpriteRenderer));
        // The down mark starts hidden.
        e.DnfMark.SetActive(false);
    }

    // 攻撃・効果音・絵のプレハブ（名前ごとに一つ：ゲームシーンのものと共通）
    static GameObject Efc(char kind, string name)
    {
        // Kind 'a' is art from Scenes.Art; every other letter used in the table (p, c, s, i, g) is
        // passed with the name to Scenes.Efc.
        return kind == 'a' ? Scenes.Art(name) : Scenes.Efc(kind, name);
    }
}
