/*
 * Keeps a static list of wrappers for enemies in the current area, each of which caches an enemy
 * GameObject's ObjData and EnemyCtrl components when built and reads position, facing,
 * player-sighting and layer state through them. AddEnmData appends one entry per call and only
 * ClearData empties the list, so a caller refilling it must clear first or entries repeat.
 */
using System.Collections.Generic;
using UnityEngine;

// 現在エリアのゲーム内オブジェクトのスクリプトへの参照
public static class AreaEnms
{
	// 現在接しているエリアの敵クラスリスト
	public static List<AreaEnmInfo> ListAEIEnt = new List<AreaEnmInfo>();

	// 現在エリアの敵情報リストを返す
	public static List<AreaEnmInfo> ListAEI
	{
		get { return ListAEIEnt; }
	}

	// 現在エリアの敵情報を追加する
	// @param0 go　敵ゲームオブジェクト
	public static void AddEnmData(GameObject go)
	{
		ListAEIEnt.Add(new AreaEnmInfo(go));

		return;
	}

	// 現在エリアの敵情報をクリアする
	public static void ClearData()
	{
		ListAEIEnt.Clear();

		return;
	}
}

// 敵単体の情報クラス
public class AreaEnmInfo
{
	// 敵ゲームオブジェクト
	private GameObject myGo = null;
	// 敵のObjData
	private ObjData objData = null;
	// 敵のEnemyCtrl
	private EnemyCtrl enemyCtrl = null;

	// 座標
	public Vector2 Pos
	{
		get
		{
			Vector2 v2 = Vector2.zero;

			// Falls back to (0,0) when the object is null or destroyed, since Unity's == treats
			// destroyed objects as null.
			if (myGo != null) v2 = myGo.transform.position;

			return v2;
		}
	}

	// 左フラグ
	public bool FlagLeft
	{
		get { return objData.FlagLeft; }
	}

	// 敵視界内にプレイヤーがいるか
	public bool FlagFindPL
	{
		get { return enemyCtrl.FlagFindPL; }
	}

	// 天井に張り付く敵が下を向いている状態やタラフが叫んでいる状態のとき
	public bool FlagOnDnfNow
	{
		get { return enemyCtrl.FlagOnDnfNow; }
	}

	// コンストラクタ
	public AreaEnmInfo(GameObject go)
	{
		myGo = go;

		objData = go.GetComponent<ObjData>();

		enemyCtrl = go.GetComponent<EnemyCtrl>();

		return;
	}

	// 比較対象の座標との差の絶対値を返す
	// @param0 compPos; 比較対象の座標
	public Vector2 GetPosComp(Vector2 compPos)
	{
		// Example: Pos (3,-1) against compPos (1,2) gives (2,3).
		return new Vector2(Mathf.Abs(Pos.x - compPos.x), Mathf.Abs(Pos.y - compPos.y));
	}

	// その敵がすり抜けレイヤーかどうか
	public bool CheckThroughNow()
	{
		bool rtn = false;

		// A missing object counts as not passing through.
		if(myGo != null)
		{
			rtn = myGo.layer == NameLyr.EnemyPass;
		}

		return rtn;
	}
}
