/*
 * Registers this penguin's guide and scenario progress with ObjEvent, picking one of four progress
 * tables from the stage and area when the object starts. Start fetches the components and, unless
 * flagNoEvt is set, sets the message offset and runs InitEvent. InitEvent calls SetEvent and then
 * one SetScProginfo variant. Each variant builds an ordered list of ObjEvent.ScProgInfo entries,
 * reads the saved scenario from slot 1, may raise it from other saved progress, and hands both to
 * objEvent.SetScProgInfo. Update turns the object toward the player every frame, whether or not
 * events were registered.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///		ペンギン(ポルン)制御
/// </summary>
public class Pen01EvCtrl : MonoBehaviour {
	// 定数定義
	// ガイド用オフセット値
	private static readonly float GUIDE_OFFSET_Y = 1.5f;

	// 警告表示オフセットY
	private static readonly float OFFSET_Y_MSG = 1.5f;

	// イングリドベント切り替え用
	public static readonly float EVTVAL_ENG_NEXTSPC = 4.0f;

	// 制御用データ
	public bool flagNoEvt;
	/// <summary>
	/// Shadow object; only the stage 3 branch that matches neither area reads it, so it must be
	/// assigned wherever this object can appear in such an area.
	/// </summary>
	public GameObject mySdw;

	// 作業用変数群
	// コンポーネント
	private ObjData objData;
	private ObjPLSeek objPLSeek;
	private ObjEvent objEvent;



	/// <summary>
	///		初回処理
	/// </summary>
	void Start () {
		// コンポーネント取得
		objData = GetComponent<ObjData>();
		objPLSeek = GetComponent<ObjPLSeek>();
		
		// With flagNoEvt set, objEvent stays unassigned and no table is built, so the object only
		// faces the player.
		if (!flagNoEvt) {
			objEvent = GetComponent<ObjEvent>();

			// 警告表示オフセットセット
			objData.SetOffsetYMsg(OFFSET_Y_MSG);

			// イベント登録
			InitEvent();
		}

	}
	
	// Update is called once per frame
	void Update () {
		// プレイヤーの位置リクエスト
		objPLSeek.OrientedPlayer();
	}

	/// <summary>
	///		初期設定
	/// </summary>
	private void InitEvent() {
		// Stages other than 3 and 4 register nothing. On stage 3, the area equal to the stage's
		// move-target area index uses the Eng table, the area one below it uses Eng2, and every
		// other area uses the Cafe table.
		if (GameInfo.StageNum == GameInfo.SNum.Stage3) {
			if (AreaCtrlProc.AreaNum ==
				MoveSelProc.GetAreaMovePosE(GameInfo.SNum.Stage3).AreaIndex) {
				// 8エリアならイングリド対策のために、（ミドリ出現のセーブ）

				SetEvent(1);
				SetScProginfoEng();
				
			} else if (AreaCtrlProc.AreaNum ==
				MoveSelProc.GetAreaMovePosE(GameInfo.SNum.Stage3).AreaIndex -1) {

				SetEvent(1);
				SetScProginfoEng2();
			
			} else {
				SetEvent(1);
				SetScProginfoCafe();

				// Hides the shadow in the cafe case only; the other branches leave it as it is.
				mySdw.GetComponent<SdwCtrl>().SetOnOff(false);
			}
		} else if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
			SetEvent(1);
			SetScProginfoExp();
		}
	}

	/// <summary>
	///		シナリオ情報のセット
	/// </summary>
	private void SetScProginfoCafe() {
		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
		scProgInfoList.Add(scProgInfo);
		
		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(1);	// シナリオ番号
		// 対策 2:帽子は次行ったほうがいいよ
		if (EventListSt05.GetSaveValSc(
				EventListSt05.EnScenarioA07.Mdn)
					> 0 && scenario < 2) {
			// Only raises: a saved 0 or 1 becomes 2 once the stage 5 Mdn progress is above 0,
			// while a saved 2 stays.
			scenario = 2;
		}
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		シナリオ情報のセット
	/// </summary>
	private void SetScProginfoEng() {
		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(1, 2, 2);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(3, 3, 3);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(1);	// シナリオ番号
		// 対策 1: Gフレは継続だよ
		if (scenario == 0) {
			// 最初期に帰ったならイベント！
			objEvent.SetAutoStart(true);
		}
		// 対策 2: マネージャーけぇい来たらイングリドのシナリオ上げてや・・
		int scenarioPEng = EventListSt04.GetSaveValSc(
				EventListSt04.EnScenarioA05.PenG01);
		// Auto start above is decided from the saved value, before these raises. Example: a saved
		// 0 with PenG01 at EVTVAL_WIN_MGR (2) and Kdm below both book values turns auto start on,
		// and the scenario becomes 3; with Kdm at EVTVAL_BOOKRLS it becomes 4 instead. A saved 4
		// or more is never changed here.
		if (scenarioPEng >= Pen03EvCtrl.EVTVAL_WIN_MGR) {
			int scenarioKdm = EventListSt04.GetSaveValSc(
				EventListSt04.EnScenarioA01.Kdm);
			// 対策 2-1: マネージャが本渡さなかった
			if (scenario < 4 && (scenarioKdm >= KdmCtrl.EVTVAL_BOOKRLS ||
						scenarioKdm == KdmCtrl.EVTVAL_BOOKRLS_B )) {
				scenario = 4;
			} else if (scenario < 3) {
				scenario = 3;
			}
		}
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		シナリオ情報のセット
	/// </summary>
	private void SetScProginfoEng2() {
		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(1, 2, 2);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(3, 4, 4);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(5, 6, 6);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(6, 7, 7);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(7, 7, 7);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(1);	// シナリオ番号

		// 対策 1: グライダ返却完了　はやくて違うからペンをすすめて
		int scenarioGry = EventListSt02.GetSaveValSc(
				EventListSt02.EnScenarioA01.Gry);
		// A saved 2 moves to 3 only while Gry is at EVTVAL_WAITCOM. Otherwise any value below 5
		// jumps to 5 once stage 5 is cleared and Gry is at EVTVAL_COMP.
		if (scenario == 2 && scenarioGry == GryCtrl.EVTVAL_WAITCOM) {
			scenario = 3;
			// 対策 2: 全面クリアしたら高飛びやクーラーボックスは遅れない
		} else if (scenario < 5 && EventListAll.FlagStg5Clr && scenarioGry == GryCtrl.EVTVAL_COMP) {
				scenario = 5;
		}
			
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		シナリオ情報のセット
	/// </summary>
	private void SetScProginfoExp() {
		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(1);	// シナリオ番号
		// 対策：　グライダー完了終わったからすすめて
		if (scenario < 2 && EventListAll.FlagStg4Clr) {
			// Only raises: any saved value below 2 becomes 2 once stage 4 is cleared.
			scenario = 2;
		} 
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		ガイド・イベント発生用の設定
	/// </summary>
	/// <param name="scenario">シナリオ番号</param>
	private void SetEvent(int scenario) {
		// All four tables are registered under the same name and scenario slot 1, the same slot
		// each table method reads with GetSaveValSc(1).
		objEvent.Init(NameEObj.Pen01, new Vector2(0, GUIDE_OFFSET_Y), scenario);
	}
}
