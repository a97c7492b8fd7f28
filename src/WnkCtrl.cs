/*
 * Drives a stationary event character. On Start it caches its sibling components, sets the message
 * height and registers event object Wankosoba with scenario 0 and a guide offset. It then hands
 * ObjEvent a progress table plus a starting step taken from save slot 0. Every frame it turns
 * toward the player, and its trigger callbacks raise or clear the animator's NearFlag while a
 * Player-tagged collider overlaps.
 */
using System.Collections.Generic;
using UnityEngine;

public class WnkCtrl : MonoBehaviour {

	//--------------------------------
	//定数
	//--------------------------------
	private const float GUIDE_OFFSET_Y = 1.5f;		//ガイド位置
	private const float OFFSET_Y_MSG = 1.6f;		//メッセージオフセット

	//--------------------------------
	//変数
	//--------------------------------
	//オブジェクト
	private Animator animator;						//アニメ制御
	private ObjData objData;						//データ
	private ObjPLSeek objPLSeek;					//向き制御
	private ObjEvent objEvent;						//イベント制御
	
	// Use this for initialization
	void Start () {

		//オブジェクト取得
		animator = GetComponent<Animator>();
		objData = GetComponent<ObjData>();
		objPLSeek = GetComponent<ObjPLSeek>();
		objEvent = GetComponent<ObjEvent>();

		//初期化
		objData.SetOffsetYMsg(OFFSET_Y_MSG);
		// objEvent must already be cached, both here and in SetScProginfo, because both calls
		// dereference it right after the GetComponent lookups.
		objEvent.Init(NameEObj.Wankosoba, new Vector2(0.0f, GUIDE_OFFSET_Y), 0);

		//スクリプト進行初期化
		SetScProginfo();
	}

	// Update is called once per frame
	void Update () {

		//プレイヤー方向制御
		objPLSeek.OrientedPlayer();
	}

	//-------------------------------------------------
	//スクリプト進行初期化
	//-------------------------------------------------
	private void SetScProginfo()
	{
		// Six entries, and their first argument runs 0 to 5 in list order.
		var listScProgInfo = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo info = null;
		
		info = new ObjEvent.ScProgInfo( 0, 1, 1 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 1, 2, 2 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 2, 2, 2 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 3, 3, 3 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 4, 5, 5 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 5, 5, 5 );
		listScProgInfo.Add( info );
		//進行状況取得
		int prog = EventListAll.GetSaveValSc(0);
		// Clearing stage 4 lifts any step up to 3 to step 4. Only when that branch fails does a
		// stage 2 clear move step 2 to 3. Example: saved 2 with both flags set gives 4, not 3.
		// Values above 3 are never lowered.
		if( prog <= 3 && EventListAll.FlagStg4Clr ) prog = 4;
		else if( prog == 2 && EventListAll.FlagStg2Clr ) prog = 3;
		
		//スクリプト進行設定
		objEvent.SetScProgInfo( listScProgInfo, prog );
	}

	//-------------------------------------------------
	//衝突
	//-------------------------------------------------
	void OnTriggerEnter2D( Collider2D other ){

		// Only the Player tag counts, so other colliders leave NearFlag unchanged.
		if(other.gameObject.tag == NameTag.Player){
			animator.SetBool(AnmTrg.NearFlag, true);
		}
	}
	
	//-------------------------------------------------
	//衝突終了
	//-------------------------------------------------
	void OnTriggerExit2D( Collider2D other ){
		
		if(other.gameObject.tag == NameTag.Player){
			animator.SetBool(AnmTrg.NearFlag, false);
		}
	}

}
