/*
 * Shows one large image for the chosen equipment slot. Open reactivates the object, moves it to
 * the main camera's X, fetches the EqImgSYCtrl once and draws the image for Eq1 or Eq2. Close
 * deletes that image and deactivates the object.
 */
using UnityEngine;

public class EqImgProc : MonoBehaviour {

	//--------メンバ定数--------
	//表示位置
	private static readonly Vector2 PosBase = new Vector2(3f, 1.7f);

	//--------メンバ変数--------
	//EqIconSYプレハブの格納先
	public GameObject GoEqImgSY;
	private EqImgSYCtrl scEqImgSY;


	//カメラ
	private GameObject goCamera;

	//Open
	public bool Open(EquipProc.EqNums eqNums) {
		bool flagRet = false;

		//非アクティブを戻す
		gameObject.SetActive(true);

		//カメラ取得
		if(goCamera == null) {
			goCamera = Camera.main.gameObject;
		}

		//カメラ位置を考慮した生成
		if(goCamera != null) {
			gameObject.transform.position = new Vector3(goCamera.transform.position.x, transform.position.y, transform.position.z);
			flagRet = OpenSY();
		}

		//生成
		if(flagRet) {
			if(eqNums == EquipProc.EqNums.Eq1) {
				SetImg(SysData.GetEq1());
			} else {
				SetImg(SysData.GetEq2());
			}
		}

		return flagRet;
	}

	//SY定義部のOpen
	private bool OpenSY() {
		bool flagRet = false;

		//参照取得
		if(scEqImgSY == null) {
			scEqImgSY = GoEqImgSY.GetComponent<EqImgSYCtrl>();
			scEqImgSY.Init();
		}

		//戻り値格納
		if(scEqImgSY != null) {
			flagRet = true;
		}

		return flagRet;
	}

	//Close
	public void Close() {
		//画像削除
		DelImg();

		gameObject.SetActive(false);
	}

	//画像をセット
	public void SetImg(int index) {
		//参照取得済みなら
		if(scEqImgSY != null) {
			//画像削除
			DelImg();

			//位置指定で、アイコン生成
			Vector2 posInit = new Vector2(transform.position.x + PosBase.x, transform.position.y + PosBase.y);
			// With the camera at X 10 and the object at Y 0, the image lands at (13, 1.7); the old
			// image is deleted first because the controller tracks only one.
			scEqImgSY.SetImgGO(index, posInit);
		}
	}

	//画像を全削除
	public void DelImg() {
		//参照取得済みなら
		if(scEqImgSY != null) {
			//SYアイコン削除
			scEqImgSY.DelImg();
		}
	}
}
