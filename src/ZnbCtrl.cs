/*
 * Sets up an event character that turns toward the player each frame and registers NameEObj.Znb
 * with scenario 1 only in stage 3. On every stage it installs a five-entry progress table. Its
 * starting step comes from save slot 1 and is raised to a floor based on progress recorded in
 * stage 5 and stage 3 event data.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZnbCtrl : MonoBehaviour {
	
	//--------------------------------
	//定数
	//--------------------------------
	private static readonly float GUIDE_OFFSET_Y = 2.0f;		//ガイド位置
	private static readonly float OFFSET_Y_MSG = 2.0f;			//メッセージオフセット

	//--------------------------------
	//変数
	//--------------------------------
	//オブジェクト
	private ObjData objData;		//データ
	private ObjPLSeek objPLSeek;	//向き制御
	private ObjEvent objEvent;		//イベント制御
	
	// Use this for initialization
	void Start () {

		//オブジェクト取得
		objData = GetComponent<ObjData>();
		objPLSeek = GetComponent<ObjPLSeek>();
		objEvent = GetComponent<ObjEvent>();
		
		//初期化
		objData.SetOffsetYMsg(OFFSET_Y_MSG);
		InitEvent();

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
		
		info = new ObjEvent.ScProgInfo( 4, 4, 4 );
		listScProgInfo.Add( info );
		
		//進行状況取得
		int prog = EventListAll.GetSaveValSc(1);
		// The stage 5 check wins: a positive Amn value there lifts anything below 4 to 4. Only
		// otherwise does a stage 3 Amn value at or above AmnCtrl.EVTVAL_EV_PEN lift anything below
		// 3 to 3. Example: saved 1, stage 5 value 0 and stage 3 at the threshold gives 3.
		if( EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0 && prog < 4 )
			prog = 4;
		else if( EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA00.Amn) >= AmnCtrl.EVTVAL_EV_PEN && prog < 3 )
			prog = 3;
		
		//スクリプト進行設定
		objEvent.SetScProgInfo( listScProgInfo, prog );
	}

	//-------------------------------------------------
	//初期化
	//-------------------------------------------------
	private void InitEvent()
	{
		if ( GameInfo.StageNum == GameInfo.SNum.Stage3 ) {
			//イベント設定
			SetEvent( 1 );
		}
	}

	//-------------------------------------------------
	//イベント設定
	//-------------------------------------------------
	private void SetEvent( int scenario )
	{
		//初期設定
		objEvent.Init(NameEObj.Znb, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
	}
}
