/*
 * Sets up an event character whose ObjEvent.Init call, with NameEObj.Zmk and scenario 2, runs only
 * in stage 5, while its eight-entry progress table is installed on every stage. The starting step
 * comes from save slot 2, the same index ZGrassCtrl reads, and is bumped from 5 to 6 once stage 5
 * is cleared. It also exposes public integer constants and has an empty Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZmkCtrl : MonoBehaviour {
	
	//--------------------------------
	//定数
	//--------------------------------
	private static readonly float GUIDE_OFFSET_Y = 2.0f;		//ガイド位置
	private static readonly float OFFSET_Y_MSG = 2.0f;			//メッセージオフセット
	/// <summary>
	/// These are public so code outside this class can read them.
	/// </summary>
	public static readonly int EVTVAL_WAIT = 2;					//待機状態
	public static readonly int EVTVAL_ENG_COMMON = 3;			//固有EV，通常
	public static readonly int EVTVAL_ENG_RARE = 4;				//固有EV，レア
	public static readonly int EVTVAL_GET_EQ = 5;				//固有EV，アイテム取得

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

		//スクリプト進行初期化
		SetScProginfo();
	}
	
	// Update is called once per frame
	void Update () {
	}

	//-------------------------------------------------
	//初期化
	//-------------------------------------------------
	private void InitEvent()
	{
		// Only stage 5 calls Init; the table below is installed regardless of stage.
		if ( GameInfo.StageNum == GameInfo.SNum.Stage5 ) {
			//イベント設定
			SetEvent( 2 );
		}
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
		
		info = new ObjEvent.ScProgInfo( 3, 5, 5 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 4, 5, 5 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 5, 5, 5 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 6, 7, 7 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 7, 7, 7 );
		listScProgInfo.Add( info );
		
		//進行状況取得
		int prog = EventListAll.GetSaveValSc(2);
		// Only an exact 5 moves. Saved 5 with the stage 5 clear flag gives 6. Saved 4 stays 4 and
		// saved 7 stays 7, as does 5 without the flag.
		if( EventListAll.FlagStg5Clr && prog == 5 ) prog = 6;
		
		//スクリプト進行設定
		objEvent.SetScProgInfo( listScProgInfo, prog );
	}

	//-------------------------------------------------
	//イベント設定
	//-------------------------------------------------
	private void SetEvent( int scenario )
	{
		//初期設定
		objEvent.Init(NameEObj.Zmk, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
	}
}
