/*
 * Sets up three penguins on stage 4 that share this script and are told apart by their exact x
 * position. Only the one at POSX_PENG01 gets a scenario slot and a progress table; the other two
 * are registered by name alone. After registration all three read saved slot 0 and, when it holds
 * 1, switch their animator to the event state with integer 1.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///		ペンギン(イングリド)制御
/// </summary>
public class Pen03EvCtrl : MonoBehaviour {
	// 定数定義
	// ガイド用オフセット値
	private static readonly float GUIDE_OFFSET_Y = 1.5f;

	// 警告表示オフセットY
	private static readonly float OFFSET_Y_MSG = 1.5f;
	/// <summary>
	/// Pen01EvCtrl treats a PenG01 saved value at or above this as reached.
	/// </summary>
	public static readonly int EVTVAL_WIN_MGR = 2;

	// 標準位置情報
	public static readonly float POSX_PENG01 = 0.07f;
	public static readonly float POSX_PENG02 = 3.7f;
	public static readonly float POSX_PENG03 = 5.1f;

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
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	///		初期設定
	/// </summary>
	private void InitEvent() {
		if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
			float posX = transform.position.x;
			// Exact float equality: an object must sit at precisely one of the three POSX values,
			// or no branch registers it.
			if (posX == POSX_PENG01) {
				SetEvent(0);
				SetScProginfo();
			} else if (posX == POSX_PENG02) {
				SetEvent(NameEObj.PenG02);
			} else if (posX == POSX_PENG03) {
				SetEvent(NameEObj.PenG03);
			}
			
			// セットしたシナリオにより、進行状況が「イングリド１」なら
			//	受付止まり状態にする
			if (EventListAll.GetSaveValSc(0) == 1) {
				Animator anim = GetComponent<Animator>();
				anim.SetInteger(AnmTrg.EvtInt, 1);
				anim.SetTrigger(AnmTrg.EvtTrigger);
			}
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
		
		scProgInfo = new ObjEvent.ScProgInfo(3, 4, 4);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(4, 4, 4);
		scProgInfoList.Add(scProgInfo);
		
		scProgInfo = new ObjEvent.ScProgInfo(5, 5, 5);
		scProgInfoList.Add(scProgInfo);
		
		// シナリオプログレス管理
		int scenario = EventListAll.GetSaveValSc(0);	// シナリオ番号

		// プレイヤー最初期に帰ったら
		if (scenario == 0 || scenario == 1) {
			// A saved 0 or 1 turns auto start on. A saved 1 also sets the same animator state that
			// InitEvent sets again after this method returns.
			objEvent.SetAutoStart(true);

			// セットしたシナリオにより、進行状況が「イングリド１」なら
			//	受付止まり状態にする
			if (scenario == 1) {
				Animator animator = GetComponent<Animator>();
				animator.SetInteger(AnmTrg.EvtInt, 1);
				animator.SetTrigger(AnmTrg.EvtTrigger);
			}

		} else if (scenario >= 3 && EventListAll.FlagStg4Clr) {
			// 対策：　全面クリアしてない限りはのこしておくのだ。
			// 　　　　勝ってたら全面クリアしてなくても負かすのだ。
			scenario = 5;
		}
		// Values 3 and up become 5 once stage 4 is cleared. A 2 is never changed, and 0 or 1 are
		// kept so that auto start applies.
		objEvent.SetScProgInfo(scProgInfoList, scenario);
	}

	/// <summary>
	///		ガイド・イベント発生用の設定
	/// </summary>
	/// <param name="scenario">シナリオ番号</param>
	private void SetEvent(int scenario) {
		objEvent.Init(NameEObj.PenG01, new Vector2(0, GUIDE_OFFSET_Y), scenario);
	}

	/// <summary>
	///		ガイド・イベント発生用の設定(シナリオ使用しない用)
	/// </summary>
	/// <param name="name">オブジェクト名</param>
	private void SetEvent(string name) {
		objEvent.Init(name);
	}
}
