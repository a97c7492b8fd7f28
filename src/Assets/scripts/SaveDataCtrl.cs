/*
 * Reads and writes the option file and three game save slots as comma-separated UTF-8 text in a
 * platform-dependent "svdat" folder. LoadOption parses 20 integers and passes them to InputOption,
 * which hands files below version 2 to UpdateOptionData2; without a usable file, keys fall back to
 * defaults. LoadData parses a slot line by line (date, version, system, then five stage rows),
 * pushing values into SysData and EventListSt01–05, and resets to cleared data if anything is
 * missing or malformed. flagLoaded and listSceData are static, so every instance shares them.
 * SaveData writes to the slot recorded by the last LoadData.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;
using System;

public class SaveDataCtrl : MonoBehaviour
{
	private static readonly string BKSL = "/";
	public static readonly char SEP = ',';
	public static readonly char SEP_DOT = '.';
	public static readonly string CRLF = "\r\n";
	private static readonly string NAME_OPTIONFILE = "OptionData.save";
	/// <summary>
	/// The position in this list is the slot index used by LoadData, SaveData and DelDataFile.
	/// </summary>
	private static readonly List<string> NAME_GAMEFILES = new List<string> {
		"GameData0.save",
		"GameData1.save",
		"GameData2.save"
	};
	public static int COUNT_GAMEFILES {
		get {
			return NAME_GAMEFILES.Count;
		}
	}
	private static readonly string NAME_SAVEDIR = "svdat";
	private static readonly string NAME_DELFILE = "DelData.save";

	/// <summary>
	/// A save file holds MAX_ROW_SYS header rows (date, version, system) followed by MAX_ROW_SC
	/// stage rows of MAX_COL_SC integers each.
	/// </summary>
	public static readonly int MAX_ROW_SYS = 3;
	public static readonly int MAX_ROW_SC = 5;
	public static readonly int MAX_COL_SC = 100;

	/// <summary>
	/// An option file must contain exactly this many fields to be accepted.
	/// </summary>
	private static readonly int NUM_OPTION = 20;

	public static int COUNT_VER_CELL = 3;

	private static bool flagLoaded = false;

	public bool FlagLoaded {
		get {
			return flagLoaded;
		}
		private set {
			flagLoaded = value;
		}
	}


	private static List<int> listSceData = new List<int>();

	public List<int> ListSceData {
		get {
			return listSceData;
		}
		set {
			listSceData = value;
		}
	}

	/// <summary>
	/// Returns true only if the folder already existed, so a freshly created folder still returns
	/// false, and creation errors are swallowed.
	/// </summary>
	public bool Init ()
	{	
		bool flag = false;
		if (Directory.Exists (GetDirPath ()) ) {
			//すでにあるなら次へ行ける
			flag = true;
		} else {
			try{
				Directory.CreateDirectory (GetDirPath ());
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch
			{
			}

		}
		return flag;
	}

	public void LoadOption ()
	{
		bool haveFileAndClear = true;
		List<int> numDataList = new List<int>();

		string pathFile = GetDirPath () + BKSL + NAME_OPTIONFILE;
		if (File.Exists (pathFile)) {
			string linePreSp;

			using (StreamReader sr = new StreamReader (pathFile, System.Text.Encoding.UTF8)) {
				linePreSp = sr.ReadToEnd ();
			}

			string[] parameters = linePreSp.Split(SEP);
			// A single non-integer field discards the whole file.
			if (parameters.Length == NUM_OPTION) {
				int r;
				foreach (var item in parameters) {
					if (!int.TryParse (item, out r)) {
						haveFileAndClear = false;
						break;
					}
					numDataList.Add (r);
				}
			} else {
				haveFileAndClear = false;
			}
		} else {
			haveFileAndClear = false;
		}

		if (haveFileAndClear) {
			InputOption (numDataList);
		} else {
			InfoKey.SetKeyDefault (); //使える設定ファイルがないならデフォルトキー
		}
	}

	/// <summary>
	/// Walks fields in the same order SaveOption writes them, skipping field 1 and ignoring fields
	/// 14–19. Each key is applied only if it is a defined KeyCode and CheckDNUseKey returns false;
	/// otherwise the current Option value stays.
	/// </summary>
	public void InputOption (List<int> numDataList)
	{
		int n = 0;

		int ver = numDataList[n];
		if (ver < 2) {
			UpdateOptionData2 (numDataList);
			return;
		}
		n++; //00 ver

		n++; //01 null

		Option.FlagFullScreen = numDataList[n] != 0;
		n++; //02 flagFullScreen

		Option.VolumeBGM = numDataList[n];
		n++; //03 VolumeBGM

		Option.VolumeSE = numDataList[n];
		n++; //04 VolumeSE
		
		KeyCode kcTmp = KeyCode.A;
		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.KeyAtk1 = kcTmp;
			}
		}
		n++; //05 KeyAtk1

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.KeyAtk2 = kcTmp;
			}
		}
		n++; //06 KeyAtk2

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.KeyShift = kcTmp;
			}
		}
		n++; //07 KeyShift

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.KeyMenu = kcTmp;
			}
		}
		n++; //08 KeyMenu

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.Key2ndUp = kcTmp;
			}
		}
		n++; //09 Key2ndUp

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.Key2ndDown = kcTmp;
			}
		}
		n++; //10 Key2ndDown

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.Key2ndLeft = kcTmp;
			}
		}
		n++; //11 Key2ndLeft

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.Key2ndRight = kcTmp;
			}
		}
		n++; //12 Key2ndRight

		if (Enum.IsDefined (typeof(KeyCode), numDataList [n])) {
			kcTmp = (KeyCode)numDataList [n];
			if (!KeySetProc.CheckDNUseKey (kcTmp)) {
				Option.KeyDog = kcTmp;
			}
		}
		n++; //13 KeyDog
	}

	/// <summary>
	/// Always writes 20 fields, filling 14–19 with fixed numbers so the count check in LoadOption
	/// passes, and overwrites the existing file.
	/// </summary>
	public void SaveOption ()
	{
		StringBuilder sb = new StringBuilder ();

		int iFullScreen = Option.FlagFullScreen ? 1 : 0;
		sb.Append (Option.VER_OPTION.ToString () + SEP); //00 ver
		sb.Append ("0" + SEP); //所詮テスト版のファイル互換
		sb.Append (iFullScreen.ToString () + SEP); //02 FlagFullScreen
		sb.Append (((int)Option.VolumeBGM).ToString () + SEP); //03 VolumeBGM
		sb.Append (((int)Option.VolumeSE).ToString () + SEP); //04 VolumeSE

		sb.Append (((int)Option.KeyAtk1).ToString () + SEP); //05 KeyAtk1
		sb.Append (((int)Option.KeyAtk2).ToString () + SEP); //06 KeyAtk2
		sb.Append (((int)Option.KeyShift).ToString () + SEP); //07 KeyShift
		sb.Append (((int)Option.KeyMenu).ToString () + SEP); //08 KeyMenu
		sb.Append (((int)Option.Key2ndUp).ToString () + SEP); //09 Key2ndUp

		sb.Append (((int)Option.Key2ndDown).ToString () + SEP); //10 Key2ndDown
		sb.Append (((int)Option.Key2ndLeft).ToString () + SEP); //11 Key2ndLeft
		sb.Append (((int)Option.Key2ndRight).ToString () + SEP); //12 Key2ndRight
		sb.Append (((int)Option.KeyDog).ToString () + SEP); //13 KeyDog
		//未定義14 15 16 17 18
		sb.Append ("15" + SEP);
		sb.Append ("16" + SEP);
		sb.Append ("17" + SEP);
		sb.Append ("18" + SEP);
		sb.Append ("19" + SEP);
		sb.Append ("20"); //19 防衛

		using (StreamWriter sw = new StreamWriter (GetDirPath () + BKSL + NAME_OPTIONFILE, false, System.Text.Encoding.UTF8)) {
			sw.Write (sb.ToString ());
		}
	}

	/// <summary>
	/// The slot index is stored in SysData.NumLoadFile before validation, so an out-of-range index
	/// is kept there while the load is treated as failed. FlagLoaded ends up true on every path.
	/// </summary>
	public void LoadData (int index)
	{
		bool haveFileAndClear = true;

		SysData.NumLoadFile = index;
		ClearData ();

		if (SysData.NumLoadFile < 0 || SysData.NumLoadFile >= COUNT_GAMEFILES) {
			haveFileAndClear = false;
		} else {
			string pathDataFile = GetDirPath () + BKSL + NAME_GAMEFILES [SysData.NumLoadFile];
			if (File.Exists (pathDataFile)) {
				SysData.ClearData (false);

				using (StreamReader sr = new StreamReader (pathDataFile, System.Text.Encoding.UTF8)) {
					int index2 = 0;
					// Stops at the first line that fails to parse; fewer than eight lines also
					// counts as a broken file.
					while (sr.Peek () > -1 && index2 < MAX_ROW_SC + MAX_ROW_SYS) {
						bool flag;
						if (index2 == 0) {
							flag = CheckLoadDate (sr.ReadLine ());
						}else if (index2 == 1) {
							flag = CheckVerDate (sr.ReadLine ());
						}else if (index2 == 2) {
							flag = CheckLoadSystem (sr.ReadLine ());
						} else {
							// Rows 3–7 become stage indices 0–4.
							flag = CheckLoadData (sr.ReadLine (), index2 - MAX_ROW_SYS);
						}
						if (!flag) {
							haveFileAndClear = false;
							break;
						}
						index2++;
					}
					if (index2 < MAX_ROW_SC + MAX_ROW_SYS) { haveFileAndClear = false; } //行が足りないファイルも壊れている
				}
			}else {
				haveFileAndClear = false;
			}
		}

		//ファイルから読み込めなかったら、以下のクリアーする値だろう
		if (!haveFileAndClear) {
			SysData.ClearData (false);
			EventListAll.ClearSvDataSc ();
		}
		FlagLoaded = true;
	}

	/// <summary>
	/// The date line is stored verbatim and never rejected.
	/// </summary>
	private bool CheckLoadDate (string loadData) 
	{
		SysData.ThisData.Date = loadData;
		return true;
	}

	/// <summary>
	/// The text is stored before it is validated. It must be three dot-separated integers whose
	/// first part is not the literal "0": "1.2.3" passes, while "0.9.1" and "1.2" fail.
	/// </summary>
	private bool CheckVerDate (string loadData)
	{
		bool flag = true;

		SysData.ThisData.MakeVer = loadData;
		string[] parameters = loadData.Split(SEP_DOT);
		if (parameters.Length == COUNT_VER_CELL) {
			int r;
			foreach (var item in parameters) {
				if (!int.TryParse (item, out r)) {
					flag = false;
					break;
				}
			}
		} else {
			flag = false;
		}

		if (flag) {
			if (parameters [0] == "0") {
				flag = false;
			}
		}
		return flag;
	}

	/// <summary>
	/// Reads 17 values (indices 0–16), so COUNT_ELEMENT must be at least 17 or the indexing throws;
	/// any extra fields are ignored.
	/// </summary>
	private bool CheckLoadSystem (string loadData)
	{
		bool flagCheckOK = false;
		bool flag = true;
		List<int> numDataList = new List<int>();

		string[] parameters = loadData.Split(SEP);
		if (parameters.Length == SysData.SysInfo.COUNT_ELEMENT) {
			int r;
			foreach (var item in parameters) {
				if (!int.TryParse (item, out r)) {
					flag = false;
					break;
				}
				numDataList.Add (r);
			}
		} else {
			flag = false;
		}

		if (flag) {
			int n = 0;
			SysData.ThisData.Laps = numDataList [n];
			n++; //00 Laps
			SysData.ThisData.Troubleshooter = numDataList [n];
			n++; //01 Troubleshooter
			SysData.ThisData.Difficulty = numDataList [n];
			n++; //02 Difficulty
			SysData.ThisData.FrontStage = numDataList [n];
			n++; //03 FrontStage
			SysData.ThisData.FrontPoint = numDataList [n];
			n++; //04 FrontPoint
			SysData.ThisData.LastStage = numDataList [n];
			n++; //05 LastStage
			SysData.ThisData.LastPoint = numDataList [n];
			n++; //06 LastPoint
			SysData.ThisData.Eq1Now = numDataList [n];
			n++; //07 Eq1Now
			SysData.ThisData.Eq2Now = numDataList [n];
			n++; //08 Eq2Now
			SysData.ThisData.SetEqPoss (numDataList [n]);
			n++; //09 EqPoss

			SysData.ThisData.CountWin = numDataList [n];
			n++;//10 勝利回数
			SysData.ThisData.CountLose = numDataList [n];
			n++;//11 敗北回数

			for (int i = 0; i < 5; i++) {
				SysData.ThisData.SetAreaClear(numDataList [n], i);
				n++;//12-16 エリア攻略判定
			}

			flagCheckOK = true;
		}

		return flagCheckOK;
	}

	/// <summary>
	/// Requires exactly 100 integers. A numStage outside 0–4 still returns true but stores nothing.
	/// </summary>
	private bool CheckLoadData (string loadData, int numStage)
	{	
		bool flag = true;
		List<int> numDataList = new List<int>();

		string[] parameters = loadData.Split(SEP);
		if (parameters.Length == MAX_COL_SC) {
			int r;

			foreach (var item in parameters) {
				if (!int.TryParse (item, out r)) {
					flag = false;
					break;
				}
				numDataList.Add (r);
			}

		} else {
			flag = false;
		}

		if (flag) {

			if (numStage == 0) {
				EventListSt01.SetSvDataSc (numDataList);
			} else if (numStage == 1) {
				EventListSt02.SetSvDataSc (numDataList);
			} else if (numStage == 2) {
				EventListSt03.SetSvDataSc (numDataList);
			} else if (numStage == 3) {
				EventListSt04.SetSvDataSc (numDataList);
			} else if (numStage == 4) {
				EventListSt05.SetSvDataSc (numDataList);
			}
		}

		return flag;
	}

	public void SaveData ()
	{
		// Writes the slot chosen by SysData.NumLoadFile as the SysData CSV followed by the
		// EventListAll CSV.
		using (StreamWriter sw = new StreamWriter (GetDirPath () + BKSL + NAME_GAMEFILES [SysData.NumLoadFile], false, System.Text.Encoding.UTF8)) {
			sw.Write (SysData.GetCsvDataSc () + EventListAll.GetCsvDataSc ());
		}
	}

	public void ClearData ()
	{
		SysData.ClearData (false);
		// Clears the static list shared by every instance.
		ListSceData.Clear ();

		FlagLoaded = true;
	}

	/// <summary>
	/// Copies the slot to DelData.save, overwriting any earlier copy, before deleting it, so only
	/// the most recently deleted slot survives; a missing file does nothing.
	/// </summary>
	public void DelDataFile (int index)
	{
		string pathFile = GetDirPath () + BKSL + NAME_GAMEFILES [index];
		string pathFileDel = GetDirPath () + BKSL + NAME_DELFILE;
		if (File.Exists (pathFile)) {
			File.Copy (pathFile, pathFileDel, true);
			File.Delete (pathFile);
		}
	}

	/// <summary>
	/// macOS uses persistentDataPath, a Windows build uses the folder above the data folder, and
	/// any other platform (the Editor included) uses Resources under dataPath.
	/// </summary>
	public string GetDirPath ()
	{
		string dirPath;
		if (Application.platform == RuntimePlatform.OSXPlayer) {
			dirPath = Application.persistentDataPath  + "/";
		}else if (Application.platform == RuntimePlatform.WindowsPlayer) {
			dirPath = Application.dataPath  + "/../";
		} else {
			dirPath = Application.dataPath  + "/Resources/";
		}

		return dirPath + NAME_SAVEDIR;
	}

	/// <summary>
	/// For option versions below 2, reads only fields 2–4 (fullscreen and the two volumes) and
	/// resets every key to its default.
	/// </summary>
	public void UpdateOptionData2 (List<int> numDataList)
	{
		int n = 1; //0はverだから

		n++; //01 null

		Option.FlagFullScreen = numDataList[n] != 0;
		n++; //02 flagFullScreen

		Option.VolumeBGM = numDataList[n];
		n++; //03 VolumeBGM

		Option.VolumeSE = numDataList[n];
		n++; //04 VolumeSE
		
		InfoKey.SetKeyDefault ();
	}
}
