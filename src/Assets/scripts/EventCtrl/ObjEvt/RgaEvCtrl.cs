/*
 * Registers this character's guide and scenario progress with ObjEvent, choosing the setup from
 * the stage and the local area number. Stage 3 areas 2 and 12 and stage 5 area 9 each build an
 * ordered ScProgInfo table and a saved scenario, which other characters' saved progress may raise
 * or replace. Stage 4 registers without a table. The two range objects are switched off where
 * other characters stand nearby, and Update keeps the object facing the player.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///		リガリルカヤ制御
/// </summary>
public class RgaEvCtrl : MonoBehaviour {
	// 定数定義
	// ガイド用オフセット値
	private static readonly float GUIDE_OFFSET_Y = 1.7f;

	// 警告表示オフセットY
	private static readonly float OFFSET_Y_MSG = 1.7f;

	// リガのカケラゲット判断用
	public static readonly int EVTVAL_KATADUKE = 1;
	/// <summary>
	/// Public values that other controllers compare against this character's saved progress.
	/// </summary>
	public static readonly int EVTVAL_KAIZOKU = 3;
	

	// 制御用データ
	public GameObject EvRangeR;
	public GameObject EvRangeL;

	// 作業用変数群
	// コンポーネント
	private Animator animator;
	private ObjData objData;
	private ObjEvent objEvent;
	private ObjPLSeek objPLSeek;


	/// <summary>
	///		初回処理
	/// </summary>
	void Start () {
		// コンポーネント取得
		animator = GetComponent<Animator>();
		objData = GetComponent<ObjData>();
		objEvent = GetComponent<ObjEvent>();
		objPLSeek = GetComponent<ObjPLSeek>();

		// 警告表示オフセットセット
		objData.SetOffsetYMsg(OFFSET_Y_MSG);

		// イベント登録
		InitEvent();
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
		if (GameInfo.StageNum == GameInfo.SNum.Stage3) {
			// Local areas other than those listed leave Init uncalled for this object.
			if (AreaCtrlProc.AreaNumLocal == 2) {
				SetEvent(0);
				SetScProginfoS3E02();
			} else if (AreaCtrlProc.AreaNumLocal == 12) {
				SetEvent(0);
				SetScProginfoS3E12();
			}
		}
		// These are separate ifs rather than else-ifs, but StageNum can equal only one stage, so
		// at most one block runs.
		if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
			if (AreaCtrlProc.AreaNumLocal == 4) {
				// 山頂のリガはレンジ稼働させない（逆方角にもう一体いるから。）
				EvRangeR.SetActive(false);
				// Both ranges are off here, and SetEvent() registers by name alone.
				EvRangeL.SetActive(false);

				SetEvent();
			} else {
				// 雪山リガにPから話しかけられない。Szに描写させたい。
				//  そのために居合わせ描写OKという数を初期設定より増やす（0）
				objEvent.Init(NameEObj.Rga, new Vector2(0, GUIDE_OFFSET_Y), 0, true);
			}
		}
		if (GameInfo.StageNum == GameInfo.SNum.Stage5) {
			if (AreaCtrlProc.AreaNumLocal == 9) {
				// 左側は、他の子がいるから、レンジ稼働させない
				EvRangeL.SetActive(false);
				SetEvent(1);
				SetScProginfoS5E09();
			}
		}
	}

	/// <summary>
	///		シナリオ情報のセット(S3E02)
	/// </summary>
	private void SetScProginfoS3E02() {
		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(1, 2, 2);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(0);	// シナリオ番号
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}
	/// <summary>
	///		シナリオ情報のセット(S3E12)
	/// </summary>
	private void SetScProginfoS3E12() {
		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
		scProgInfoList.Add(scProgInfo);

		// ArNum12ペンG02芋づるイベント用
		scProgInfo = new ObjEvent.ScProgInfo(2, 3, 3, 1, 1);
		// The only entry built with five arguments; the extra pair belongs to the scenario 2
		// entry.
		scProgInfoList.Add(scProgInfo);


		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(0);	// シナリオ番号

		// Replaces rather than raises: whenever PenP02 is at Pen02EvCtrl.EVTVAL_KAIZOKU (1), the
		// scenario is 2 whatever was saved.
		if (EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA04.PenP02) ==
			Pen02EvCtrl.EVTVAL_KAIZOKU) {
			scenario = 2;
		}

		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}
	private void SetScProginfoS5E09() {
		// ゼンカイザー２のプログレスを取得する
		int scenarioZkz = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Zmk);

		// 状態リストの作成
		List<ObjEvent.ScProgInfo> scProgInfoList = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scProgInfo;
		scProgInfo = new ObjEvent.ScProgInfo(0, 1, 1);
		scProgInfoList.Add(scProgInfo);

		// Zmk progress shapes the table itself: at EVTVAL_WAIT, entry 1 is built as (1, 2, 2)
		// instead of (1, 1, 1).
		if (scenarioZkz == ZmkCtrl.EVTVAL_WAIT) {
			scProgInfo = new ObjEvent.ScProgInfo(1, 2, 2);
		} else {
			scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
		}
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(2, 3, 3);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(3, 3, 3);
		scProgInfoList.Add(scProgInfo);

		// 5面終了判定
		scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(1);	// シナリオ番号

		// Example: a saved 1 with Zmk at EVTVAL_WAIT gives 2. Otherwise any value below 4 becomes
		// 4 once stage 5 is cleared and Zmk has reached EVTVAL_GET_EQ.
		if (scenario == 1 && scenarioZkz == ZmkCtrl.EVTVAL_WAIT) {
			scenario = 2;
		} else if (EventListAll.FlagStg5Clr && scenarioZkz >= ZmkCtrl.EVTVAL_GET_EQ && scenario < 4) {
				scenario = 4;
		}

		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		ガイド・イベント発生用の設定
	/// </summary>
	/// <param name="scenario">シナリオ番号</param>
	private void SetEvent(int scenario) {
		objEvent.Init(NameEObj.Rga, new Vector2(0, GUIDE_OFFSET_Y), scenario);
	}

	/// <summary>
	///		ガイド・イベント発生用の設定
	/// (６面エンディング用・ガイドは名前がちと違うので分けとく)
	/// </summary>
	private void SetEvent() {
		// Used on stage 4, local area 4; registers by name only, with no guide offset or scenario
		// slot.
		objEvent.Init(NameEObj.Rga);
	}
}
