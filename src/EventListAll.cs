/*
 * Routes scenario save-value reads, writes, increments and updates to the per-stage lists
 * EventListSt01 to EventListSt05, choosing the stage from GameInfo.StageNum or an explicit
 * argument. It also writes all five stages' save values as CSV and derives overall story progress
 * from particular scenario values. A stage outside Stage1 to Stage5 makes setters do nothing and
 * reads return 0. The static event and scenario lists are shared by the whole game scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Text;

// -- イベント情報 --
public static class EventListAll
{
	// 単単体情報型リスト
	// ゲームシーン中
	private static List<EventCtrlProc.EventInfo> listEventInfo = new List<EventCtrlProc.EventInfo>();
    /// <summary>
    /// The setter swaps in a new list object; anything still holding the old reference keeps the
    /// old list.
    /// </summary>
    public static List<EventCtrlProc.EventInfo> ListEventInfo { get { return listEventInfo; } set { listEventInfo = value; } }

	// シナリオ情報型リスト
	private static List<List<EventCtrlProc.EventInfo>> listScenarioInfo = new List<List<EventCtrlProc.EventInfo>>();
    public static List<List<EventCtrlProc.EventInfo>> ListScenarioInfo { get { return listScenarioInfo; } set { listScenarioInfo = value; } }

    // 現在進行状況
    public enum StateStory
    {
        first = 0,
        /// <summary>
        /// The FlagStg*Clr properties compare with &gt;=, so the order of these numbers matters:
        /// clear03, for example, makes the stage 1, 2 and 3 flags true.
        /// </summary>
        clear01 = 1, clear02 = 2, clear03 = 3, clear04 = 4, clear05 = 5, clearSP = 6,
    }

    // シナリオのセーブ値 (初期値)
    public enum EnSave { Init = 0 }

    // ステージ 1 クリア
    public static bool FlagStg1Clr { get { return GetStateStory() >= StateStory.clear01; } }

    // ステージ 2 クリア
    public static bool FlagStg2Clr { get { return GetStateStory() >= StateStory.clear02; } }

    // ステージ 3 クリア
    public static bool FlagStg3Clr { get { return GetStateStory() >= StateStory.clear03; } }

    // ステージ 4 クリア
    public static bool FlagStg4Clr { get { return GetStateStory() >= StateStory.clear04; } }

    // ステージ 5 クリア
    public static bool FlagStg5Clr { get { return GetStateStory() >= StateStory.clear05; } }

    // ステージ SP クリア
    public static bool FlagStgSPClr { get { return GetStateStory() >= StateStory.clearSP; } }

    // -- セーブデータ用メソッド --
	// シナリオ用セーブデータをクリアする
	public static void ClearSvDataSc()
	{
		// Only stages 1 to 5 are cleared.
		EventListSt01.ClearSvDataSc();
		EventListSt02.ClearSvDataSc();
		EventListSt03.ClearSvDataSc();
		EventListSt04.ClearSvDataSc();
		EventListSt05.ClearSvDataSc();

		return;
	}

    // シナリオ用セーブデータのセーブ用CSV文字列を返す
    public static string GetCsvDataSc()
	{
		StringBuilder sb = new StringBuilder();
		// Builds one line per stage, reset after each.
		string strLine = ""; // 各段のCSV文字列

		// Every value gets a trailing SEP, and TrimEnd(',') removes trailing commas; e.g. values
		// 1, 0, 3 give "1,0,3" followed by CRLF, and an empty list gives a bare CRLF.
		foreach (int val in EventListSt01.ListSvValSc) strLine += val.ToString() + SaveDataCtrl.SEP;
		sb.Append(strLine.TrimEnd(',') + SaveDataCtrl.CRLF); strLine = ""; // 改行
		foreach (int val in EventListSt02.ListSvValSc) strLine += val.ToString() + SaveDataCtrl.SEP;
		sb.Append(strLine.TrimEnd(',') + SaveDataCtrl.CRLF); strLine = ""; // 改行
		foreach (int val in EventListSt03.ListSvValSc) strLine += val.ToString() + SaveDataCtrl.SEP;
		sb.Append(strLine.TrimEnd(',') + SaveDataCtrl.CRLF); strLine = ""; // 改行
		foreach (int val in EventListSt04.ListSvValSc) strLine += val.ToString() + SaveDataCtrl.SEP;
		sb.Append(strLine.TrimEnd(',') + SaveDataCtrl.CRLF); strLine = ""; // 改行
		foreach (int val in EventListSt05.ListSvValSc) strLine += val.ToString() + SaveDataCtrl.SEP;
		sb.Append(strLine.TrimEnd(',') + SaveDataCtrl.CRLF); strLine = ""; // 改行

		// The result always has five lines, in stage order 1 to 5.
		return sb.ToString();
	}

	// シナリオ番号、シナリオ中番号を指定して、シナリオ情報リストに格納されている int を返す
    // @param0 : numEnum シナリオ中番号
	public static int GetSaveValSc(int numEnum)
	{
		int rtn = 0;
		// Unmatched stages leave rtn at 0.
		if (GameInfo.StageNum == GameInfo.SNum.Stage1) rtn = EventListSt01.GetSaveValSc(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage2) rtn = EventListSt02.GetSaveValSc(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage3) rtn = EventListSt03.GetSaveValSc(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage4) rtn = EventListSt04.GetSaveValSc(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage5) rtn = EventListSt05.GetSaveValSc(numEnum);
		return rtn;
	}

	// シナリオ番号、シナリオ中番号を指定して、シナリオ情報リストに int をセットする
    // @param0 : stage ステージ番号
    // @param1 : indexArea エリア番号
    // @param2 : numEnum シナリオ中番号
    // @param3 : val 格納する値
    public static void SetSaveValScLocal(GameInfo.SNum stage, int indexArea, int numEnum, int val)
	{
		// Unlike the two-argument overload, this one takes the stage and area explicitly, so it
		// can write values for a stage other than the current one.
		if (stage == GameInfo.SNum.Stage1) EventListSt01.SetSaveValScLocal(indexArea, numEnum, val);
		else if (stage == GameInfo.SNum.Stage2) EventListSt02.SetSaveValScLocal(indexArea, numEnum, val);
		else if (stage == GameInfo.SNum.Stage3) EventListSt03.SetSaveValScLocal(indexArea, numEnum, val);
		else if (stage == GameInfo.SNum.Stage4) EventListSt04.SetSaveValScLocal(indexArea, numEnum, val);
		else if (stage == GameInfo.SNum.Stage5) EventListSt05.SetSaveValScLocal(indexArea, numEnum, val);
		return;
	}

	// シナリオ番号、シナリオ中番号を指定して、シナリオ情報リストに int をセットする
	// @param0 : numEnum シナリオ中番号
	// @param1 : val 格納する値
	public static void SetSaveValScLocal(int numEnum, int val)
	{
		// Only the current stage's list is written.
		if (GameInfo.StageNum == GameInfo.SNum.Stage1) EventListSt01.SetSaveValScLocal(numEnum, val);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage2) EventListSt02.SetSaveValScLocal(numEnum, val);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage3) EventListSt03.SetSaveValScLocal(numEnum, val);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage4) EventListSt04.SetSaveValScLocal(numEnum, val);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage5) EventListSt05.SetSaveValScLocal(numEnum, val);
		return;
	}

	// シナリオ番号、シナリオ中番号を指定して、シナリオ情報リストに格納されている int をインクリメントする
	// @param0 : numEnum シナリオ中番号
	public static void IncSaveValScLocal(int numEnum)
	{
		// Only the current stage's value is incremented.
		if (GameInfo.StageNum == GameInfo.SNum.Stage1) EventListSt01.IncSaveValScLocal(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage2) EventListSt02.IncSaveValScLocal(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage3) EventListSt03.IncSaveValScLocal(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage4) EventListSt04.IncSaveValScLocal(numEnum);
		else if (GameInfo.StageNum == GameInfo.SNum.Stage5) EventListSt05.IncSaveValScLocal(numEnum);
		return;
	}

	// 現在のステージのイベントデータを更新する
	public static void UpdateData()
	{
		// Only the current stage's data is updated.
		if (GameInfo.StageNum == GameInfo.SNum.Stage1) EventListSt01.UpdateData();
		else if (GameInfo.StageNum == GameInfo.SNum.Stage2) EventListSt02.UpdateData();
		else if (GameInfo.StageNum == GameInfo.SNum.Stage3) EventListSt03.UpdateData();
		else if (GameInfo.StageNum == GameInfo.SNum.Stage4) EventListSt04.UpdateData();
		else if (GameInfo.StageNum == GameInfo.SNum.Stage5) EventListSt05.UpdateData();
		return;
	}

	// 現在進行状況を返す
	public static StateStory GetStateStory()
	{
		// Checks run from the furthest progress down and the first match wins, so a stage 5 value
		// at or above SZ02Ctrl.EVENT_END yields clearSP no matter what the earlier stages hold.
		StateStory rtn = StateStory.first;
		// Lower thresholds: stage 4 Dp at 2 or more, stage 3 Pen01 above 0, stage 2 Ekin at 5 or
		// more, and stage 1 Sizu above 2, meaning 3 or more.
		if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA17.Sizu) >= SZ02Ctrl.EVENT_END) rtn = StateStory.clearSP;
		else if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA12.Amn) >= Amn2BCtrl.EVTVAL_WIN_AMN) rtn = StateStory.clear05;
		else if (EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA11.Dp) >= 2) rtn = StateStory.clear04;
		else if (EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA11.Pen01) > 0) rtn = StateStory.clear03;
		else if (EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA00.Ekin) >= 5) rtn = StateStory.clear02;
		else if (EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA11.Sizu) > 2) rtn = StateStory.clear01;

		// Returns first when no threshold is met.
		return rtn;
	}
}
