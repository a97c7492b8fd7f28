/*
 * Holds the cutscene data for one group of stages and the table of scenario counters that save
 * data fills. UpdateData reads AreaCtrlProc.AreaNumLocal. For that area it appends to
 * EventListAll.ListScenarioInfo one List of EventCtrlProc.EventInfo for each member of the area's
 * EnScenario enum, and then appends one-off sequences to EventListAll.ListEventInfo in the order
 * of the area's EnEvent enum. ListSvValSc is one flat int table for every area: SetSvDataSc loads
 * it, and the getters and setters reach it through GetIndexSv, which turns an area number and an
 * enum position into a single index. The GameObjects passed to SetSocket are used by the area 10
 * and area 11 sequences, and those sequences get null if SetSocket has not run first.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every field here is static, so it is shared by the whole program and lasts as long as the class
/// does. This class resets only the counter table, through ClearSvDataSc and SetSvDataSc. The two
/// GameObject fields are set once through SetSocket or by direct writes to the public fields.
/// </summary>
public static class EventListSt01
{
	//ザ・ワールド、ソケット
	#region★★★４．メソッド（setter）
	private static bool flagSetSocket = false;

	/// <summary>
	/// Stores the enemy that the area 10 event spawns and the object that the area 11 victory scene
	/// creates. Any later call does nothing, even with different arguments, because the latch is
	/// already set. Null arguments on the first call are stored as they are and also set the latch,
	/// so the fields can never be filled through this method afterwards. Direct writes to the
	/// public fields skip the latch.
	/// </summary>
	public static void SetSocket(GameObject _enm_usa01, GameObject _obj_amn01) 
	{
		// The flag is checked and set before anything else in the block. Within the block, the
		// order of the two assignments makes no difference.
		if(flagSetSocket == false)
		{
			flagSetSocket = true;
			EventListSt01.enm_usa01 = _enm_usa01;
			EventListSt01.obj_amn01 = _obj_amn01;
		}
	}
	#endregion

	#region ■■■セーブデータ


	#region ■列挙型
	/// <summary>
	/// Scenario counter slots for area 0, in the same order as the lists SetScenarioData appends
	/// for that area: list 0 is the Wankosoba talk, list 1 Amane, list 2 Maya and list 3 TTouhu.
	/// GetIndexSv adds this enum's name count (four) to the offset of every later area. Adding or
	/// removing a member therefore moves every later area's slots in ListSvValSc, and values
	/// already saved would be read as different counters.
	/// </summary>
	public enum EnScenarioA00
	{
		Wankosoba,
		Amn,
		Maya,
		TTouhu
	}
	/// <summary>
	/// Area 3 slots, matching its two lists: first the Kon01/Kon02 talk, then Usa01. No
	/// GetSaveValSc overload takes this enum. These slots can be reached only through the int
	/// overloads while AreaNumLocal is 3, or through the explicit-area setter. GetIndexSv still
	/// adds its two names to the offset of every area above 3.
	/// </summary>
	public enum EnScenarioA03
	{
		Kons,
		Usa01
	}
	//新規登録
	public enum EnScenarioA04
	{
		/// <summary>
		/// The only slot for area 4, the Usa03 list. Area 4 starts at flat index 4 + 2 = 6, so
		/// Usa03 is slot 6. Its one name moves every area above 4 along by one.
		/// </summary>
		Usa03,
	}
	//新規登録
	public enum EnScenarioA05
	{
		/// <summary>
		/// The only slot for area 5, the YukiDra boss list. It sits at flat index 7, and it adds
		/// one to the offset of areas 6 and up.
		/// </summary>
		Yukidora,
	}
	//新規登録
	public enum EnScenarioA06
	{
		/// <summary>
		/// The only slot for area 6, the Amane list. It sits at flat index 8, and areas 7 and up,
		/// including area 11, start after it.
		/// </summary>
		Amn,//４面
	}
	/// <summary>
	/// Area 11 slots in list order: Sizu, Amn, Usa04. They are flat slots 9, 10 and 11. GetIndexSv
	/// counts these three names only for areas above 11, so area 12 starts at 12.
	/// </summary>
	public enum EnScenarioA11
	{
		Sizu,
		Amn,
		Usa04,
	}
	//１２面
	public enum EnScenarioA12
	{
		/// <summary>
		/// Area 12 slots: the Ktn01_Y and Ktn01_B guide lists and the ZGRS time attack list, at
		/// flat slots 12, 13 and 14. GetIndexSv adds these three names only for areas above 12, and
		/// SetScenarioData has no branch for any such area.
		/// </summary>
		Ktn01_Y,
		Ktn01_B,
		ZGRS,
	}
	//５面
	public enum EnEventA05
	{
		/// <summary>
		/// Each event enum gives the order in which SetEventData appends sequences to
		/// EventListAll.ListEventInfo for one area. Area 5 appends exactly one sequence, so WinBoss
		/// is position 0 among the sequences that area adds.
		/// </summary>
		WinBoss,//ボス勝利
	}
	//６面
	public enum EnEventA06
	{
		/// <summary>
		/// Area 6 appends two sequences in this order. Gst01 is the short exchange. Gst01_2 repeats
		/// it step for step and then adds a further exchange.
		/// </summary>
		Gst01,
		Gst01_2,
	}
	//１０面
	public enum EnEventA10
	{
		/// <summary>
		/// Area 10 appends one sequence. It creates two copies of the enm_usa01 object stored by
		/// SetSocket.
		/// </summary>
		UsaCrea,
	}
	//１１面
	public enum EnEventA11
	{
		/// <summary>
		/// Area 11 appends one sequence. It begins with the same five steps as area 5's WinBoss,
		/// then adds a SetSceProIndex step on Sizu and a final wait.
		/// </summary>
		WinBoss,//ボス戦に勝利したらイベント
	}
	//１２面
	public enum EnEventA12
	{
		/// <summary>
		/// Area 12 appends four sequences in this order: the message keys, the menu and attack
		/// keys, the dash, spin and checkpoint keys, and finally the advanced moves ending in the
		/// manual prompt.
		/// </summary>
		Tutorial1,//ガイド説明文
		Tutorial2,
		Tutorial3,
		Tutorial4,
	}
	#endregion
	#region ビュンの回のカスタム
	/// <summary>
	/// Flat counter table for every area. GetIndexSv maps an area number and an enum position to an
	/// index in it. It starts empty, so any read or write before ClearSvDataSc or SetSvDataSc runs
	/// throws ArgumentOutOfRangeException from the List indexer. Only this class can replace the
	/// list, but code that holds the reference can still change its items.
	/// </summary>
	public static List<int> ListSvValSc {get;private set;} = new List<int>();
	//セーブデータ用のクリア
	public static void ClearSvDataSc()
	{
		//メソッド内で一度だけ初期化する手法
		if(ListSvValSc == null)
		{
			// The private setter means only this class can leave the property null. The one place
			// that does so replaces it on the very next line, and this guard covers that case
			// anyway.
			ListSvValSc = new List<int>();
		}

		// Sets the list to exactly SaveDataCtrl.MAX_COL_SC zeros. Which branch runs depends on the
		// current Count. An empty list is filled by appending. A list that already has the right
		// length is zeroed in place, so any reference to it held elsewhere stays in use. Any other
		// length goes to the last branch.
		if(ListSvValSc.Count == 0)
		{
			for(int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
			{
				ListSvValSc.Add(0);
			}
		}
		else if(ListSvValSc.Count == SaveDataCtrl.MAX_COL_SC)
		{
			// In-place path. The same List object is kept and each of its items is set back to 0.
			for(int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
			{
				ListSvValSc[i] = 0;
			}
		}
		else 
		{
			// Wrong-size path. For example, with 7 items and a limit of 20, the old list is
			// emptied, dropped and replaced by a new list of 20 zeros. Code that kept the old
			// reference now sees an empty list that is no longer the table.
			ListSvValSc.Clear();
			ListSvValSc = null;
			ListSvValSc = new List<int>();
			for(int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
			{
				ListSvValSc.Add(0);
			}
		}
	}
	//セーブデータセット
	public static void SetSvDataSc(List<int> scList)
	{
		//クリア
		EventListSt01.ClearSvDataSc();
		//セット
		int numI = ListSvValSc.Count;
		// The copy length is the smaller of the two counts. Example with 15 slots: a 10-item
		// scList copies indices 0 to 9 and leaves 10 to 14 at the zeros ClearSvDataSc just wrote.
		// A 20-item scList copies 0 to 14 and ignores the rest. Equal counts skip both branches
		// and keep numI at the slot count. A null scList throws here, after the table has already
		// been zeroed.
		if(scList.Count < ListSvValSc.Count)
		{
			numI = scList.Count;
		}
		else if(ListSvValSc.Count < scList.Count)
		{
			numI = ListSvValSc.Count;
		}

		// Values are copied as they come, with no range check, so negative or very large numbers
		// from save data end up in the table unchanged. Items of scList past numI are never read.
		for(int i = 0; i < numI; i++)
		{
			ListSvValSc[i] = scList[i];
		}
	}
	#endregion

	//本体
	#region 旧メソッド運用
	//シナリオ、セーブする番号ずつ代入
	public static int GetSaveValSc(EnScenarioA00 enSA)
	{
		// Each overload fixes the area number that belongs to its enum and passes the member's
		// position as an int. Example: GetSaveValSc(EnScenarioA00.Maya) reads flat slot 0 + 2 = 2.
		// Because the enum type chooses the area, a member always reaches its own area's slots,
		// whatever area is currently loaded.
		return GetSaveValScLocal(0, (int)enSA);//面０のシナリオ
	}
	public static int GetSaveValSc(EnScenarioA04 enSA)
	{
		// Area 4 offset: 4 (A00) + 2 (A03) = 6, so Usa03 reads slot 6.
		return GetSaveValScLocal(4, (int)enSA);//面４のシナリオ
	}
	public static int GetSaveValSc(EnScenarioA05 enSA)
	{
		// Area 5 offset: 4 + 2 + 1 = 7, so Yukidora reads slot 7.
		return GetSaveValScLocal(5, (int)enSA);//面５のシナリオ
	}
	public static int GetSaveValSc(EnScenarioA06 enSA)
	{
		// Area 6 offset: 7 + 1 = 8, so Amn reads slot 8.
		return GetSaveValScLocal(6, (int)enSA);//面６のシナリオ
	}
	public static int GetSaveValSc(EnScenarioA11 enSA)
	{
		// Area 11 offset: 8 + 1 = 9. Sizu reads 9, Amn 10 and Usa04 11.
		return GetSaveValScLocal(11, (int)enSA);//面１１のシナリオ
	}
	public static int GetSaveValSc(EnScenarioA12 enSA)
	{
		// Area 12 offset: 9 + 3 = 12. Ktn01_Y reads 12, Ktn01_B 13 and ZGRS 14.
		return GetSaveValScLocal(12, (int)enSA);//面１２のシナリオ
	}

	//ドロップアイテムの有無
	//出てきた番号のリストを使わずに、直接セーブデータを確認したい時はこれを使う
	public static int GetSaveValSc(int numEnum)
	{
		// Uses the area that is loaded now instead of a fixed one, so the same number reads a
		// different slot in each area. Example: in area 11, GetSaveValSc(1) reads slot 10; in area
		// 6 it reads slot 9. Nothing checks the number against the area's enum, so the caller must
		// pass a position that is valid there.
		return GetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum);
	}

	private static int GetSaveValScLocal(int indexArea, int numEnum)
	{
		// Shared read path for every getter. The only bounds check is the List indexer, so an
		// index at or past the table's length, or any index while the table is still empty, throws
		// ArgumentOutOfRangeException.
		int index = GetIndexSv(indexArea, numEnum);
		return ListSvValSc[index];
	}
	//Localは、エリア番号指定必須
	public static void SetSaveValScLocal(int numEnum, int val)
	{
		// Writes into the current area's slots using the same mapping as the int getter. Example:
		// writing position 0 while in area 6 stores the value in slot 8.
		SetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum, val);
	}
	//引数にエリア番号を指定するやつ
	public static void SetSaveValScLocal(int indexArea, int numEnum, int val)
	{
		// Lets a caller change the counter of any area, whatever area is loaded. Example:
		// SetSaveValScLocal(0, 3, 1) stores 1 in slot 3, the TTouhu counter of area 0.
		int index = GetIndexSv(indexArea, numEnum);
		ListSvValSc[index] = val;
	}

	//Localは、エリア番号指定必須
	public static void IncSaveValScLocal(int numEnum)
	{
		// Adds one to the current area's slot in place. C# integer arithmetic is unchecked by
		// default, so a slot holding int.MaxValue would wrap to int.MinValue instead of throwing.
		int index = GetIndexSv(AreaCtrlProc.AreaNumLocal, numEnum);
		ListSvValSc[index]++;
	}


	//indexAreaはエリア番号
	//numEnumはシナリオや、ドロップアイテムの列挙型から型変換
	private static int GetIndexSv(int indexArea, int numEnum)
	{
		// The offset is the total of the enum sizes for every listed area strictly below
		// indexArea, and numEnum is added to it. Worked example, indexArea 11 and numEnum 2
		// (Usa04): 4 (A00) + 2 (A03) + 1 (A04) + 1 (A05) + 1 (A06) = 9, plus 2 gives 11. Areas
		// with no enum of their own, such as 1, 2 or 7 to 10, get the total for the listed areas
		// below them. Area 10, for example, starts at 9.
		int index = 0;

		//エリアの番号が０　の時は、前のエリアの加算なし
		if(indexArea > 0)
		{
			// Enum.GetNames counts the declared names, so each offset follows the enum
			// declarations. Adding a member to an enum changes the offset of every later area.
			index += System.Enum.GetNames(typeof(EnScenarioA00)).Length;
		}
		// The test is strictly greater than, so area 3 itself starts right after area 0's four
		// slots. Only areas 4 and up also skip area 3's two slots.
		if(indexArea > 3)
		{
			index += System.Enum.GetNames(typeof(EnScenarioA03)).Length;
		}
		// Reached from area 5 up. Area 4 itself starts at 6.
		if(indexArea > 4)
		{
			index += System.Enum.GetNames(typeof(EnScenarioA04)).Length;
		}
		// Reached from area 6 up. Area 5 itself starts at 7.
		if(indexArea > 5)
		{
			index += System.Enum.GetNames(typeof(EnScenarioA05)).Length;
		}
		// Reached from area 7 up. Area 6 itself starts at 8.
		if(indexArea > 6)
		{
			index += System.Enum.GetNames(typeof(EnScenarioA06)).Length;
		}
		// Reached only from area 12 up. Area 11 itself starts at 9.
		if(indexArea > 11)
		{
			index += System.Enum.GetNames(typeof(EnScenarioA11)).Length;
		}
		// Reached only for areas above 12, which get an offset of 15.
		if(indexArea > 12)
		{
			index += System.Enum.GetNames(typeof(EnScenarioA12)).Length;
		}
		
		//最後のエリアまで到達したので、引数のシナリオ、ドロップなどの番号を追加
		index += numEnum;

		// numEnum is not compared with the size of the area's enum, so a position that is too
		// large reads or writes a later area's slot instead of failing. Example: area 4 with
		// numEnum 1 gives 7, which is area 5's Yukidora slot.
		return index;
	}



	#endregion
	#endregion

	//エネミー
	public static GameObject enm_usa01;
	/// <summary>
	/// SetSocket fills both fields once. obj_amn01 is the object created in area 11's post-victory
	/// Sizu conversation. enm_usa01 is the enemy that area 10's event creates twice. Both are read
	/// when UpdateData builds those sequences, not later.
	/// </summary>
	public static GameObject obj_amn01;

	/// <summary>
	/// Appends the current area's data to EventListAll. The scenario lists go first, then the event
	/// sequences. Neither list is cleared here, so anything EventListAll already holds stays ahead
	/// of the new entries, and every position used to look them up depends on that.
	/// </summary>
	public static void UpdateData()
	{
		SetScenarioData();
		SetEventData();
	}

	//リストに代入
	//後のイベントデータ設定より必ず先に行うこと
	private static void SetScenarioData()
	{
		// Each branch handles one AreaNumLocal. It builds one List<EventInfo> per member of that
		// area's EnScenario enum and appends the lists to EventListAll.ListScenarioInfo in enum
		// order. Each EventInfo in a list is one conversation, made of camera, message, control,
		// select, sound and boss steps appended in order. evScInfo is replaced before every
		// conversation and evScList before every character, so later Adds never touch an earlier
		// list. Areas 1, 2, 7 to 10 and anything above 12 add nothing.
		List<EventCtrlProc.EventInfo> evScList;
		EventCtrlProc.EventInfo evScInfo;

		//各面
		if(AreaCtrlProc.AreaNumLocal == 0)
		{
			//０番目のリストである
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 0, list 0 (EnScenarioA00.Wankosoba), entry 0. Most lines in this file follow
			// the same pattern: an AddAction carrying a message kind, a NameEObj speaker, an int
			// and one to three strings, followed by a KeyInput control. An AddAction with only a
			// name, or with no arguments, sits between lines.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player , -1, "あ、わんこだ", "わんわん！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "わんこそば！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Wankosoba);
			// This line is followed by both KeyInput and TimeWait 0.1f, then by the Player action
			// with ObjData.ANM_END, which closes the conversation.
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player , 3, "！？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
			evScList.Add(evScInfo);

			// Entry 1 of the Wankosoba list. It ends with the first equipment grant in the file.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "わんこそば！", "わんこそば！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Wankosoba);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わんこそば！", "わんこそば！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "わんこそば！");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わんこそば！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			// The grant is made of three steps that always come together in this file: GetEq with
			// the equipment number (2 here), the getEq sound, and a Narration on NameEObj.Player
			// naming the item. The same three-step order appears in areas 4 and 12.
			evScInfo.AddControl(EventCtrlProc.Controls.GetEq, 2);//どんじょん
			evScInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
			evScInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1, "そうび「わんこ」を手に入れた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entries 2, 3 and 5 of this list are the short form: a zoom, one line and one key
			// wait. Entry 4 below is a three-line exchange in which Wankosoba and Player take
			// turns.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "もうない…");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "わんこはいいぞ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "わんわん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Wankosoba);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わんこそばは？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "わんわん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Wankosoba, -1, "わんわん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

			//アマネ
			//１番目のリストである
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 0, list 1 (EnScenarioA00.Amn). This list has eight entries. Entry 0 is the only
			// one with save, area and select controls.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あさがお山の頂上に来ましたね",  "あねさま");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ここにお静（シズ）さんが", "いるのですか？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "シズちゃんがいるのは", "たぶん橋の向こう");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "なんで頂上まで登ったのですか？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そこに山があったから！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "じゃあ、しょうがないですね");
			// Both controls take GameInfo.SNum.Stage1. SetSaveValSel is passed 0, 1, 1 and
			// UpdateAreaSel is passed 12. Its third argument, 1, equals the position of this list,
			// just as the matching call in list 3 passes 3. Both controls are appended before the
			// closing KeyInput and the TMStart select.
			evScInfo.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage1, 0, 1, 1);
			evScInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, 12);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			// AddSelect is the last step of this conversation, after the key wait. Only this entry
			// and the ZGRS and manual prompts in area 12 end their dialogue with a select.
			evScInfo.AddSelect(EventCtrlProc.Selects.TMStart);//開始
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさま～");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			// Speak takes up to three text lines here. The Think step later in this entry uses the
			// same argument layout as Speak.
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさまが名乗っている", "スーパーゆきおんなって", "どういうおばけなんですか？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "シズちゃんが考えた", "ゆきおんなをこえたおばけだよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "つまりゆきおんなとは", "ちがうんですね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "……はっ", "ホントだ");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Amane, -1, "（あれ？）");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
			evScList.Add(evScInfo);

			// Entry 3 of the Amane list, a single line.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさまは、あねさまです");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//２回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 4 repeats the opening line of entry 0, but it has none of entry 0's
			// SetSaveValSel, UpdateAreaSel or TMStart steps.
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あさがお山の頂上に来ましたね", "あねさま");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "どうしてここに", "もどってきたのですか？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そこに山があったから！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "じゃあ、しょうがないですね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entries 5 to 7 of the Amane list: a single line, an exchange about the dog, and a
			// closing single line.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ここからのながめは", "いいですね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);


			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ここにいたわんこ", "しらない？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "わんこなんていました？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "さっきはいた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "私は見てないですね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "私もわんこ見たかったなぁ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);


			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

			//来た時にマヤから話しかける
			//マヤ
			//２番のリスト
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 0, list 2 (EnScenarioA00.Maya), with eleven entries. A character's list can
			// also contain lines for other NameEObj speakers; TTouhu speaks in entries 5, 6 and 7
			// of this list.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "あ、", "スーパーゆきおんなちゃん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Maya);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "まやちゃん！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なにしてるの？",  "ここに山があったから登ったの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "いや、真夏なのに", "この辺だけ雪降ってたから……");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 1 starts without a Zoom camera step, unlike most entries in this list. Entry 7
			// does the same, but adds a MoveChar step partway through.
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "ようせいを見かけても", "わたしがここにいることを", "教えないでね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Maya);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,  "ようせいって", "たまごとうふちゃんのこと？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "んー・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "全部？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ぜんぶかー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			// Entries 2 to 4 are short exchanges. Entry 3 puts two Speak steps one after the
			// other, with no key wait between Maya's line and Player's answer.
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "何？", "私、おばけとは遊ばないよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya , -1, "ひまなの？");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player , -1, "わりと");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "でも、遊ばないから");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "おかえり");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ただいまー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 5. Its only TimeWait of 0.2f comes after Maya's line, and the camera is not
			// moved when TTouhu starts speaking.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "何で教えたの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Maya);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ひつような", "ぎせいだった");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "えぇ・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.2f);
			evScInfo.AddAction(NameEObj.Maya);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, 1, "まやがね！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "さみしい思いを", "しないようにしてるの！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "まあ、いいけど");
			evScInfo.AddAction(NameEObj.TTouhu, ObjData.ANM_END);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 6. A SpeakH step for Maya follows TTouhu's line after a 0.1f wait, and
			// TTouhu's ANM_END action closes the entry.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, 1, "ここをキャンプ地とする！");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Maya, -1, "しない");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu, ObjData.ANM_END);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たまごとうふちゃんと", "あそんでるの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "遊んでない");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Maya);
			// MoveChar takes a NameEObj target, here TTouhu, midway through the entry. Entry 7 has
			// no earlier camera step.
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.TTouhu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, 1, "まや、見てー！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "・・・");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Maya, -1, "・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "これはたまごとうふを", "見張ってるだけだから");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Maya, -1, "たまごとうふが", "山を焼かないか", "心配・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);
			
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak , NameEObj.Maya, -1, "みかんたべる？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak , NameEObj.Player , -1, "たべる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(NameEObj.Player , 4);
			// This 0.617f wait sits between the Player action passed 4 and the Player ANM_END
			// action. No other wait in area 0 uses this value.
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.617f);
			evScInfo.AddAction(NameEObj.Player , ObjData.ANM_END);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

			//3 リスト
			//あさがお山の中腹
			//タマゴ
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 0, list 3 (EnScenarioA00.TTouhu), with seven entries. Entry 0 holds this list's
			// only SetSaveValSel, with Stage1, 0, 3, 1. Entries 0 and 1 both end with an
			// UpdateArea control, followed by TTouhu's action 2.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なにつくってるの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu , ObjData.ANM_END, "まや文明");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "まやの――");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, 1, "文明！！");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage1, 0, 3, 1);
			// UpdateArea takes no arguments here. It is appended after the save control and before
			// TTouhu's final action.
			evScInfo.AddControl(EventCtrlProc.Controls.UpdateArea);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "これはまやの山");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ピラミッドじゃないの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu , ObjData.ANM_END, "まやは山の方が好きだから――");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, 1, "まや山！！");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddControl(EventCtrlProc.Controls.UpdateArea);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScList.Add(evScInfo);

			// Entry 2. Here TTouhu's line passes ObjData.ANM_END as the int argument of Speak, as
			// in entries 0, 1 and 3 to 5.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "山がふえてる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu , ObjData.ANM_END, "となりのは、ろっこう山");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScList.Add(evScInfo);


			// Entry 3: two TTouhu lines and then action 2, with no Player lines.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu , ObjData.ANM_END, "意味はまやに見てもらうこと", "そこに存在を得たの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "この山も作られたこと", "それ以外に意味を見つけてほしい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScList.Add(evScInfo);

			// Entry 4 is the longest in the list. Two AddAction() steps split it into three parts.
			// The ANM_END actions for TTouhu and Player come between the two halves of the
			// exchange, before TTouhu's SpeakH line.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu , ObjData.ANM_END, "セーブポイントが", "まやのために", "つくられたの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たき火がセーブポイントなの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "たき火でまやを――");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, 1, "やくの！！");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "！？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(NameEObj.TTouhu, ObjData.ANM_END);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "ちがった");
			evScInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.TTouhu, 1, "たき火でまやが", "みかんをやくの");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScList.Add(evScInfo);

			// Entry 5 is TTouhu's closing monologue, ending with action 2.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu , ObjData.ANM_END, "やかれたみかんは", "木にならないの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.TTouhu, -1, "セーブされた", "木になれる可能性は", "たき火の中にあるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.TTouhu, 2);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

		}
		else if(AreaCtrlProc.AreaNumLocal == 3)
		{
			//コン１
			//ごみ山
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 3, list 0 (EnScenarioA03.Kons), with seven entries. Kon01 usually speaks with
			// Speak and Kon02 with SpeakH. No entry in this list adds a camera step.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "おばけ山にペンギンが来てるらしいよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "ペンギンって何？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "んー、知らない");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "悪のそしきかも！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entries 1 and 2 put a bare AddAction() between the question and the answer.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "ねこ駅長って知ってる？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "どこのねこ駅長？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "おばけ山ロープウェーの", "ねこ駅長");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "ばけねこ～");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "ばけねこ～");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "ごみ山がリニューアル", "されたらしいよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "ごみ山って何？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "おばけ山の真ん中あたりで", "機械とか捨てられてるところ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "ふほーとーきだ！");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "悪のそしきだ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 3 takes turns with name-only actions (Kon02, then Kon01) instead of
			// AddAction().
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "おばけ山にシャークが出るらしいよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "シャークて何？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Kon02);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "雪玉を４本の指で", "はさむように持って投げると", "的の手前で落ちるんだ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Kon01);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon02, -1, "そーなんだー");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon01, -1, "いぇーい！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "山派ー！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "わたしは里派ー！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon01, -1, "・・・里？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "ニョキニョキー！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 5 brings Usa03 into the Kon talk and ends with Usa03's ANM_END action.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon01, -1, "おもちすき！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon02, -1, "わたしもおもちすき！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, 1, "もちー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon01, -1, "もちー");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon02, -1, "もちー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa03, ObjData.ANM_END);
			evScList.Add(evScInfo);


			//かまくらより
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 6 brings in Usa01 and ends on two lines from Kon01 and Kon02 under a single
			// key wait.
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon01, -1, "ユキドラゴンだ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon02, -1, "ユキドラゴンだ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "ユキドラゴンー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kon01, -1, "思ってたより小さい！");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kon02, -1, "思ってたより丸い！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);


			// Area 3, list 1 (EnScenarioA03.Usa01), with six entries. Entry 0 adds Zoom and then
			// MoveChar on Usa01, so two camera steps are appended before the first line.
			evScList = new List<EventCtrlProc.EventInfo>();
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			//注視点を移動
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Usa01);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "おおきなからだは全部雪",  "目玉はりんご、角は枝",  "黒いつばさはわからない");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "さういふユキドラゴンに", "わたしはなりたい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa01);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ゆきおんなはどうかな？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "えっと、えっと・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "ギリギリ、あり");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "ギリギリかぁ～");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			// Entry 0 ends with a name-only Usa01 action followed by an AddAction(), with no key
			// wait after them.
			evScInfo.AddAction(NameEObj.Usa01);
			evScInfo.AddAction();
			evScList.Add(evScInfo);

			// Entries 1 and 2 have one line each and no camera step. Entry 3 has a zoomed
			// four-line exchange, and entry 4 a single zoomed line.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1,"ユキドラゴンになりたいなー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);
				
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1,"ユキドラゴン・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "たにぞこにいた", "ユキドラゴンに", "つばさもらった");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa01);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "とんでみた？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "これとべない");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa01);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ユキドラゴンはとんでた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);
				
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "どうやったらとべるんだろう");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 5 brings in YukiDra and has no camera step. Two Speak steps, YukiDra's last
			// line and Usa01's reply, share one key wait.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "ユキドラゴンが来てくれた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra, -1, "中ボス戦は", "いらないようなので");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra , -1, "橋を空けておきました");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa01, -1, "ユキドラゴンが来てくれたよ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

		}
		else if(AreaCtrlProc.AreaNumLocal == 4)
		{
			//かまくら
			//usa03
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 4, the only list (EnScenarioA04.Usa03), with four entries, all starting with
			// Zoom.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "だいふくおばけちゃん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "ユキウサギだよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa03);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "耳はどうしたの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "とれちゃった");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 1. A SpeakH from Player follows Usa03's thanks after a 0.1f wait.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "耳がついてないと", "みんなあそんでくれない・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa03);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしが取ってきてあげるよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "ありがとー", "へいけのぼうれいちゃん！");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "スーパーゆきおんなちゃんだよ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "まってる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 3. Usa03's Speak passes 0 as its int argument, the only such use in this area.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "耳もってきたよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "つけるー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, 0, "どう？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ふつうー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "ありがとー", "お礼に、これあげる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			// Equipment 3 is granted with the same GetEq, getEq sound and narration order used in
			// area 0.
			evScInfo.AddControl(EventCtrlProc.Controls.GetEq, 3);//ブルー
			evScInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
			evScInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1, "そうび「ブルーベリー的な」を手に入れた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa03, -1, "あそびにいってくるね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			// FadeOut is appended last, after the closing key wait, so it ends this conversation.
			evScInfo.AddControl(EventCtrlProc.Controls.FadeOut);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);
		}
		else if(AreaCtrlProc.AreaNumLocal == 5)
		{
			//ボスのユキドラゴン
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 5, the only list (EnScenarioA05.Yukidora). Entry 0 has no starting camera step.
			// It moves to YukiDra with MoveChar, later switches to Cameras.Move, and ends by
			// changing the BGM and starting the boss.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "！？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.YukiDra);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra, -1, "１面の中ボス、ユキドラゴンだよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, ObjData.ANM_END, "ユキドラゴンちゃん！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra, -1, "ボス戦は、ボスをたおすか、", "時間切れまで立っていられたら勝ちだよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra, -1, "ボスはある程度ダメージを受けると、", "本気を出すよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra, -1, "どうしても勝てないときは、", "ボスにダメージをあたえないで、", "時間切れまでにげ回ってみてね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra, -1, "ちなみにオプション設定で、", "スペシャルモードにしていたら、", "時間切れでまけになるよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			// Cameras.Move is appended with no NameEObj target, right after an AddAction().
			evScInfo.AddCamera(EventCtrlProc.Cameras.Move);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "だいたい、わかったー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.YukiDra, -1, "じゃあいくよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);

			//ボス前のBGM設定
			evScInfo.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.WELCOMEB4CK);
			// The boss start is the final step, appended after the BGM change.
			evScInfo.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.YukiDra);
			evScList.Add(evScInfo);

			//勝利時
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 1 holds only the BGM change and boss start that end entry 0, with no dialogue
			// before them.
			evScInfo.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.WELCOMEB4CK);
			evScInfo.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.YukiDra);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);
		}
		else if(AreaCtrlProc.AreaNumLocal == 6)
		{
			//天音１２
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 6, the only list (EnScenarioA06.Amn), with six entries, each starting with
			// Zoom.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさま");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "続けて話しかけたり", "状きょうが変わってから話しかけると");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "聞ける内容が変わる事があるそうですよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//２回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさまとお出かけするの", "ひさしぶりですね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "さいきんあつかったからね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//２回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 2 mixes 0.1f waits and key waits. Amane's SpeakH passes 1 and is followed by
			// Amane's ANM_END action at the end.
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "はかまいりとなかまいりって", "にてない？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,  "たしかに、にてますね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, -1,  "そのうち仲間入りしますし");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "あ");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, ObjData.ANM_END, "先に言われた");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, 1, "すみません、あねさま～");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane, ObjData.ANM_END);
			evScList.Add(evScInfo);

			//３回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "同じ見た目のおばけでも", "性格は色々あるようですよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//４回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			// Entries 4 and 5 form a pair: Player's reply in entry 4 is followed up by Amane's
			// single line in entry 5.
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "足の生えたユキウサギが", "どこかにいるそうですよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おまけステージにいた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, -1, "かわいかったですか？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "びみょう");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//５回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "びみょうと言われると", "逆に見てみたくなりますね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);
		}
		else if(AreaCtrlProc.AreaNumLocal == 11)
		{
			//シズ
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 11, list 0 (EnScenarioA11.Sizu), with nine entries. Entry 0 is the long talk
			// before the fight and ends with the BGM change and the Sizu boss start. Entry 1 holds
			// only those two steps. Entry 2 is the scene after the victory. The rest are follow-up
			// talks.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "あら、ほたる", "ちょうどいいところに");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,  "シズちゃん！");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "ししょうと呼びなさい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, 	"ししょうちゃん！");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "よし");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "今すぐに冬の術を止めなさい、", "私が疑われてめいわくしてるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしじゃないよ",  "わたしもそのひとを探してるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,  "そう");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "私のユキウサギたちは、",  "あなたが冬の術を使うところを",  "見たって言っていたわよ？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "世の中には、",  "同じ顔の人が３人いるからかな");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ひとりは自分");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1,  "・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "もうひとりはそっくりさん");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1,  "・・・・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そして、",  "さいごのひとりは・・・");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "もういいわ、ほたる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			// After an AddAction(), Sizu's challenge lines come one after another, each closed by
			// its own key wait.
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "私と勝負しなさい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,  "私が勝ったら、",  "あなたが犯人を見つけて",  "冬の術を止めさせなさい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "もちろん、",  "あなたが犯人でもいいのよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしが勝ったら？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "犯人探しをさせてあげる",  "好きなだけね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "やったー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);

			//ボス前のBGM設定
			evScInfo.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.WELCOMEB4CK);
			// As in area 5, the boss start is appended after the BGM change and closes the entry.
			evScInfo.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Sizu);
			evScList.Add(evScInfo);

			//勝利チャンバン
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.WELCOMEB4CK);
			evScInfo.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Sizu);
			evScList.Add(evScInfo);

			//勝利時のイベント
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 2, the scene after the victory. It creates obj_amn01 partway through and ends
			// with save, area and front controls.
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "ユキウサギたちは", "おばけ山で", "あなたを見たそうよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "その人が冬の術を使ってるんだね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "そうね。", "見つけたら・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "あなたの好きにしたらいいわ");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そうするー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "・・・返事早くない？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			// Creates whatever SetSocket stored in obj_amn01, with 3f, true and false. If
			// SetSocket never ran, null is passed. The 0.817f wait that follows comes before
			// Amane's first line.
			evScInfo.AddCreateObj(obj_amn01, 3f, true, false);
			//空白
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.817f);
			//二人の台詞
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ごきげんよう",  "お静（シズ）さん", "あねさま");
			// Turn on the Player takes only the speaker and the int, with no text. It is appended
			// right after Amane's line, before the key wait.
			evScInfo.AddAction(EventCtrlProc.Msgs.Turn, NameEObj.Player, -1);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			// Sizu and Player say the same line one after the other, and then a 0.1f wait leads
			// into Amane's Speak passed 1.
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "完全にあまね");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "完全にあまね");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, 1, "？！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おばけ山に行くことになったよ");
			evScInfo.AddAction(NameEObj.Amane, ObjData.ANM_END);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "わかりました", "おばけ山への移動は", "私にまかせてください");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "よろしくね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Sizu, -1, "（あまねも苦労するなぁ・・・）");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			// The last three controls are appended after the closing key wait: SetSaveVal with 0
			// and 3, UpdateArea, then UpdateFront with 1 and MoveSelProc.Points.entrance.
			evScInfo.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 3);
			//１，２面復活させる処理
			evScInfo.AddControl(EventCtrlProc.Controls.UpdateArea);
			evScInfo.AddControl(EventCtrlProc.Controls.UpdateFront, 1, MoveSelProc.Points.entrance);
			evScList.Add(evScInfo);

			//シズ
			//2回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 3, a short zoomed exchange with no extra camera steps.
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "ほたる、調子はどう？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ふつうー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "・・・そう");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//あまね
			//３回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			// Entries 4 and 5 form a two-part talk about Amane. Entry 5 moves the camera to Amane
			// for her Think line, then back to Sizu.
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "ねえ、ほたる", "雨音かりてもいい？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "だめ");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "なんでよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おすしのかっこうさせるから");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "そんなことしないから");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "じゃあなんの", "かっこうさせるの？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "メイドさん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, 1, "雨音ならメイドさん", "きっとにあうと思うの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あまねかじへただから", "メイドに向いてない");
			evScInfo.AddAction(NameEObj.Sizu, ObjData.ANM_END);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Amane, 1, "（ガーン！）");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "え、そうなんだ……");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "でも、まあ……", "それはそれで");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane, ObjData.ANM_END);
			evScList.Add(evScInfo);

			//シズ
			//４回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			// Entries 6 to 8 are short zoomed exchanges between Sizu and Player.
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "オムライスにケチャップで", "絵を描くのはできる？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そのくらいなら", "あまねでもできる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//５回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "冬の術が止まったみたいね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たいじしてきた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "そう、えらいわ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ほめられた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 9 waits 0.1f before Sizu's SpeakH reply.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "もっとほめて");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Sizu, -1, "やだ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "そういえば犯人って", "何のおばけだったの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "そっくりさんおばけ");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "ふーん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 10 is a single Sizu line and the last entry of this list.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "夏にもどるとおばけがふえて", "さわがしくなりそうね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

			//アマネ
			//「おばけ山への移動は私にまかせてください」
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 11, list 1 (EnScenarioA11.Amn), with eight entries of Amane talk, each starting
			// with Zoom.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おばけ山への移動は", "私にまかせてください");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//「あねさまとお静さんって、よく似てますよね」
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさまとお静さんって", "よく似てますよね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "本当は姉妹だったりしません？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ちがうよ", "わたしが昔のシズちゃんに",  "化けてるだけー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "なるほど・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//「あねさまは、お静さんみたいに口からおばけ出さないんですか？」
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさまはお静さんみたいに", "口からおばけ出さないんですか？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あれやると、じめんにたれる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//「この先におまけステージがありますよ、あねさま」
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "この先におまけステージが", "ありますよ、あねさま");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おまけステージ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "はい、おまけステージです");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//２回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 4. Amane's and Player's lines are appended with no wait between them, and one
			// key wait closes both.
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おまけステージ！");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おまけステージ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//「あねさまに負けてしまいました」
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさまに", "負けてしまいました");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			// Entry 5 moves the camera to Sizu and then to Player, so three speakers take turns
			// within one entry.
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "ほたる", "負けてあげなさいよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ひつような", "ぎせいだった");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//４回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			// Entry 6 also moves to Sizu for the last line, after an AddAction().
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "お静さんのユキウサギが", "一番おとなしいですね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Amane);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "服きてるから", "うごきにくいのかも");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Sizu);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "かわいいから問題ないわ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//５回目以降
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "わたしもユキウサギ作ろうかな");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);


			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

			//ゆきうさぎ
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 11, list 2 (EnScenarioA11.Usa04), with five entries. In entry 0, Player's
			// SpeakH passes 3, followed by a wait, a key wait and Player's ANM_END action.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たまごおすしちゃん！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1, "すし～");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "何のたまごをのせてるの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1, "ウサギのたまごだよ～");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, 3, "レア素材！？");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1, "かのやまのおいしーうさぎ", "つかってる～");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "わすれがたきふるさとの味だ～");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ふえてる");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1, "たまごやきしょくにんが", "作ってくれたんだよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa04);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たまごやきしょくにん", "一体なにものなんだ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			// The camera moves to Sizu for a line made only of dots. That line and its key wait
			// close entry 2.
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Sizu);
			//圧
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1, "・・・・・");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1, "たまごおすしの半分は", "やさしさでできている");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa04);
			// Entry 3 moves the camera to Usa04_2, which speaks with 1 and ends with its own
			// ANM_END action.
			evScInfo.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Usa04_2);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04_2, 1, "全部やさしさにすると", "ちしりょうだから！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa04_2, ObjData.ANM_END);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1, "さかなじゃないおすしも", "いいよね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Usa04);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "いい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);
		}
		else if(AreaCtrlProc.AreaNumLocal == 12)
		{
			//ガイド
			evScList = new List<EventCtrlProc.EventInfo>();

			// Area 12, list 0 (EnScenarioA12.Ktn01_Y), with seven entries. In entries 1 to 3,
			// Ktn01_B answers Ktn01_Y. Entries 1 and 3 have no Zoom step.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "ダッシュや回避、こうげきを行うと", "霊感（れいかん）が上がります");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "霊感は画面左上の「霊感ゲージ」で", "確認できますよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "霊感は何もせずにじっとしていると", "かってに下がります");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "霊感が高いほど、おばけにあたえる", "ダメージとおばけから受けるダメージが", "上がります。重要です");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 1. A 0.1f wait separates Ktn01_Y's line from Ktn01_B's.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "このみかんは、", "まやちゃんにもらいました");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "かがみもち～");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "どんな手を使ったの？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Player);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "雪だるまのふりをしていました");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Ktn01_Y);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "霊感を上手に使えば", "難しいことをしなくても", "大体何とかなります");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "いつも霊感を低くしておくと", "おばけのこうげきに当たっても", "すぐに回復します");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "霊感を高くして", "一気に勝負をつけるのも", "良いかと思います");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "霊感と共にあらんことを");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "！？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 3 alternates Ktn01_Y and Ktn01_B four times. Each pair is joined by a 0.1f
			// wait and closed by a key wait and an AddAction().
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "霊感、それは",  "いないものの存在を", "感じ取る力です");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "その確かならざる認識は", "すなわち確認です");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "くらやみの中に", "それを見出すこともあります");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "思いがけぬ幸運の中に", "それを見出すこともあるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "音なき声を耳にせよ！");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "姿はないけど目にも見よ！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "やがてあぶらあげを", "求めるようになれば");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "あなたもりっぱな", "きつねつき");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "こーんに生まれたこの命");
			evScInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "下から読んでもきつねつき");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entries 4 to 6 are short zoomed lines from Ktn01_Y.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "目標は達成できましたか？");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "その顔だと　", "聞くまでもなさそうですね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "こーん");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "お疲れ様です");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "私からはもう",  "教えられることはありません");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

			// Area 12, list 1 (EnScenarioA12.Ktn01_B), with seven entries. Entries 0 to 3 each
			// hold four guide lines from Ktn01_B, each line closed by a key wait.
			evScList = new List<EventCtrlProc.EventInfo>();

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "おばけからこうげきをうけると",  "頭上に危険ゲージが表示されるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "危険ゲージが表示されているときに", "こうげきをうけると負けなの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "危険ゲージは時間がたつか", "おばけをこうげきすると減るの", "ダメージが大きいほど減るの！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "危険ゲージが出ているときは", "与えられるダメージが上がるの", "ゲージ長いほど上がるの！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "【←】か【→】のキーをおしたまま", "こうげきすると、こうげきの種類が", "変わるそうびもあるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "同じこうげきキーを連続しておすと", "コンボこうげきが発生するの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "コンボ中に【↓】キーをおすと", "コンボがリセットされて、", "最初のこうげきになるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "あと、",  "ためこうげき中に【↓】キーをおすと", "キャンセルして回避スピンを行うの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "ここだけの話");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "方向キー＋こうげきを出してから", "続けてこうげきキーを押せば", "コンボ２につながるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "方向キー＋こうげきがないそうびで", "コンボ中に逆方向のキーを合わせれば", "次のコンボを逆向きに出せるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "戦いのコツは、よけること", "後ろに下がったり、ダッシュで越えたり", "回避スピンを使ったり");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "いろいろためしてみてほしいの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "あと、こうげきの中には", "回避しながらこうげきする", "ものがあるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "１回転するこうげきは", "だいたい回避になるの", "おばけの方もね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 4. Three speakers each say one line under a single key wait, then Ktn01_B
			// gives the reward.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "クリアおめでとー","おいわいするの！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ktn01_B, 1, "おいわい");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ktn01_Y, 1, "おいわい");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おいわい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "きねんひんをあげるの");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.Ktn01_B);
			// Equipment 9 is granted with the same GetEq, getEq sound and narration order as the
			// earlier rewards.
			evScInfo.AddControl(EventCtrlProc.Controls.GetEq, 9);//つねび
			evScInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
			evScInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1, "そうび「きつね火」を手に入れた");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 5 has two lines under one key wait. Entry 6 repeats the three-speaker pattern
			// of entry 4 but gives no reward.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "ファイヤー");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_Y, 1, "エビチリ―");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktn01_B, 1, "おまけステージ", "クリアおめでとー","おいわいするの！");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ktn01_B, 1, "おいわい");
			evScInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ktn01_Y, 1, "おいわい");
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おいわい");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);


			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);

			// Area 12, list 2 (EnScenarioA12.ZGRS), with two entries.
			evScList = new List<EventCtrlProc.EventInfo>();

			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.ZGRS, -1, "タイムアタック　する？" );
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(NameEObj.ZGRS);
			// The question is a Narration on NameEObj.Camera, not on ZGRS, and it is followed at
			// once by AddSelect Open with no key wait between them.
			evScInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "タイムアタックしますか？" );
			evScInfo.AddSelect(EventCtrlProc.Selects.Open);
			// The AddAction() and the three ZGRS lines after it are appended after the select, so
			// they come later in the same conversation.
			evScInfo.AddAction();
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.ZGRS, -1, "このエリアを出たらタイマースタート", "ゲームクリアでタイマーストップだよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.ZGRS, -1, "タイトル画面にもどると", "タイムアタックをやめるよ");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.ZGRS, -1, "がんばってね");
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			// Entry 1 is a single ZGRS line.
			evScInfo = new EventCtrlProc.EventInfo();
			evScInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evScInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.ZGRS, -1, "ゆっくりあそんでいってね" );
			evScInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evScList.Add(evScInfo);

			//リストに追加
			EventListAll.ListScenarioInfo.Add(evScList);
		}

		// When AreaNumLocal matches no branch, control reaches here with nothing appended to
		// ListScenarioInfo.
		return;
	}

	/// <summary>
	/// Appends the current area's one-off sequences to EventListAll.ListEventInfo, in the order of
	/// that area's EnEvent enum. Unlike SetScenarioData there is no per-character list: each
	/// EventInfo is added directly. Only areas 5, 6, 10, 11 and 12 have branches, and any other
	/// area adds nothing.
	/// </summary>
	private static void SetEventData()
	{
		EventCtrlProc.EventInfo evInfo;
		//各面
		if(AreaCtrlProc.AreaNumLocal == 5)
		{
			// Area 5 WinBoss: a 0.1f wait, the Player action with 0, a 1.127f wait, and the
			// ANM_END action, with no camera or dialogue. The SetSaveVal control with 0 and 2 is
			// appended after them and ends the sequence.
			evInfo = new EventCtrlProc.EventInfo();
			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evInfo.AddAction(NameEObj.Player, 0);
			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 1.127f);
			evInfo.AddAction(NameEObj.Player, ObjData.ANM_END);

			//シナリオ制御の番号
			evInfo.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 2);

			//足す
			EventListAll.ListEventInfo.Add(evInfo);
		}
		//６面
		else if(AreaCtrlProc.AreaNumLocal == 6)
		{
			// Area 6 Gst01. A zoom is followed by a four-line exchange, and the last Player line
			// follows Gst01's SpeakH after a 0.1f wait.
			evInfo = new EventCtrlProc.EventInfo();
			evInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Gst01, -1, "手前の道は見晴らしのいい雪原", "おくのトンネルにはクモがいるよ");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(NameEObj.Gst01);
			evInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "くわしいんだね");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Gst01, -1, "ここでそうなんして", "しんだからねー");
			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			EventListAll.ListEventInfo.Add(evInfo);


			// Gst01_2 repeats every step of Gst01 up to the last key wait, then appends an
			// AddAction() and one more SpeakH and reply pair.
			evInfo = new EventCtrlProc.EventInfo();
			evInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Gst01, -1, "手前の道は見晴らしのいい雪原", "おくのトンネルにはクモがいるよ");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(NameEObj.Gst01);
			evInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "くわしいんだね");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Gst01, -1, "ここでそうなんして", "しんだからねー");
			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction();
			evInfo.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Gst01, -1, "そうなんだー", "って言った方が", "面白いと思うよ");
			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evInfo.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			EventListAll.ListEventInfo.Add(evInfo);

		}
		else if(AreaCtrlProc.AreaNumLocal == 10)
		{
			//イベント関係
			//エネミー追加
			evInfo = new EventCtrlProc.EventInfo();
			// Two copies of the SetSocket enemy that differ only in the first float, 0.0f and
			// 5.0f. Both get -1.2f, three false flags and ChTypes.NAT. If SetSocket has not run,
			// both calls receive null.
			evInfo.AddCreateEnm(EventListSt01.enm_usa01, 0.0f , -1.2f, false, false, false, EnEnm.ChTypes.NAT);
			evInfo.AddCreateEnm(EventListSt01.enm_usa01, 5.0f , -1.2f, false, false, false, EnEnm.ChTypes.NAT);
			EventListAll.ListEventInfo.Add(evInfo);
		}
		else if(AreaCtrlProc.AreaNumLocal == 11)
		{
			// Area 11 WinBoss. Its first five steps match area 5's WinBoss: waits, the Player
			// actions and SetSaveVal with 0 and 2.
			evInfo = new EventCtrlProc.EventInfo();
			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
			evInfo.AddAction(NameEObj.Player, 0);
			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 1.127f);
			evInfo.AddAction(NameEObj.Player, ObjData.ANM_END);

			//シナリオ制御の番号
			evInfo.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 2);

			// SetSceProIndex on Sizu with 2 is appended after the save control, followed by a
			// final 0.1f wait, so these are the last steps of the sequence.
			evInfo.AddControl(EventCtrlProc.Controls.SetSceProIndex, NameEObj.Sizu, 2);

			evInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);

			EventListAll.ListEventInfo.Add(evInfo);
		}
		else if(AreaCtrlProc.AreaNumLocal == 12)
		{
			// Tutorial1: two Narrations on NameEObj.Camera for the message-advance and skip keys,
			// each closed by a key wait.
			evInfo = new EventCtrlProc.EventInfo();
			evInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "メッセージ送り", "【↑】もしくは、", "【Z】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "イベントの高速スキップ", "【X】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			EventListAll.ListEventInfo.Add(evInfo);

			//メニューの情報
			evInfo = new EventCtrlProc.EventInfo();
			// Tutorial2: five Narrations for the menu, attack, equipment-switch and slow-move
			// keys, each followed by a key wait.
			evInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "メニューを開く", "【C】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "こうげき１", "【Z】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "こうげき２", "【X】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			//そうびきりかえ
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "そうびきりかえ", "【S】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ゆっくり移動", "【S】", "を押しながら移動");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			EventListAll.ListEventInfo.Add(evInfo);

			//ガイド２番
			evInfo = new EventCtrlProc.EventInfo();
			// Tutorial3 has no speaker other than NameEObj.Camera. Its dash, dash-stop, spin and
			// checkpoint Narrations are each followed by a key wait.
			evInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "左ダッシュ【←】【←】　　　" ,"もしくは【←】＋【D】" );
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "左ダッシュ【←】【←】　　　" ,"もしくは【←】＋【D】" );
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);

			//ダッシュ停止
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ダッシュ停止", "左ダッシュ中に【→】", "右ダッシュ中に【←】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			//ガイド３番
			//回避スピン
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1,  "回避スピン", "【←】【→】もしくは【→】【←】", "もしくは【D】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "直前のチェックポイントへもどる", "【↓】＋【C】");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			EventListAll.ListEventInfo.Add(evInfo);

			//ガイド４番
			evInfo = new EventCtrlProc.EventInfo();
			// Tutorial4: Narrations for burst, gauge conversion, switch attack and the manual,
			// then the manual prompt.
			evInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "霊感バースト", "【Z】＋【X】", "使用条件：霊感が８０以上あるとき");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ゲージ変換", "【↓】【↓】", "使用条件：霊感なしで危険ゲージあり");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			//そうびきりかえこうげき
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "そうびきりかえこうげき　　　　", "こうげきのおわりに【S】", "（使用後にクールタイムあり）");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			//マニュアルについて
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "くわしいルールや操作説明は",
				"メニューからオプション→マニュアル", "で確認できます。");
			evInfo.AddControl(EventCtrlProc.Controls.KeyInput);
			//マニュアルを開く
			evInfo.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "今すぐマニュアルを確認しますか？", "（※Ｗｅｂブラウザが開きます）");
			// The select comes right after the prompt Narration with no key wait. After it come an
			// AddAction() and then OpenManual, the final step of this sequence.
			evInfo.AddSelect(EventCtrlProc.Selects.Open);
			evInfo.AddAction();
			evInfo.AddControl(EventCtrlProc.Controls.OpenManual);
			EventListAll.ListEventInfo.Add(evInfo);
		}

		// When AreaNumLocal matches no branch, control reaches here with nothing appended to
		// ListEventInfo.
		return;
	}

}
