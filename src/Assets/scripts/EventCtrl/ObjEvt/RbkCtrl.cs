using UnityEngine;

/// <summary>
///		ロボ子制御
/// </summary>
public class RbkCtrl : MonoBehaviour {
	// 定数定義

	// 警告表示オフセットY
	private static readonly float OFFSET_Y_MSG = 0.8f;


	// 作業用変数群
	// コンポーネント
	private ObjData objData;
	private ObjEvent objEvent;



	/// <summary>
	///		初回処理
	/// </summary>
	void Start () {
		// コンポーネント取得
		objData = GetComponent<ObjData>();
		objEvent = GetComponent<ObjEvent>();

		// 警告表示オフセットセット
		objData.SetOffsetYMsg(OFFSET_Y_MSG);

		// イベント登録
		objEvent.Init(NameEObj.Rbk);
	}
}
