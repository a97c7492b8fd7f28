/*
 * Holds sixteen icon prefabs and instantiates them as children, either into a list that grows
 * until DelAllIcon or into one info slot that each new info icon replaces. For the shift display,
 * SetIconGOForShift puts the info icon above the tagged player and starts two timers. Update then
 * raises it, keeps it at the player's X and Z, and sets FlagEndShift when the longer timer runs
 * out.
 */
using System.Collections.Generic;
using UnityEngine;

public class EqIconSYCtrl : MonoBehaviour {

	//--------メンバ定数--------
	//プレイヤーからのY軸
	private static readonly float OFFSETY_FROM_PL = 1.6f;
	public static readonly float TIME_JUMP = 0.2f;
	public static readonly float TIME_JUMPUP = 0.1f;
	private static readonly float POSY_JUMP = 0.6f;

	//--------ゲームオブジェクト格納先メンバ変数--------
	//装備アイコン
	public GameObject eqIcon00;
	public GameObject eqIcon01;
	public GameObject eqIcon02;
	public GameObject eqIcon03;
	public GameObject eqIcon04;
	public GameObject eqIcon05;
	public GameObject eqIcon06;
	public GameObject eqIcon07;
	public GameObject eqIcon08;
	public GameObject eqIcon09;
	public GameObject eqIcon10;
	public GameObject eqIcon11;
	public GameObject eqIcon12;
	public GameObject eqIcon13;
	public GameObject eqIcon14;
	public GameObject eqIcon15;
	private List<GameObject> listGOIconSoc;

	//インフォメーション装備アイコン
	private GameObject GOIconEqInfo;

	//プレイヤー
	private Transform tfPlayer;

	//タイマー
	private float timerJump;
	private float timerJumpUp;
	//初期Y
	private float posYInit;

	//Getter
	public bool FlagEndShift { get; private set; }

	//アイコンを格納するリスト
	private List<GameObject> listGOIcon = new List<GameObject>();

	private void Update() {
		//ジャンプ処理
		if(timerJump > 0f) {
			//ジャンプ時間更新
			timerJump -= Time.deltaTime;
			// timerJumpUp drives the rise and timerJump the whole display: starting from 0.1 and
			// 0.2 s, the icon climbs from posYInit to posYInit + 0.6 over the first 0.1 s (+0.3 at
			// 0.05 s), then holds there for the last 0.1 s.
			timerJumpUp -= Time.deltaTime;

			if(timerJumpUp <= 0f) {
				//マイナス回避
				timerJumpUp = 0f;
			}

			//参照取得
			if(tfPlayer != null) {
				//ジャンプ位置更新
				float posY = posYInit + POSY_JUMP - (POSY_JUMP * (timerJumpUp / TIME_JUMPUP));
				GOIconEqInfo.transform.position = new Vector3(tfPlayer.position.x, posY, tfPlayer.position.z);
			}

			//時間終了
			if(timerJump <= 0f) {
				//マイナス回避
				timerJump = 0f;

				//フラグ格納
				FlagEndShift = true;
			}

		}
	}

	//Init
	public void Init() {
		if(listGOIconSoc == null) {
			// List order fixes the index, so index n picks eqIcon0n or eqIcon1n; the list is built
			// only once.
			listGOIconSoc = new List<GameObject> {
				eqIcon00,
				eqIcon01,
				eqIcon02,
				eqIcon03,
				eqIcon04,
				eqIcon05,
				eqIcon06,
				eqIcon07,
				eqIcon08,
				eqIcon09,
				eqIcon10,
				eqIcon11,
				eqIcon12,
				eqIcon13,
				eqIcon14,
				eqIcon15
			};
		}
	}

	//指定のインデックスでの、状態アイコンプレハブの格納
	public void SetIconGO(int index, Vector2 pos) {
		// An index of 16 or more adds nothing; either way any running jump stops, and FlagEndShift
		// keeps its previous value.
		if(index < listGOIconSoc.Count) {
			//生成をリスト格納
			listGOIcon.Add(Instantiate(listGOIconSoc[index], this.transform));
			listGOIcon[listGOIcon.Count - 1].transform.position = pos;
		}

		//ジャンプタイムを0に
		timerJump = 0f;
	}
	public bool SetIconGOForInfo(int index, Vector2 pos) {
		bool flagRet = true;

		if(index < listGOIconSoc.Count) {
			//生成物が存在している際
			if(GOIconEqInfo != null) {
				DestroyImmediate(GOIconEqInfo);
			}

			//生成をリスト格納
			GOIconEqInfo = Instantiate(listGOIconSoc[index], this.transform);
			GOIconEqInfo.transform.position = pos;
		} else {
			flagRet = false;
		}

		//ジャンプタイムを0に
		timerJump = 0f;

		return flagRet;
	}
	public void SetIconGOForShift(int index) {
		//プレイヤーの位置を取得
		GameObject goPlayer = GameObject.FindGameObjectWithTag(NameTag.Player);
		if(goPlayer != null) {
			tfPlayer = goPlayer.transform;
			posYInit = tfPlayer.position.y + OFFSETY_FROM_PL;

			// The timers are set after this call because SetIconGOForInfo zeroes timerJump. If no
			// player is tagged or the index is 16 or more, no jump starts and FlagEndShift is left
			// as it was.
			if(SetIconGOForInfo(index, new Vector2(tfPlayer.position.x, posYInit))) {
				//ジャンプタイムをセット
				timerJump = TIME_JUMP;
				timerJumpUp = TIME_JUMPUP;

				//切り替えシフトを開始できるように、フラグを戻す
				FlagEndShift = false;
			}
		}
	}

	//生成した状態アイコンプレハブを削除
	public void DelAllIcon() {
		for(int i = 0; i < listGOIcon.Count; i++) {
			DestroyImmediate(listGOIcon[i]);
		}

		listGOIcon.Clear();

		//インフォ系も削除
		if(GOIconEqInfo != null) {
			DestroyImmediate(GOIconEqInfo);
		}
	}
}
