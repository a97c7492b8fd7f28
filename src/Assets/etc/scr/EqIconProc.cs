/*
 * Shows equipment icons through the EqIconSYCtrl on GoEqIconSY, in one of three modes. Open stores
 * the mode, reactivates the object and fetches the controller. Meun and EqChange move the object
 * to the main camera's X, and Meun then draws both equipped icons. ShiftUI instead draws one
 * jumping icon near the player and plays a sound. While in ShiftUI, Update watches the
 * controller's FlagEndShift and calls Close, which deletes every icon and deactivates the object.
 */
using UnityEngine;

public class EqIconProc : MonoBehaviour {

	//--------メンバ定数--------
	//アイコン生成位置
	private static readonly Vector2 PosMenu = new Vector2(-2.9f, 2.4f);
	private static readonly Vector2 PosEqChange = new Vector2(1.2f, 1.05f);
	/// <summary>
	/// Extra Y for the second Meun icon: with the object at (0, 0), Eq1 sits at (-2.9, 2.4) and Eq2
	/// at (-2.9, 1.8).
	/// </summary>
	private static readonly float POSY_PLUS_EC_EQ2 = -0.6f;

	//--------メンバ定義--------
	//モード
	public enum Modes {
		Meun, EqChange, ShiftUI,
	}

	//--------メンバ変数--------
	//EqIconSYプレハブの格納先
	public GameObject GoEqIconSY;
	public GameObject SEShiftEq;
	private EqIconSYCtrl scEqIconSY;

	//カメラ
	private GameObject goCamera;

	//モード
	private Modes thisMode;

	private void Update() {
		//Modeがシフトで、フラグが立ったらClose
		if(thisMode == Modes.ShiftUI && scEqIconSY.FlagEndShift) {
			Close();
		}
	}

	//Open
	public bool Open(Modes mode) {
		bool flagRet = false;

		//モード格納
		thisMode = mode;

		//非アクティブを戻す
		gameObject.SetActive(true);

		//UIオープン別処理
		if(thisMode == Modes.ShiftUI) {
			flagRet = SetEqShift();

			//SE生成
			Instantiate(SEShiftEq, gameObject.transform.parent);
		} else {
			//カメラ取得
			if(goCamera == null) {
				goCamera = Camera.main.gameObject;
			}

			//カメラ位置を考慮した生成
			if(goCamera != null) {
				// Only X follows the camera; Y and Z keep the object's own values, and all icon
				// offsets are added to this position.
				gameObject.transform.position = new Vector3(goCamera.transform.position.x, transform.position.y, transform.position.z);
				flagRet = OpenSY();
			}

			//メニュー画面なら初回アイコンセット
			if(flagRet && thisMode == Modes.Meun) {
				SetIcon();
			}
		}

		return flagRet;
	}

	//Openすると同時に、アイコンをセット
	private bool SetEqShift() {
		bool flagRet = OpenSY();

		if(flagRet) {
			SetIconShift();
		}

		return flagRet;
	}

	//SY定義部のOpen
	private bool OpenSY() {
		bool flagRet = false;

		//参照取得
		if(scEqIconSY == null) {
			// Fetched and initialised only once; later Opens reuse the cached controller, so its
			// prefab list is built on the first call alone.
			scEqIconSY = GoEqIconSY.GetComponent<EqIconSYCtrl>();
			scEqIconSY.Init();
		}

		//戻り値格納
		if(scEqIconSY != null) {
			flagRet = true;
		}

		return flagRet;
	}

	//Close
	public void Close() {
		//イレギュラーに備えMode戻す
		thisMode = Modes.Meun;

		//SYに渡したものを削除
		DelAllIcon();

		gameObject.SetActive(false);
	}

	//アイコンを都度変更(装備チェンジ時限定、メニュー以外)
	public void MoveEqChange(EquipProc.EqNums eqNums) {
		thisMode = Modes.EqChange;

		if(eqNums == EquipProc.EqNums.Eq1) {
			SetIcon(SysData.GetEq1());
		} else {
			SetIcon(SysData.GetEq2());
		}
	}

	//アイコンを都度変更(メニュー限定)
	public void MoveMenu() {
		thisMode = Modes.Meun;

		SetIcon();
	}

	//アイコンをセット
	private void SetIcon() {
		//参照取得済みなら
		if(scEqIconSY != null) {
			//SYアイコン削除
			scEqIconSY.DelAllIcon();

			//位置指定で、アイコン生成
			Vector2 posInit = new Vector2(transform.position.x + PosMenu.x, transform.position.y + PosMenu.y);
			scEqIconSY.SetIconGO(SysData.GetEq1(), posInit);

			//位置指定で、アイコン生成
			posInit = new Vector2(transform.position.x + PosMenu.x, transform.position.y + PosMenu.y + POSY_PLUS_EC_EQ2);
			scEqIconSY.SetIconGO(SysData.GetEq2(), posInit);
		}
	}
	/// <summary>
	/// Uses the controller's single info slot, so it replaces the earlier info icon but leaves Meun
	/// icons in place; with the object at (0, 0) it lands at (1.2, 1.05).
	/// </summary>
	public void SetIcon(int index) {
		//参照取得済みなら
		if(scEqIconSY != null) {
			//位置指定で、アイコン生成
			Vector2 posInit = new Vector2(transform.position.x + PosEqChange.x, transform.position.y + PosEqChange.y);
			scEqIconSY.SetIconGOForInfo(index, posInit);
		}
	}

	//シフト用アイコンのセット
	private void SetIconShift() {
		//参照取得済みなら
		if(scEqIconSY != null) {
			//SYアイコン格納に、装備切り替え専用メソッド
			scEqIconSY.SetIconGOForShift(SysData.GetEq1());
		}
	}

	//アイコンを全削除(SYごと)
	public void DelAllIcon() {
		//参照取得済みなら
		if(scEqIconSY != null) {
			//SYアイコン削除
			scEqIconSY.DelAllIcon();
		}
	}

}
