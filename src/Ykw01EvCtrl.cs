/*
 * Sets up an event character whose progress table is installed on every stage, while its
 * ObjEvent.Init call runs only in stage 2. The saved step from slot 0 is first raised to a floor
 * based on story state and a stage 5 value. That step then also chooses visuals: steps 5 and 6
 * show the goKnk object. Steps 7 and above stop the waiting animation progression, switch to
 * animation 3, hide goSdw and lift the message offset to OFFSET_Y_MSG_KNK.
 */
using System.Collections.Generic;
using UnityEngine;

public class Ykw01EvCtrl : MonoBehaviour {
	
	//--------------------------------
	//定数
	//--------------------------------
	private static readonly float GUIDE_OFFSET_Y = 1.3f;		//ガイド位置
	private static readonly float OFFSET_Y_MSG = 1.0f;			//メッセージオフセット
	private static readonly float OFFSET_Y_MSG_KNK = 2.5f;		//メッセージオフセット
	public static readonly float EVTVAL_YURUSARE = 3.0f;		//許す時間

	//--------------------------------
	//変数
	//--------------------------------
	//オブジェクト
	public GameObject goKnk;	//金庫オブジェクト
	public GameObject goSdw;	//影オブジェクト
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
	}

	//-------------------------------------------------
	//初期化
	//-------------------------------------------------
	private void InitEvent()
	{
		if ( GameInfo.StageNum == GameInfo.SNum.Stage2 ) {
			//イベント設定
			SetEvent( 0 );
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
		
		// The only entry here built with the five-argument constructor.
		info = new ObjEvent.ScProgInfo( 2, 3, 3, 2, 2 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 3, 4, 4 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 4, 4, 4 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 5, 6, 6 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 6, 6, 6 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 7, 7, 7 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 8, 9, 9 );
		listScProgInfo.Add( info );
		
		info = new ObjEvent.ScProgInfo( 9, 9, 9 );
		listScProgInfo.Add( info );
		
		//進行状況取得
		int prog = EventListAll.GetSaveValSc(0);
		EventListAll.StateStory state = EventListAll.GetStateStory();
		// Floors apply in order and only raise the step. clear02 lifts anything below 5 to 5. A
		// later story state lifts anything below 7 to 7. Otherwise a positive stage 5 Amn value
		// lifts anything below 8 to 8. Example: state clear02 with saved 3 gives 5, so goKnk is
		// shown below.
		if( state == EventListAll.StateStory.clear02 && prog < 5 ) prog = 5;
		else if( state >= EventListAll.StateStory.clear03 && prog < 7 ) prog = 7;
		else if( EventListSt05.GetSaveValSc( EventListSt05.EnScenarioA02.Amn ) > 0 && prog < 8 ) prog = 8;
		
		//スクリプト進行設定
		objEvent.SetScProgInfo( listScProgInfo, prog );

		if( prog == 5 || prog == 6 )	goKnk.SetActive( true );
		else if( prog >= 7 ){	//アニメーション制御
			GetComponent<WaitingAnmCtrl>().SetProgON( false );
			objData.SetChangeAnm(3);
			goSdw.SetActive( false );
			// This overrides the 1.0 offset set earlier in Start, because SetScProginfo runs after
			// that call.
			objData.SetOffsetYMsg(OFFSET_Y_MSG_KNK);
		}
	}

	//-------------------------------------------------
	//イベント設定
	//-------------------------------------------------
	private void SetEvent( int scenario )
	{
		//初期設定
		objEvent.Init(NameEObj.Ykw01, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
	}
}
