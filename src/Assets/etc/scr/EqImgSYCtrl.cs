/*
 * Keeps sixteen image prefabs, indexed 0 to 15 in field order, and instantiates one of them as a
 * child at a given position.
 */
using System.Collections.Generic;
using UnityEngine;

public class EqImgSYCtrl : MonoBehaviour {

	//--------ゲームオブジェクト格納先メンバ変数--------
	//装備画像
	public GameObject eqImg00;
	public GameObject eqImg01;
	public GameObject eqImg02;
	public GameObject eqImg03;
	public GameObject eqImg04;
	public GameObject eqImg05;
	public GameObject eqImg06;
	public GameObject eqImg07;
	public GameObject eqImg08;
	public GameObject eqImg09;
	public GameObject eqImg10;
	public GameObject eqImg11;
	public GameObject eqImg12;
	public GameObject eqImg13;
	public GameObject eqImg14;
	public GameObject eqImg15;
	private List<GameObject> listGOImgSoc;

	private GameObject goImg;

	//Init
	public void Init() {
		if(listGOImgSoc == null) {
			listGOImgSoc = new List<GameObject> {
				eqImg00,
				eqImg01,
				eqImg02,
				eqImg03,
				eqImg04,
				eqImg05,
				eqImg06,
				eqImg07,
				eqImg08,
				eqImg09,
				eqImg10,
				eqImg11,
				eqImg12,
				eqImg13,
				eqImg14,
				eqImg15
			};
		}
	}

	//指定のインデックスでの、状態画像プレハブの格納
	public void SetImgGO(int index, Vector2 pos) {
		// Only the newest instance is kept in goImg and none is removed here, so callers call
		// DelImg first, as EqImgProc.SetImg does; an index of 16 or more draws nothing.
		if(index < listGOImgSoc.Count) {
			//生成をリスト格納
			goImg = Instantiate(listGOImgSoc[index], this.transform);
			goImg.transform.position = pos;
		}
	}

	//生成した状態アイコンプレハブを削除
	public void DelImg() {
		DestroyImmediate(goImg);
	}
}
