/*
 * Builds the scripted conversations and one-off events for a group of numbered areas, and keeps a
 * flat list of integer counters that records how far each conversation has progressed. UpdateData
 * reads AreaCtrlProc.AreaNumLocal. For the matching area it appends lists of
 * EventCtrlProc.EventInfo sequences to EventListAll.ListScenarioInfo, and single sequences to
 * EventListAll.ListEventInfo. The counters live in ListSvValSc and are addressed by an area number
 * plus a position in that area's EnScenario enum, which GetIndexSv turns into one flat index.
 * ClearSvDataSc sizes the list and SetSvDataSc loads saved values into it. SetSocket has to run
 * before UpdateData, because the event builders read the three scene objects while the sequences
 * are being built.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class EventListSt02
{
	/// <summary>
	/// Latch for SetSocket. Once it is true, later calls leave the three object fields untouched,
	/// so the first caller's references stay for the rest of the run. Nothing in this class sets it
	/// back to false.
	/// </summary>
	private static bool flagSetSocket = false;
	//設定値
    public static GameObject obj_amn01;
    /// <summary>
    /// Used by area 1's third scenario list. Both the object and its own transform position are
    /// read while that EventInfo is being built, so a null here throws inside UpdateData rather
    /// than later during playback.
    /// </summary>
    public static GameObject bkObj02_0202b;
	/// <summary>
	/// Handed to an event in area 8's third scenario list, which creates it at the fixed point
	/// (16.9, -1.65).
	/// </summary>
	public static GameObject obj_nb;

    /// <summary>
    /// Stores the objects the event builders need: obj_amn01 for area 4's start-up event,
    /// bkObj02_0202b for area 1 and obj_nb for area 8. Only the first call takes effect. A second
    /// call with different objects is silently ignored, even if the first call passed nulls.
    /// </summary>
    public static void SetSocket(GameObject _obj_amn01, GameObject _bkObj02_0202b, GameObject _obj_nb)
    {
        if (flagSetSocket == false)
        {
            flagSetSocket = true;
            obj_amn01 = _obj_amn01;
            bkObj02_0202b = _bkObj02_0202b;
			obj_nb = _obj_nb;
        }
    }

	//セーブデータ
	public enum EnScenarioA00 { ObkPwe, Amn, Ekin, UsaGrass, }
	/// <summary>
	/// Each EnScenarioAnn lists, in order, the scenario lists that SetScenarioData adds for area
	/// nn. The same members also name the counter columns that GetIndexSv reserves for that area.
	/// EnScenarioA00 has four members and the other four enums have three each, so the counters
	/// take 16 slots in all.
	/// </summary>
	public enum EnScenarioA01 { Oss, Oss02, Gry, }
	public enum EnScenarioA04 { Obk01Ev, Inu, Amn, }
	public enum EnScenarioA07 { Ykw01, TTouhu, Usa02Ev, }
	public enum EnScenarioA08 { Kum01, Amn, Kum02, }
	/// <summary>
	/// The two EnEvent enums are not counted by GetIndexSv, so adding members to them does not move
	/// any counter position in ListSvValSc.
	/// </summary>
	public enum EnEventA04 { WinBoss, }
	public enum EnEventA09 { WinBoss, }
	
	//カウンタ管理
	public static List<int> ListSvValSc { get; private set; } = new List<int>();	//[SaveDataCtrl.MAX_COL_SC]
	
	//[SaveDataCtrl.MAX_COL_SC + 番号]読み出し用
	public static int GetSaveValSc ( EnScenarioA00 enSA ) { return GetSaveValScLocal( 0, (int)enSA ); }
	/// <summary>
	/// Each typed overload fixes the area from the enum type, not from the current area. For
	/// example, GetSaveValSc(EnScenarioA01.Gry) reads area 1, column 2: offset 4 plus 2 gives flat
	/// index 6, whichever area is loaded.
	/// </summary>
	public static int GetSaveValSc ( EnScenarioA01 enSA ) { return GetSaveValScLocal( 1, (int)enSA ); }
	public static int GetSaveValSc ( EnScenarioA04 enSA ) { return GetSaveValScLocal( 4, (int)enSA ); }
	public static int GetSaveValSc ( EnScenarioA07 enSA ) { return GetSaveValScLocal( 7, (int)enSA ); }
	public static int GetSaveValSc ( EnScenarioA08 enSA ) { return GetSaveValScLocal( 8, (int)enSA ); }
	/// <summary>
	/// Uses the area that is currently loaded. The integer is not checked against the size of that
	/// area's enum, so a column past the end reads the first slot of the next area's block, or
	/// throws if it runs past the list.
	/// </summary>
	public static int GetSaveValSc ( int numEnum ) { return GetSaveValScLocal( AreaCtrlProc.AreaNumLocal, numEnum ); }
	/// <summary>
	/// Shared read path for all overloads. List indexing throws ArgumentOutOfRangeException when
	/// the flat index is at or beyond Count, for example before ClearSvDataSc or SetSvDataSc has
	/// filled the list.
	/// </summary>
	private static int GetSaveValScLocal ( int indexArea, int numEnum )
	{
		int index = GetIndexSv( indexArea, numEnum );
		return ListSvValSc[index];
	}
	
	//[SaveDataCtrl.MAX_COL_SC + 番号]書き込み用
	public static void SetSaveValScLocal ( int numEnum, int val ) { SetSaveValScLocal( AreaCtrlProc.AreaNumLocal, numEnum, val ); }
    /// <summary>
    /// Explicit-area write. It lets one area record progress for another, using the same offsets
    /// the typed readers use.
    /// </summary>
    public static void SetSaveValScLocal ( int indexArea, int numEnum, int val )
	{
		int index = GetIndexSv( indexArea, numEnum );
		ListSvValSc[index] = val;
	}
	
	/// <summary>
	/// Adds one to the current area's column in place. There is no upper bound, and in C#'s default
	/// unchecked context an int at int.MaxValue wraps to int.MinValue.
	/// </summary>
	public static void IncSaveValScLocal ( int numEnum )
	{
		int index = GetIndexSv( AreaCtrlProc.AreaNumLocal, numEnum );
		ListSvValSc[index] ++;
	}
	
    /// <summary>
    /// Turns (area, column) into a flat index by adding up the member counts of every enum whose
    /// area number is below indexArea. The resulting offsets are: area 0 → 0, area 1 → 4, areas 2
    /// to 4 → 7, areas 5 to 7 → 10, area 8 → 13, and area 9 and above → 16. The counts come from
    /// Enum.GetNames at every call. Adding a member to an earlier enum therefore shifts every later
    /// area's block by one. Saved lists loaded with SetSvDataSc are copied by position, so existing
    /// values keep their old flat positions.
    /// </summary>
    private static int GetIndexSv(int indexArea, int numEnum)
	{
		int add = 0;
		if ( indexArea > 0 ) { add += Enum.GetNames(typeof(EnScenarioA00)).Length; }
		if ( indexArea > 1 ) { add += Enum.GetNames(typeof(EnScenarioA01)).Length; }
		// No step exists for areas 2, 3, 5 or 6. Those areas share the offset of the next numbered
		// enum below them, as listed above.
		if ( indexArea > 4 ) { add += Enum.GetNames(typeof(EnScenarioA04)).Length; }
		if ( indexArea > 7 ) { add += Enum.GetNames(typeof(EnScenarioA07)).Length; }
		if ( indexArea > 8 ) { add += Enum.GetNames(typeof(EnScenarioA08)).Length; }
		// Worked example: area 7, column 2 (EnScenarioA07.Usa02Ev). Area 7 passes the tests for
		// >0, >1 and >4, so add = 4 + 3 + 3 = 10 and the flat index is 12.
		return add + numEnum;
	}
	
    /// <summary>
    /// Entry point for building the current area's content. The two builders only append to
    /// EventListAll's lists; nothing here empties them first.
    /// </summary>
    public static void UpdateData()
    {
		// Scenario lists are appended before the one-off events. The two target lists are
		// separate, so this order only decides which builder sees the static fields first.
		SetScenarioData ();
        SetEventData();
    }

    /// <summary>
    /// Builds, for the area in AreaCtrlProc.AreaNumLocal, one List of EventInfo per entry of that
    /// area's EnScenario enum. The lists are added in enum order, so the Nth list added lines up
    /// with the Nth enum member. Each EventInfo is a script of camera, speech, action and control
    /// steps recorded in call order. Each area branch ends with return, so only one branch runs.
    /// Areas with no branch (2, 3, 5, 6 and 9 or more) add nothing.
    /// </summary>
    private static void SetScenarioData()
	{
		// Both locals are reassigned to freshly constructed objects before each block. List.Add
		// keeps a reference, so reusing an old instance instead of new would change entries that
		// were already added.
		List<EventCtrlProc.EventInfo> list;
		EventCtrlProc.EventInfo einf;
		
		//0: 地上
		#region //0: 地上
		if ( AreaCtrlProc.AreaNumLocal == 0 )
		{
			// First list for area 0, matching EnScenarioA00.ObkPwe. It holds six EventInfos,
			// indices 0 to 5, one per script.
			list = new List<EventCtrlProc.EventInfo>();
			
			// Typical script shape: zoom the camera, then alternate speech steps with a control
			// step. KeyInput follows lines that wait for the player; TimeWait with a number of
			// seconds lets the next line follow without a key press.
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なにみてるの？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
				// The ObkPwe action with 1 at the start and with 0 at the end (see the closing
				// call below) brackets every ObkPwe script in this list. The 0.26-second wait sits
				// between the first action and the first line.
				einf.AddAction ( NameEObj.ObkPwe, 1 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.26f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "このかんばん、ぷうぇーがたりないの" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.ObkPwe );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そのうちせがのびるから", "だいじょうぶ！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.ObkPwe, 0 );
			// Index 0 of the ObkPwe list is complete. Each later block repeats the same new, fill,
			// Add pattern.
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( NameEObj.ObkPwe, 1 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.26f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "どれくらいまてば", "せがのびるのかな？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.ObkPwe );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ひゃくねんくらい！" );
				// A 0.1-second TimeWait replaces KeyInput here, so the reply starts right after
				// the player's line without a key press.
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "ぷうぇー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.ObkPwe, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( NameEObj.ObkPwe, 1 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.26f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "ぷうぇー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.ObkPwe, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なにみてるの？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
				einf.AddAction ( NameEObj.ObkPwe, 1 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.26f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "ねこ駅長が帰ってきたの" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.ObkPwe );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ねこ駅長ちゃん！" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Nek, -1, "・・・もうちょっとだったのに" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			// An AddAction call with no arguments is placed between two lines. The same
			// no-argument call recurs throughout the file at speaker changes.
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なにが？" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Nek, -1, "にぁー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.ObkPwe, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( NameEObj.ObkPwe, 1 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.26f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "にぁー" );
			// Two Speak steps are queued back to back with a single KeyInput after them, so both
			// lines are shown before the player is asked to continue.
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Nek, -1, "にぁー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.ObkPwe, 0 );
			list.Add(einf);

			// Longest script in this list. Speakers alternate, and each line is followed by
			// KeyInput and an AddAction on the character who just spoke.
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( NameEObj.ObkPwe, 1 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.26f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "ねこねこね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.ObkPwe );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Nek, -1, "こねこねこねこ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Nek );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "ねこねこね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.ObkPwe );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Nek, -1, "こねこねこねこ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Nek );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ObkPwe, -1, "ねこねこねこね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.ObkPwe );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "こずみっく短歌" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.ObkPwe, 0 );
			list.Add(einf);
			
			// Adds the ObkPwe list as the first scenario list for area 0, at position 0 of
			// EnScenarioA00.
			EventListAll.ListScenarioInfo.Add(list);

			// Second list for area 0, matching EnScenarioA00.Amn. It holds four scripts, indices 0
			// to 3.
			list = new List<EventCtrlProc.EventInfo>();

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			// Two text strings are passed after the speaker and number. Elsewhere the same Speak
			// call takes up to three strings, which appear to be shown together as one message.
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おばけ山のふもとです", "あねさま" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ここで冬の術を使っているあねさまを", "探してみましょう" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Amane );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしじゃないよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "そうでした" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさまによく似たあねさまを", "探してみましょう" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おばけ山ロープウェーのふもと駅は", "おもむきがあっていいですね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Amane );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "古いよね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おばけ山ロープウェーは", "屋根に乗るのがめずらしいですね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Amane );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "買ってきたゴンドラも", "開かずのとびらだった" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "それで問題ないのが", "おばけ山らしいですね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ここの近くにある湖には", "もう行ってみました？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Adds the Amn list at position 1 of area 0.
			EventListAll.ListScenarioInfo.Add(list);

			// Third list for area 0, matching EnScenarioA00.Ekin. It holds seven scripts, indices
			// 0 to 6. Area 8's third list sets this area's column 2 to 3, which is the index of
			// the script beginning at the fourth block below.
			list = new List<EventCtrlProc.EventInfo>();

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1, "おばけ山ロープウェーは", "現在運転を休止しています" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Ekin );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なんで？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, -1, "大きなおばけがゴンドラを", "食べてしまったのです" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ekin, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			// Speak with only a speaker and a number and no text. The player's line follows
			// immediately.
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1 );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ほかのゴンドラはないの？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, -1, "たしか、この道の先の広場に", "古いゴンドラがあったはずです" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Ekin );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "じゃあそれをもってくるね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, -1, "お願いします" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ekin, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1, "新しいゴンドラも用意しないと", "いけませんね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ekin, 0 );
			list.Add(einf);

			// Index 3 of the Ekin list, the value that area 8 writes into area 0, column 2.
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1, "おかげさまで復旧できました" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "やったね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, -1, "大きなおばけは、まだ", "コース上にいると思いますので" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, -1, "ロープウェーご利用の際は", "気を付けてくださいね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ekin, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1, "おばけ山ロープウェー", "運転再開しました" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ekin, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1, "おばけ山ロープウェー", "本日の営業は終了しました" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ekin, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1 );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "しょくぶつ用の", "エナジードリンクある？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, -1, "ふつうのえいようざいでよければ", "差し上げますよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			// Runs a no-argument action, then a narration line on NameEObj.Camera that asks the
			// choice question before Selects.Open.
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ふつうのえいようざいを", "もらいますか？" );
			// The steps after Selects.Open are recorded in the same flat sequence. How a choice
			// affects which steps run is decided by EventCtrlProc, not here.
			einf.AddSelect ( EventCtrlProc.Selects.Open );
				einf.AddAction ( );
				einf.AddCreateSE ( EvSECtrl.NameSE.getEq );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "「ふつうのえいようざい」を手に入れた" );
				// Writes a counter outside this file's areas. Stage 5, area 11, column 2 receives
				// ZmkCtrl.EVTVAL_ENG_COMMON. The Sel forms name the stage and area explicitly,
				// while plain SetSaveVal takes only a column and a value.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, 11, 2, ZmkCtrl.EVTVAL_ENG_COMMON );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ekin, 0 );
			list.Add(einf);

			// Adds the Ekin list at position 2 of area 0.
			EventListAll.ListScenarioInfo.Add(list);

			// Fourth and last list for area 0, matching EnScenarioA00.UsaGrass, with two scripts.
			list = new List<EventCtrlProc.EventInfo>();

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.UsaGrass, -1, "ユキウサギの耳になりそうな草がある" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.UsaGrass );
			// The camera moves to Ekin for that character's line and then back to UsaGrass before
			// the choice, so the prompt is framed on the object being asked about.
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Ekin );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ekin, 1, "よかったらその草", "差し上げますよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Ekin );
				einf.AddAction ( NameEObj.Ekin, 0 );
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.UsaGrass );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "草をもらいますか？" );
			einf.AddSelect ( EventCtrlProc.Selects.Open );
				einf.AddAction ( );
				einf.AddCreateSE ( EvSECtrl.NameSE.getEq );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "「草」を手に入れた" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Index 1 is the shorter script: just the choice and the item message, without the
			// opening exchange.
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "草をもらいますか？" );
			einf.AddSelect ( EventCtrlProc.Selects.Open );
				einf.AddCreateSE ( EvSECtrl.NameSE.getEq );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "「草」を手に入れた" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			EventListAll.ListScenarioInfo.Add(list);
			
			// Stops here so that no other area's block can add further lists for area 0.
			return;
		}
		#endregion
		
		//1: 宇宙港
		#region //1: 宇宙港
		if ( AreaCtrlProc.AreaNumLocal == 1 )
		{
			// First list for area 1, matching EnScenarioA01.Oss. It holds five scripts, indices 0
			// to 4. The third list below advances this list's index up to 4.
			list = new List<EventCtrlProc.EventInfo>();
			
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーしゃん・・・" );
			einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.5f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss, 1, "おーしゃんしょーお" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			// ObjData.ANM_END is passed in the numeric slot of the character action. Scripts in
			// this list end with it on the character that spoke.
			einf.AddAction ( NameEObj.Oss, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss, 1, "おーしゃんしょーお" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Oss, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss, 1, "うちゅうは空の上にある深海" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			// The camera moves to Oss02 for the second line and to Player for the closing line. It
			// moves with MoveChar rather than the opening Zoom.
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Oss02 );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss02, 1, "今は遠きみんなのふるさと" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "こずみっく短歌" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			// Both speakers get the ANM_END action once the closing line has been confirmed.
			einf.AddAction ( NameEObj.Oss02, ObjData.ANM_END );
			einf.AddAction ( NameEObj.Oss, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss, 1, "やきそばー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Oss, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss, 1, "オーシャン" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Oss, ObjData.ANM_END );
			list.Add(einf);
			
			// Adds the Oss list at position 0 of area 1.
			EventListAll.ListScenarioInfo.Add(list);

			// Second list for area 1, matching EnScenarioA01.Oss02. It holds four scripts, indices
			// 0 to 3, and mirrors the Oss list with the two speakers swapped.
			list = new List<EventCtrlProc.EventInfo>();
			
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss02, 1, "おーしゃんしょーお" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Oss02, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss02, 1, "うちゅうは空の上にある深海" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Oss );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss, 1, "今は遠きみんなのふるさと" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "こずみっく短歌" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Oss02, ObjData.ANM_END );
			einf.AddAction ( NameEObj.Oss, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss02, 1, "やきそばー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Oss02, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーさんしょーうおちゃん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Oss02, 1, "オーシャン" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Oss02, ObjData.ANM_END );
			list.Add(einf);
			
			// Adds the Oss02 list at position 1 of area 1.
			EventListAll.ListScenarioInfo.Add(list);

			// Third list for area 1, matching EnScenarioA01.Gry. It holds nine scripts, indices 0
			// to 8. Several of them advance the Oss and Oss02 lists.
			list = new List<EventCtrlProc.EventInfo>();
			
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おーしゃ・・・" );
			einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.2f );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, 2, "オーシャン！", "オーシャン！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ひょっとして　宇宙人？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction (NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "宇宙人ナンテイナイ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "UFOハ疲レタ人ノ", "ミマチガイダッタンダヨ！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Gry );
			// The number 3 is passed for the player on this line, and the script ends with ANM_END
			// on the player after a short wait.
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "な、なんだってー！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( NameEObj.Player, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				// Each SetSaveVal here is paired with a SetSceProIndex for the character at the
				// same enum position, using the same number. Column 0 is Oss in EnScenarioA01 and
				// column 1 is Oss02. Keep each pair equal when editing, so the counter and the
				// index stay in step.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 0, 2 );
				einf.AddControl ( EventCtrlProc.Controls.SetSceProIndex, NameEObj.Oss, 2 );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ほんとはどうなの？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, 1, "車（UFO）ヨソミ運転", "コノ星ニブツケタ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "車コワレテ動カナイ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "コノ星デ　オーシャントシテ", "生キテイクシカナイ……" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Gry );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしが新しいUFOを", "取ってきてあげるよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Player );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, 2, "アリガトー", "オーシャンジャナイ人！" );
				// Column 1 and Oss02's index both move to 1, the second of Oss02's four scripts.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 1, 1 );
				einf.AddControl ( EventCtrlProc.Controls.SetSceProIndex, NameEObj.Oss02, 1 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.SpeakH,  NameEObj.Player, -1, "スーパーゆきおんなちゃんだよ！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				// UpdateArea closes this script after the final key press, once both counters have
				// been written.
				einf.AddControl ( EventCtrlProc.Controls.UpdateArea );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "マッテル" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				// Oss moves to 3 at the start of this script, and Oss02 moves to 2 at its end,
				// again as matched counter and index pairs.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 0, 3 );
				einf.AddControl ( EventCtrlProc.Controls.SetSceProIndex, NameEObj.Oss, 3 );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "UFOもってきた" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "アリガトー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "ソウソウ、コレナ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "オ湯ソソイデナ", "シバラク待ッテナ", "湯キリシテナ……ッテ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, 2, "焼キソバヤナイカイ！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 1, 2 );
				einf.AddControl ( EventCtrlProc.Controls.SetSceProIndex, NameEObj.Oss02, 2 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "コノ星ジャUFO", "手ニ入ラナイノ？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あんまり見ない" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "……ソッカ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, 1, "乗ッテキタヤツ直スニモ", "替エノコンピューター無イ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "どんなコンピューター？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "ヨクワカラナイケド", "ビット数ノスゴイヤツ！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "見つけたら持ってくるね" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Gry, 2, "ヤッター" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "焼キソバ食ベテ", "マッテル" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Index 7 of the Gry list. It opens with control steps before the camera zoom. It
			// writes stage 2, area 1, column 2 (the Gry slot here) to GryCtrl.EVTVAL_COMP. It then
			// moves Oss to 4, the last index of its five-entry list.
			einf = new EventCtrlProc.EventInfo();
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 1, 2, (int)GryCtrl.EVTVAL_COMP );
					einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 0, 4 );
					einf.AddControl ( EventCtrlProc.Controls.SetSceProIndex, NameEObj.Oss, 4 );
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "コンピューター", "もってきた" );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, 2, "アリガトー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
				// Between FadeOut and FadeIn, the object named bkObj02_0201b is deleted and a copy
				// of bkObj02_0202b is created at that template's own x and y. The swap therefore
				// happens while the screen is faded.
				einf.AddControl ( EventCtrlProc.Controls.FadeOut );
				einf.AddDelete ( EventCtrlProc.Deletes.Select, "bkObj02_0201b" );
				einf.AddCreateObj ( bkObj02_0202b, bkObj02_0202b.transform.position.x, bkObj02_0202b.transform.position.y );
				einf.AddControl ( EventCtrlProc.Controls.FadeIn );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, 1, "UFO動イタ", "ヤット帰レル" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "オ礼ニコレアゲル" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
				// GetEq with 6 is followed by the getEq sound effect and a narration line. The
				// same three-step pattern is used for equipment gains in area 4.
				einf.AddControl ( EventCtrlProc.Controls.GetEq, 6 );
				einf.AddCreateSE ( EvSECtrl.NameSE.getEq );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Player, -1, "そうび「すたーらいと」を手に入れた" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				// Oss02 reaches 3, the last index of its four-entry list. UpdateArea refreshes
				// this area, and UpdateAreaSel refreshes stage 3's StageData03.AREA_BOSS.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 1, 3 );
				einf.AddControl ( EventCtrlProc.Controls.SetSceProIndex, NameEObj.Oss02, 3 );
				einf.AddControl ( EventCtrlProc.Controls.UpdateArea );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, StageData03.AREA_BOSS );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Gry, -1, "コノ星ノオミヤゲハ", "牛ニシヨウカナ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Think, NameEObj.Player, -1, "（宇宙人っぽい）" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);
			
			// Adds the Gry list at position 2 of area 1, the last enum member.
			EventListAll.ListScenarioInfo.Add(list);
			
			return;
		}
		#endregion

		//4: おばけ山ふもと
		#region //4: おばけ山ふもと
		if ( AreaCtrlProc.AreaNumLocal == 4 )
		{
			// First list for area 4, matching EnScenarioA04.Obk01Ev. It holds nine scripts,
			// indices 0 to 8. SetEventData's start-up event for this area sets this list's index
			// to 3.
			list = new List<EventCtrlProc.EventInfo>();
			
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "おそろしいふたごのそり犬が", "広場の入口なーう" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Obk01Ev );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "すごいおそろしい" );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);
            
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "ふたごのそり犬こわい", "おそろしい" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "それ、さっききいた" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "そう言うように", "おねがいされてるの" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Obk01Ev );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "きょうりょくしてあげて" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "うん" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "おそろしがるのあきた" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Index 3 of this list. It grants equipment 4 with the same GetEq, sound and narration
			// sequence used in area 1.
			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "ふたごのそり犬ちゃんのファンやめました" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "いらなくなったので", "これあげる" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( );
				einf.AddControl ( EventCtrlProc.Controls.GetEq, 4 );
				einf.AddCreateSE ( EvSECtrl.NameSE.getEq );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Player, -1, "そうび「しっぽ」を手に入れた" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "おそろしいおばけが好きー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "おそろしいおばけしらない？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Obk01Ev );
				
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "大きいサメのおばけがいた" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );

				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "どんなかんじだった？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Obk01Ev );
				
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "でんじゃーって書いてあった" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Obk01Ev, -1, "きけん！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "おそろしいって書いておけば", "おそろしいになるのかな？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "どうかな、これ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Obk01Ev );

				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おそろしい" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "やったー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "・・・はっ！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "そういうことだったんだ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "おそろしいは与えるものじゃなくて", "受け手が作り出すものだったんだ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );

				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Obk01Ev, -1, "おそろしいおばけはいなくて", "おばけをおそろしく思う心があるんだ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Adds the Obk01Ev list at position 0 of area 4.
			EventListAll.ListScenarioInfo.Add(list);

			// Second list for area 4, matching EnScenarioA04.Inu, with three scripts. It also uses
			// the NameEObj.IOne and NameEObj.ITwo characters.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
			// Instead of zooming, the camera moves to Inu. The two ITwo and IOne lines that follow
			// are queued together before one KeyInput.
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Inu );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 1, "ここはわれわれが　せんりょうした" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.IOne, -1, "せんりょうした" );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ITwo, -1, "せんりょうした" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );

				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Inu, -1, "立ちはだかるおばけが", "おそろしければ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Inu, -1, "引き返すことも", "仕方がないのだ" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.IOne, 1, "こんげんてき", "きょうふ！" );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ITwo, 1, "こんげんてき", "きょうふ！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				
				einf.AddAction ( );
				einf.AddAction ( NameEObj.IOne, 0 );
				einf.AddAction ( NameEObj.ITwo, 0 );
				// Inu speaks with the number 0, right after IOne and ITwo have received action 0.
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 0, "そんな感じでおねがいします" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "うん" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo();
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Inu );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 1, "きょーふのしんえんのようなものに", "ふるえるかくごはあるか" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Inu );
			einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "かくごはありますか？" );
			einf.AddSelect ( EventCtrlProc.Selects.Open );
				einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1, "その答えを待っていた" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Inu );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 1, "１号、２号！" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.IOne, 1, "にゃーん！" );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ITwo, 1, "にゃーん！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Inu );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1, "・・・" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );

			einf.AddAction ( );
			einf.AddAction ( NameEObj.IOne, 0 );
			einf.AddAction ( NameEObj.ITwo, 0 );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 0, "もっと、形容しがたい感じで", "おねがいします" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );

			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.IOne, 1, "ばうめしやー！" );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ITwo, 1, "ばうめしやー！" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "形容しがたい！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );

			einf.AddAction ( );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 1, "ダイレクトアタック", "フォーメーション", "を使うぞ！" );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.IOne, -1, "DAF！" );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ITwo, -1, "DAF！" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				// Tail of the script. Inu gets action 0 and both companions action 2, the music
				// changes, and a 0.517-second wait runs. Then both companions are deleted and a
				// boss sequence starts on Inu, in that order.
				einf.AddAction ( );
				einf.AddAction ( NameEObj.Inu, 0 );
				einf.AddAction ( NameEObj.IOne, 2 );
				einf.AddAction ( NameEObj.ITwo, 2 );
				einf.AddControl ( EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.ImagineEmergency );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.517f );
				einf.AddDelete ( EventCtrlProc.Deletes.Select, NameEObj.IOne );
				einf.AddDelete ( EventCtrlProc.Deletes.Select, NameEObj.ITwo );
				einf.AddBoss ( EventCtrlProc.Bosss.Start, NameEObj.Inu );
			list.Add(einf);
			
			// Index 1 repeats only that tail, without the camera, dialogue or choice. It runs the
			// same action, music, wait, delete and boss steps.
			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( NameEObj.Inu, 0 );
				einf.AddAction ( NameEObj.IOne, 2 );
				einf.AddAction ( NameEObj.ITwo, 2 );
				einf.AddControl ( EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.ImagineEmergency );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.517f );
				einf.AddDelete ( EventCtrlProc.Deletes.Select, NameEObj.IOne );
				einf.AddDelete ( EventCtrlProc.Deletes.Select, NameEObj.ITwo );
				einf.AddBoss ( EventCtrlProc.Bosss.Start, NameEObj.Inu );
			list.Add(einf);
			
			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Inu );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 1, "おそろしすぎるというのも", "かんがえもののようなもの" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Inu );
				einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ペンギンのかいぞくに", "さそいますか？" );
				einf.AddSelect ( EventCtrlProc.Selects.Open );
					einf.AddAction ( );
					// After the choice, these steps write stage 4's home area, column 2, to
					// Pen02EvCtrl.EVTVAL_GET_INU and refresh that area. Stage 2, area 4, column 1
					// (Inu's slot) is set to InuCtrl.EVTVAL_KAIZOKU. Then stage 2's
					// StageData02.AREA_INU and two stage 5 areas are refreshed.
					einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage4, StageData04.AREA_HOME, 2, Pen02EvCtrl.EVTVAL_GET_INU );
					einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage4, StageData04.AREA_HOME );
				
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 4, 1, InuCtrl.EVTVAL_KAIZOKU );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, StageData02.AREA_INU );

				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_CENT );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_END );
				
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おそろしいおばけちゃん！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 1, "ふたごのそり犬", "この名をたましいにきざんで", "いい感じになるといい" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Inu );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かいぞくやらない？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Inu, 0, "べつに" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.IOne, 1, "やる！" );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.ITwo, 1, "やる！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "じゃあ、ついてきて" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Inu, -1, "いや、べつに・・・" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				// Passes a single flat area number: the area counts of stages 1, 2 and 3 added
				// together, plus StageData04.AREA_HOME. This gives stage 4's home area an index
				// that runs across all stages. The same sum appears at the end of area 7's second
				// list.
				einf.AddControl ( StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.AREA_HOME );
			list.Add(einf);

			// Adds the Inu list at position 1 of area 4.
			EventListAll.ListScenarioInfo.Add(list);

			// Third list for area 4, matching EnScenarioA04.Amn, with six scripts.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "この辺りにおそろしいおばけが", "いるそうですよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Amane );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "今たいじした" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "さすがあねさまです" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おそろしいおばけ……", "私も見たかったなぁ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Amane );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "すごいおそろしかった" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "そんなにですか？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そう言うように", "おねがいされてるの" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, 1, "？？？" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "きょうりょくしてあげて" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			// ObjData.ANM_END is passed in Speak's numeric slot here, instead of in a separate
			// action step.
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, ObjData.ANM_END, "あ、はい" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ちなみに", "そのおばけとまんじゅうだと" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "どっちがおそろしいですか？" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "まんじゅう" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさま、この先の広場から", "マグロが見える時があるんですよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ここ、おばけ山キャンプ場は", "おばけがいっぱいいるので", "夏でもすずしいんですよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Amane );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "もう十分すずしい" );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
			einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, -1, "そうですね" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "実はここからおまけステージの", "一部が見えてるんですよ" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			einf.AddAction ( NameEObj.Amane );
			einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー" );
			einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Adds the Amn list at position 2 of area 4, the last enum member.
			EventListAll.ListScenarioInfo.Add(list);
			
			return;
		}
		#endregion

		//7: あさがお山
		#region //7: あさがお山
		if ( AreaCtrlProc.AreaNumLocal == 7 )
		{
			// First list for area 7, matching EnScenarioA07.Ykw01. It holds ten scripts, indices 0
			// to 9. The first three have no AddCamera step.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たまごとうふちゃん", "なにしてるの？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "今ね", "ワニがたたかれるところを……" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "見てるの！" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "ワニのたたき" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なんでワニがたたかれてるの？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "このワニはね", "私が雪で作ったきのこをね……" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "食べたの！" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "きのこまじうま" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "このっ、このっ！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// The third script combines a choice with a fade. TTouhu is deleted while the screen
			// is faded. Then stage 1, area 0, column 2 is set to MYEvCtrl.EVTVAL_GOURYU, and stage
			// 1 area 0 and stage 2 area 7 are refreshed.
			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "このっ、このっ！" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "たすけてー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ユキワニをたすけますか？" );
				einf.AddSelect ( EventCtrlProc.Selects.Open );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "たまごとうふちゃん" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "いまいそがしいの！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "まやちゃんがあさがお山に来てるよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, ObjData.ANM_END, "わたしに会いに来てくれたんだ" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "そうなの？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "まやは私に会いたいって思ってる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.TTouhu );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "そう私に思われているの" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.TTouhu );
				// Three Speak steps from different speakers are queued back to back before one
				// KeyInput, so all three lines are on screen together.
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "まちがいない" );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "まちがいない" );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "まちがいない" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "ちょっと行ってくる！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.TTouhu );
				// The delete happens between FadeOut and FadeIn, so the removal is hidden behind
				// the fade.
				einf.AddControl ( EventCtrlProc.Controls.FadeOut );
				einf.AddDelete ( EventCtrlProc.Deletes.Select, NameEObj.TTouhu );
				einf.AddControl ( EventCtrlProc.Controls.FadeIn );
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage1, 0, 2, (int)MYEvCtrl.EVTVAL_GOURYU );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "ゆるされた" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, 0 );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 7 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "きのこー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "きのこすきなの？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, -1, "すき" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, -1, "きのこになりたい" );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "きのこー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "なに？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "せなかにきのこはえてる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "やったー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Ykw01, -1, "もうすぐきのこになれる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Ykw01, 1, "もうすぐだ・・・" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Ykw01, -1, "へんじがない", "ただのきのこのようだ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "きのこがしゃべってる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Ykw01, -1, "きのこー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Ykw01, -1, "おいしいきのこー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Ykw01 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "何のきのこなの？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Ykw01, -1, "どくつるたけだよ" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "どくキノコ！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				// The TimeWait comes after the final KeyInput, so the ANM_END action on the player
				// runs a tenth of a second after the key press.
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( NameEObj.Player, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Ykw01, -1, "どくー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Adds the Ykw01 list at position 0 of area 7.
			EventListAll.ListScenarioInfo.Add(list);

			// Second list for area 7, matching EnScenarioA07.TTouhu, with two scripts.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "作ったおぼえのない", "きのこがふえてる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "きのこ作るの", "あきてきた" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.TTouhu );
				einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ペンギンのかいぞくに", "さそいますか？" );
				einf.AddSelect ( EventCtrlProc.Selects.Open );
					einf.AddAction ( );
					// Same recruitment steps as the Inu script, with Pen02EvCtrl.EVTVAL_GET_TT.
					// Here stage 2, area 7, column 1 (TTouhu's slot) is set to
					// TTEvCtrl.EVTVAL_KAIZOKU.
					einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage4, StageData04.AREA_HOME, 2, Pen02EvCtrl.EVTVAL_GET_TT );
					einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage4, StageData04.AREA_HOME );
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 7, 1, TTEvCtrl.EVTVAL_KAIZOKU );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 7 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かいぞくやらない？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "海が私をよんでるの？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "山だよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "！？", "きにいりました" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, 1, "きょうふのどんぞこが", "せんどうにまみれた船を", "たたくことになる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "かいぞくによって", "そう、わたしがなった", "それによって！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.TTouhu );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "もういい？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( NameEObj.TTouhu, ObjData.ANM_END );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "うん" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				// Same flat stage 4 home area number as in area 4's Inu script.
				einf.AddControl ( StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.AREA_HOME );
			list.Add(einf);

			// Adds the TTouhu list at position 1 of area 7.
			EventListAll.ListScenarioInfo.Add(list);

			// Third list for area 7, matching EnScenarioA07.Usa02Ev, with five scripts. The
			// speaker is NameEObj.Usa02.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "スーパーマーケットちゃん" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "スーパーゆきおんなちゃんだよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "なにしてるの？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしににた人を", "さがしてるの" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "見てない" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "じゃあゴンドラしらない？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "この先のどうくつに", "あるかも" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ありがとー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "どうくつの中は", "おみせやさんなんだよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "ここにいたおばけたちは", "みんなきのこになった" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Usa02, -1, "きのこってしあわせ？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わかんない" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "スーパーゆきおんなちゃん" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Usa02 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "どうしたの？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "れいとう食品とか", "たくさんあるの？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Usa02 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "スーパーマーケット", "とは関係ないよ！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
			einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Usa02, -1, "れいとう食品すき" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Adds the last list for area 7, at position 2.
			EventListAll.ListScenarioInfo.Add(list);
			
			return;
		}
		#endregion

		//8: おばけ山店
		#region //8: おばけ山店
		if ( AreaCtrlProc.AreaNumLocal == 8 )
		{
			// First list for area 8, matching EnScenarioA08.Kum01. It holds five short scripts,
			// none with an AddCamera step.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, 1, "いらっしゃいませー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, -1, "やすいよやすいよー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "何がやすいの？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, 1, "ぼくのバイト代だよー" );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, 1, "いつもより多くまわってますー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, -1, "お金が" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, 1, "いるるるるぁあっしゃぁすぅいぇぇー！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なんて？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, -1, "いらっしゃいませー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum01, 1, "アロハー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Adds the Kum01 list at position 0 of area 8.
			EventListAll.ListScenarioInfo.Add(list);

			// Second list for area 8, matching EnScenarioA08.Amn, with six scripts.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
					// The refresh of stage 2, area 1 is queued before the camera step, so it is
					// the first thing this script does.
					einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 1 );
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "くものおみせやさんです", "あねさま" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ここでは", "にせのあねさまの情報は", "得られませんでした" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Amane );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おばけ山の上の方にいるのかな" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "私もそう思います" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "すてきなどうくつですね" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Amane );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "てんじょうにたくさんクモついてる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ICちゃんのごはんを", "買っていました" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Amane );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "アルカリの電池？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "いえ、ACアダプタです" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ACアダプタを通した電気は", "家庭の味がするそうですよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Amane );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おいしそう！" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, -1, "あねさまはマネしないでくださいね" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				// Sets stage 2, area 8, column 1 (the Amn slot in this area) to
				// AmnCtrl.EVTVAL_OOAMANE. This happens at the start of the script, before any line
				// is shown.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 8, 1, (int)AmnCtrl.EVTVAL_OOAMANE );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "それどうしたの！？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
					einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "くもおばけさんに", "いただきました", "大雨音です" );
					einf.AddAction ( NameEObj.Player, ObjData.ANM_END );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Amane );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おおあまね！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "小雨（こサメ）じゃないんです" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, 0, "しゃーく！" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "完全にサメ！" );
				// Stage 4, area 8 is refreshed between the last line and its KeyInput, so the
				// refresh is queued before the player confirms.
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage4, 8 );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
					einf.AddAction ( NameEObj.Amane, ObjData.ANM_END );
					einf.AddAction ( NameEObj.Player, ObjData.ANM_END );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, 0, "しゃーく！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
					einf.AddAction ( NameEObj.Amane, ObjData.ANM_END );
			list.Add(einf);
			
			// Adds the Amn list at position 1 of area 8.
			EventListAll.ListScenarioInfo.Add(list);

			// Third list for area 8, matching EnScenarioA08.Kum02. It holds eight scripts, indices
			// 0 to 7.
			list = new List<EventCtrlProc.EventInfo> ();

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				// Sets stage 2, area 0, column 2, the Ekin slot in EnScenarioA00's layout, to 3.
				// The area 0 refresh at the end of this script then relates to index 3 of the Ekin
				// list, the seventh-from-last script in that list.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 0, 2, 3 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ゴンドラください" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "送料込みで８０万円だよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "じゃあ", "ロープウェーのふもと駅まで" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "お支払いは？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ちゃくばらいで！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "まいどー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 0 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "うちはなんでも", "あつかってるよー" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "しあわせをください" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "外に出れば", "いくらでも", "ころがってるよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "金さえ出せば", "クレムリン宮殿的なもの", "だって仕入れてくるよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				// Sets stage 2, area 1, column 2 (Gry's slot) to one past GryCtrl.EVTVAL_WAITUFO.
				// The closing UpdateAreaSel then refreshes that area.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 1, 2, (int)GryCtrl.EVTVAL_WAITUFO + 1 );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "UFOください" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "１００円だよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おかねはあまねが", "はらってくれる" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Player );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "まいどー" );
					einf.AddCreateSE ( EvSECtrl.NameSE.getEq );
				einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "「UFO」を手に入れた" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddCamera ( EventCtrlProc.Cameras.MoveChar, NameEObj.Amane );
				einf.AddAction ( EventCtrlProc.Msgs.Think, NameEObj.Amane, 1, "（あねさま・・・）" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Amane, ObjData.ANM_END );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 1 );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "どこに行ってきたの？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "おばけ山の上のほう" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "どうだった？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( NameEObj.Kum02 );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "サメのかぶりものが流行ってた" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "ほう・・・" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "サメのかぶりもの", "仕入れたら買う？" );
					einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				einf.AddAction ( EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "いらない" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "しあわせの正体は", "じぶんに足りないもの" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "見つからないときは", "お店でお求めください" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			einf = new EventCtrlProc.EventInfo ();
				einf.AddCamera ( EventCtrlProc.Cameras.Zoom );
				einf.AddAction ( EventCtrlProc.Msgs.Think, NameEObj.Player, -1, "（大なべおばけちゃんを", "拾ってもらえるかも）" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				// Unlike the other choices in this file, a KeyInput sits between the narration
				// question and Selects.Open.
				einf.AddAction ( EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "大なべの引き取りを", "たのんでみますか？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddSelect ( EventCtrlProc.Selects.Open );
					einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "大なべ買い取って" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "どんなやつ？" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "もってくるね" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( );
					// While faded, this sets stage 5, area 7, column 2 to NbCtrl.EVTVAL_END_KUM.
					// It refreshes stage 5 area 7 and stage 2 area 8, then creates obj_nb at
					// (16.9, -1.65) with two flags. All of this happens before FadeIn.
					einf.AddControl ( EventCtrlProc.Controls.FadeOut );
					einf.AddControl ( EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, 7, 2, NbCtrl.EVTVAL_END_KUM );
					einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, 7 );
					einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 8 );
					einf.AddCreateObj ( obj_nb, 16.9f, -1.65f, true, false );
					einf.AddControl ( EventCtrlProc.Controls.FadeIn );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "これなら言い値で買うよ" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "いいね！" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
				einf.AddAction ( EventCtrlProc.Msgs.Speak, NameEObj.Kum02, -1, "・・・うん" );
				einf.AddControl ( EventCtrlProc.Controls.KeyInput );
			list.Add(einf);

			// Adds the Kum02 list at position 2 of area 8, the last enum member.
			EventListAll.ListScenarioInfo.Add(list);
			// Last branch. Areas that match no branch leave ListScenarioInfo unchanged.
			return;
		}
		#endregion
    }

    /// <summary>
    /// Builds single EventInfo scripts, not lists, for areas 4 and 9 and adds them to
    /// EventListAll.ListEventInfo. The two conditions are exclusive, so at most one script is added
    /// per call. Other areas add nothing.
    /// </summary>
    private static void SetEventData()
    {
		EventCtrlProc.EventInfo einf;
		
		//4: おばけふもと
		if ( AreaCtrlProc.AreaNumLocal == 4 )
        {
			//おばけヨドミからスタート
			einf = new EventCtrlProc.EventInfo();
				// Player start-up for area 4. Action 0 on the player, a 1.127-second wait, then
				// ANM_END.
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
					einf.AddAction ( NameEObj.Player, 0 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 1.127f );
					einf.AddAction ( NameEObj.Player, ObjData.ANM_END );
				// Writes column 1 to 3 and column 0 to 3, and sets Obk01Ev's index to 3, the
				// equipment script in that list. Then two stage 5 areas are refreshed.
				einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 1, 3 );
				einf.AddControl ( EventCtrlProc.Controls.SetSaveVal, 0, 3 );
				einf.AddControl ( EventCtrlProc.Controls.SetSceProIndex, NameEObj.Obk01Ev, 3 );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_CENT );
				einf.AddControl ( EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_END );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
				// Creates obj_amn01 with a single coordinate, 11.0, and two true flags. This is
				// the only place that reads obj_amn01, so SetSocket must have supplied it before
				// UpdateData reaches this area.
				einf.AddCreateObj ( obj_amn01, 11.0f, true, true );
				einf.AddControl ( EventCtrlProc.Controls.UpdateArea );
				// After the area refresh, the front is updated with 1 and
				// MoveSelProc.Points.center. The stage 2 last area is recorded with the same
				// point.
				einf.AddControl ( EventCtrlProc.Controls.UpdateFront, 1, MoveSelProc.Points.center );
				einf.AddControl ( EventCtrlProc.Controls.UpdateLastArea, GameInfo.SNum.Stage2, MoveSelProc.Points.center );
			EventListAll.ListEventInfo.Add(einf);
		}		

		//9: おばけ山店
		if ( AreaCtrlProc.AreaNumLocal == 9 )
        {
			//あまねイベントからスタート
			einf = new EventCtrlProc.EventInfo();
				// Area 9 start-up, with the same player timing as area 4 plus a one-second wait.
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 0.1f );
					einf.AddAction ( NameEObj.Player, 0 );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 1.127f );
					einf.AddAction ( NameEObj.Player, ObjData.ANM_END );
				einf.AddControl ( EventCtrlProc.Controls.TimeWait, 1.0f );
				// Flat area number formed from the area counts of stages 1 and 2, which is index 0
				// of stage 3's range by the same summing rule used for stage 4's home area.
				einf.AddControl ( StageData01.CountArea + StageData02.CountArea );
			EventListAll.ListEventInfo.Add(einf);
		}		
    }
	
	/// <summary>
	/// Resets every counter to 0 and makes the list exactly SaveDataCtrl.MAX_COL_SC long. It
	/// handles four cases: null, empty, already the right size, and any other size.
	/// </summary>
	public static void ClearSvDataSc ()
	{
		// The property's setter is private, so only this class can leave it null. This guard
		// covers that case before Count is read.
		if ( ListSvValSc == null ) { ListSvValSc = new List<int> (); }
		
		//0000------
		if ( ListSvValSc.Count == 0 )
		{
			// An empty list is filled with MAX_COL_SC zeros and the method returns.
			for ( int i = 0; i < SaveDataCtrl.MAX_COL_SC; i ++ )
			{
				ListSvValSc.Add ( 0 );
			}
			return;
		}
		
		//オフセットが変わらない場合
		if ( ListSvValSc.Count == SaveDataCtrl.MAX_COL_SC )
		{
			// At the right size, the slots are zeroed in place, so the same List instance remains
			// and references taken earlier from ListSvValSc still see the live counters.
			for ( int i = 0; i < SaveDataCtrl.MAX_COL_SC; i ++ )
			{
				ListSvValSc[i] = 0;
			}
			return;
		}
		
		//オフセットが変わる場合
		ListSvValSc.Clear ();
		// For any other size, the old list is emptied with Clear and then replaced with a new
		// instance. A reference taken earlier now points to that emptied list, not to the new one.
		ListSvValSc = null;
		ListSvValSc = new List<int> ();
		// The new list again gets MAX_COL_SC zeros, so all three non-null paths end with the same
		// length and contents.
		for ( int i = 0; i < SaveDataCtrl.MAX_COL_SC; i ++ )
		{
			ListSvValSc.Add ( 0 );
		}
	}
	
	/// <summary>
	/// Loads saved counters. It first resets to MAX_COL_SC zeros, then copies by position. Passing
	/// a null list throws when its Count is read.
	/// </summary>
	public static void SetSvDataSc ( List<int> scList )
	{
		//リストデータをクリア
		ClearSvDataSc ();

		//小っちゃいほうに合わせる
		int add = ListSvValSc.Count;
		// Copies the shorter of the two lengths. With 10 saved values and 16 slots, slots 10 to 15
		// stay 0. With 20 saved values and 16 slots, the last 4 values are dropped.
		if ( scList.Count < ListSvValSc.Count ) { add = scList.Count; }
		for ( int i = 0; i < add; i ++ )
		{
			// Copying is purely by index. A saved value stays at its old flat position even if
			// GetIndexSv's offsets have since changed.
			ListSvValSc[i] = scList[i];
		}
	}
}
