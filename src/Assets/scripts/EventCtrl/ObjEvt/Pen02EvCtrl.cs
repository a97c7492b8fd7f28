/*
 * Registers one of two penguin guides with ObjEvent on stage 4, choosing by the object's x
 * position, and gives each its own progress table and saved scenario slot. Other controllers read
 * the public EVTVAL values to compare against this object's saved progress. With flagNoEvt set,
 * Start skips registration, and Update keeps the object facing the player instead.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///		ペンギン(ざわきげん)制御
/// </summary>
public class Pen02EvCtrl : MonoBehaviour {
	// 定数定義
	// ガイド用オフセット値
	private static readonly float GUIDE_OFFSET_Y = 1.5f;

	// 警告表示オフセットY
	private static readonly float OFFSET_Y_MSG = 1.5f;
	/// <summary>
	/// RgaEvCtrl compares the stage 4 PenP02 saved value with EVTVAL_KAIZOKU to force its own
	/// scenario to 2.
	/// </summary>
	public static readonly int EVTVAL_KAIZOKU = 1;
	public static readonly int EVTVAL_GET_RGA = 2;
	public static readonly int EVTVAL_GET_INU = 4;
	public static readonly int EVTVAL_GET_TT = 6;

	// 作業用変数群
	// コンポーネント
	private ObjData objData;
	private ObjPLSeek objPLSeek;
	private ObjEvent objEvent;

	public bool flagNoEvt;

	/// <summary>
	///		初回処理
	/// </summary>
	void Start () {
		// コンポーネント取得
		objData = GetComponent<ObjData>();
		objPLSeek = GetComponent<ObjPLSeek>();
		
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
		// Facing happens only for objects without events; registered objects are never turned by
		// this script.
		if (flagNoEvt) {
			// プレイヤーの位置リクエスト
			objPLSeek.OrientedPlayer();
		}
	}

	/// <summary>
	///		初期設定
	/// </summary>
	private void InitEvent() {
		if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
			// Objects at x 6.4 or more become PenP01 on slot 1 with the Stn table. Anything to the
			// left becomes PenP02 on slot 2 with the Hed table, matching the slot each table
			// reads.
			if (transform.position.x >= 6.4f) {
				SetEvent(1, NameEObj.PenP01);

				SetScProginfoStn();
			} else {
				SetEvent(2, NameEObj.PenP02);

				SetScProginfoHed();
			}
		}
	}

	/// <summary>
	///		シナリオ情報のセット
	/// </summary>
	private void SetScProginfoStn() {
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

		// Only a saved 1 is raised to 2 once stage 4 is cleared; a saved 0 stays 0.
		if (EventListAll.FlagStg4Clr && scenario == 1) {
			scenario = 2;
		} 

		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		シナリオ情報のセット
	/// </summary>
	private void SetScProginfoHed() {
		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(2, 3, 3);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(3, 3, 3);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(4, 5, 5);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(5, 5, 5);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(6, 7, 7);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(7, 7, 7);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(2);	// シナリオ番号
			
		// The Hed table takes the saved value from slot 2 unchanged.
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}


	/// <summary>
	///		ガイド・イベント発生用の設定
	/// </summary>
	/// <param name="scenario">シナリオ番号</param>
	private void SetEvent(int scenario, string name) {
		objEvent.Init(name, new Vector2(0, GUIDE_OFFSET_Y), scenario);
	}
}
