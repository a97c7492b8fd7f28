using System.Collections.Generic;
using UnityEngine;

/// <summary>
///		スペース(オスカル)制御
/// </summary>
public class Oss02Ctrl : MonoBehaviour {
	// 定数定義
	// ガイド用オフセット値
	private static readonly float GUIDE_OFFSET_Y = 1.5f;

	// 警告表示オフセットY
	private static readonly float OFFSET_Y_MSG = 1.5f;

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
		if (GameInfo.StageNum == GameInfo.SNum.Stage2) {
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
		scProgInfo = new ObjEvent.ScProgInfo(0, 0, 0);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(1, 1, 1);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(2, 2, 2);
		scProgInfoList.Add(scProgInfo);

		scProgInfo = new ObjEvent.ScProgInfo(3, 3, 3);
		scProgInfoList.Add(scProgInfo);

		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(1);	// シナリオ番号
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		ガイド・イベント発生用の設定
	/// </summary>
	/// <param name="scenario">シナリオ番号</param>
	private void SetEvent(int scenario) {
		objEvent.Init(NameEObj.Oss02, new Vector2(0, GUIDE_OFFSET_Y), scenario);
	}
}
