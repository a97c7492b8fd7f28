/*
 * Registers this character's guide on stage 4 and sets its scenario progress, after lining its
 * shadow up with the facing stored in ObjData. Start runs InitEvent, which calls objEvent.Init
 * only on stage 4, and then runs SetScProginfo on every stage. Update keeps the object facing the
 * player.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///		マネキングＤ制御
/// </summary>
public class Smk01EvCtrl : MonoBehaviour {
	// 定数定義
	// なんかいらないフラグの値
	public static readonly float EVTVAL_FLAGLAST = 3.0f;
	// ガイド用オフセット値
	private static readonly float GUIDE_OFFSET_Y = 1.5f;

	// 警告表示オフセットY
	private static readonly float OFFSET_Y_MSG = 1.5f;


	// 制御用データ
	public GameObject sdw;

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
		objEvent = GetComponent<ObjEvent>();

		// 警告表示オフセットセット
		objData.SetOffsetYMsg(OFFSET_Y_MSG);

		// 影の切り替え
		SdwCtrl sdwCtrl = sdw.GetComponent<SdwCtrl>();
		// The shadow offset and side are set once at start; this script does not update them when
		// the facing changes later.
		sdwCtrl.SetOffsetRightX(-0.07f);
		sdwCtrl.SetLR(objData.FlagLeft);


		// イベント登録
		InitEvent();

		// シナリオデータのセット
		SetScProginfo();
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
		if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
			SetEvent(1);
		}
	}

	/// <summary>
	///		シナリオ情報のセット
	/// </summary>
	private void SetScProginfo() {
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

		// 4面終了判定
		scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(1);	// シナリオ番号

		int scenarioAmn = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA08.Amn);
		int scenarioDmk = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA08.Dmk01);

		// A saved 1 becomes 2 once stage 4 is cleared. A saved 3 (the int is compared with the
		// 3.0f EVTVAL_FLAGLAST) becomes 4 when Amn has reached AmnCtrl.EVTVAL_OOAMANE and Dmk01
		// has reached Dmk01EvCtrl.EVTVAL_FLAGLAST. Other values stay.
		if (EventListAll.FlagStg4Clr && scenario == 1) {
			scenario = 2;
		} else if (scenarioAmn >= AmnCtrl.EVTVAL_OOAMANE && scenarioDmk >= Dmk01EvCtrl.EVTVAL_FLAGLAST &&
			scenario == Smk01EvCtrl.EVTVAL_FLAGLAST) {
			// 5面クリアしたけど全面クリアしてなくても、帰ってくる
			// 但し、アマネをリリースしてないと、あかん
			scenario = 4;
		} 

		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		ガイド・イベント発生用の設定
	/// </summary>
	/// <param name="scenario">シナリオ番号</param>
	private void SetEvent(int scenario) {
		objEvent.Init(NameEObj.Smk01, new Vector2(0, GUIDE_OFFSET_Y), scenario);
	}
}
