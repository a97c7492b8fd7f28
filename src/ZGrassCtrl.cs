/*
 * Sets up an event object that takes part only in stage 1. There it registers NameEObj.ZGRS with
 * scenario 2 and a guide offset, then hands ObjEvent a two-entry progress table with the step read
 * unchanged from save slot 2. On any other stage only the message offset is set, and ObjEvent gets
 * neither Init nor a table.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZGrassCtrl : MonoBehaviour {
	
	//--------------------------------
	//定数
	//--------------------------------
	private static readonly float GUIDE_OFFSET_Y = 1.6f;	//ガイド位置
	private static readonly float OFFSET_Y_MSG = 1.6f;		//メッセージオフセット

	//--------------------------------
	//変数
	//--------------------------------
	//オブジェクト
	private ObjData objData;		//データ
	private ObjEvent objEvent;		//イベント制御
	
	// Use this for initialization
	void Start () {
		
		//オブジェクト取得
		objData = GetComponent<ObjData>();
		objEvent = GetComponent<ObjEvent>();
		
		//初期化
		objData.SetOffsetYMsg(OFFSET_Y_MSG);
		InitEvent();
	}

	//-------------------------------------------------
	//初期化
	//-------------------------------------------------
	private void InitEvent()
	{
		//イベント設定
		if ( GameInfo.StageNum == GameInfo.SNum.Stage1 ) {
			// Init runs before the table is installed, the same order the other controllers use in
			// Start.
			SetEvent( 2 );
			//スクリプト進行初期化
			SetScProginfo();
		}
	}
	
	//-------------------------------------------------
	//スクリプト進行初期化
	//-------------------------------------------------
	private void SetScProginfo()
	{
		var listScProgInfo = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo info = null;
		
		// The first entry uses the five-argument constructor.
		info = new ObjEvent.ScProgInfo( 0, 1, 1, 0, 0 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 1, 1, 1 );
		listScProgInfo.Add( info );
		
		//進行状況取得
		int prog = EventListAll.GetSaveValSc(2);
		
		//スクリプト進行設定
		objEvent.SetScProgInfo( listScProgInfo, prog );
	}

	//-------------------------------------------------
	//イベント設定
	//-------------------------------------------------
	private void SetEvent( int scenario )
	{
		//初期設定
		objEvent.Init(NameEObj.ZGRS, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
	}
}
