/*
 * Runs the save-slot screen on the title. `OpenLoadGame` fills `ListGameInfo` with a summary of
 * each slot by loading the slot and then reading `SysData.GetLoadGameInfo`. Each frame, `Update`
 * either handles keys or, while `flagDelSelect` is set, polls the spawned Yes/No dialog. Confirm
 * loads the chosen slot, starts the game through `TitleProc` and closes; cancel just closes. The
 * menu key opens a delete confirmation, and a Yes answer removes the slot file.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadGameCtrl : MonoBehaviour
{
	/// <summary>
	/// Wraps across the three slots: moving down from `data03` goes to `data01`, and moving up from
	/// `data01` goes to `data03`.
	/// </summary>
	private LoadGameCtrl.Menus selectMenu
	{
		get
		{
			return this.selectMenuEnt;
		}
		set
		{
			if (value > LoadGameCtrl.Menus.data03)
			{
				this.selectMenuEnt = LoadGameCtrl.Menus.data01;
				return;
			}
			if (value < LoadGameCtrl.Menus.data01)
			{
				this.selectMenuEnt = LoadGameCtrl.Menus.data03;
				return;
			}
			this.selectMenuEnt = value;
		}
	}

	private void Start()
	{
		this.scGameSave = GameObject.Find("TitleCtrl").GetComponent<SaveDataCtrl>();
	}

	/// <summary>
	/// While the delete dialog is open, keys go only to the dialog, so the cursor cannot move and
	/// the selected slot stays fixed until it finishes.
	/// </summary>
	private void Update()
	{
		if (this.flagDelSelect)
		{
			this.WorkDelSelsect();
			return;
		}
		this.CheckKey();
	}

	public void OpenLoadGame()
	{
		if (this.scSeCFUI == null)
		{
			this.scSeCFUI = base.GetComponent<SeCtrlForUIProc>();
		}
		this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);
		this.msgDelData.SetActive(false);
		if (this.goTitleCtrl == null)
		{
			this.goTitleCtrl = GameObject.Find("TitleCtrl");
		}
		// If no `TitleCtrl` object exists, the panel stays hidden and no slot data is read.
		if (this.goTitleCtrl != null)
		{
			this.scSaveData = this.goTitleCtrl.GetComponent<SaveDataCtrl>();
			base.gameObject.SetActive(true);
			Vector3 position = Camera.main.transform.position;
			base.gameObject.transform.position = new Vector3(position.x, position.y, base.transform.position.z);
			this.SetCursor();
			this.LoadGameData();
			this.TextLoad.gameObject.SetActive(true);
			this.SetText(false);
		}
	}

	private void Close()
	{
		this.scGameSave.SaveOption();
		this.TextLoad.gameObject.SetActive(false);
		base.gameObject.SetActive(false);
	}

	private void CheckKey()
	{
		if (InfoKey.OnUp)
		{
			this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			this.selectMenu--;
			this.SetCursor();
			return;
		}
		if (InfoKey.OnDown)
		{
			this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			this.selectMenu++;
			this.SetCursor();
			return;
		}
		if (InfoKey.OnAtk1 || InfoKey.OnReturn)
		{
			this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);
			// Loads the chosen slot again here, because `LoadGameData` loaded each slot in turn
			// and left the last one loaded. If a `MenuCtrlT` object exists, its `MenuProc` is
			// flagged to end.
			this.scGameSave.LoadData((int)this.selectMenu);
			this.goTitleCtrl.GetComponent<TitleProc>().StartGame();
			GameObject gameObject = GameObject.Find("MenuCtrlT");
			if (gameObject != null)
			{
				gameObject.GetComponent<MenuProc>().FlagEnd = true;
			}
			this.Close();
			return;
		}
		if (InfoKey.OnAtk2 || InfoKey.OnEsc)
		{
			this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
			this.Close();
			return;
		}
		if (InfoKey.OnMenu)
		{
			// Spawns the Yes/No dialog as a child of this panel. It hides the cursor icon and slot
			// details (`SetText(true)`) until `WorkDelSelsect` sees the dialog finish.
			this.goSelectYN = UnityEngine.Object.Instantiate<GameObject>(this.SelectYN, base.transform);
			this.scSelectYN = this.goSelectYN.GetComponent<SelectYNCtrl>();
			this.SetText(true);
			this.selectIcon.SetActive(false);
			this.msgDelData.SetActive(true);
			this.flagDelSelect = true;
		}
	}

	private void SetCursor()
	{
		// Slots are 1.25 units apart. For `data02` the offset is -1.25, giving y = panel y + 2.12
		// - 1.25 = panel y + 0.87.
		float num = (float)this.selectMenu * -1.25f;
		float x = base.transform.position.x + LoadGameCtrl.INITPOS_SELECTICON.x;
		float num2 = base.transform.position.y + LoadGameCtrl.INITPOS_SELECTICON.y + num;
		this.selectIcon.transform.position = new Vector3(x, num2, this.selectIcon.transform.position.z);
		x = base.transform.position.x + LoadGameCtrl.INITPOS_SELECTOR.x;
		num2 = base.transform.position.y + LoadGameCtrl.INITPOS_SELECTOR.y + num;
		this.selector.transform.position = new Vector3(x, num2, this.selectIcon.transform.position.z);
	}

	/// <summary>
	/// With `onlyLeft` set, each slot shows only a short "D" label followed by blank lines, so the
	/// details are hidden while deleting. Otherwise it shows the full label and the summary. The
	/// application version is appended at the bottom.
	/// </summary>
	private void SetText(bool onlyLeft)
	{
		string text = "";
		text = text + "＜SaveData＞" + World.RETURN2;
		for (int i = 0; i < SaveDataCtrl.COUNT_GAMEFILES; i++)
		{
			if (onlyLeft)
			{
				text = text + "D" + (i + 1).ToString() + World.RETURN2 + World.RETURN2;
			}
			else
			{
				text = text + "DATA" + (i + 1).ToString() + " \u3000\u3000\u3000    \u3000\u3000" + this.GetStrGmaeData(i);
			}
			text += World.RETURN;
		}
		text += World.RETURN;
		text = text + " GameVersion: " + Application.version;
		this.TextLoad.text = text;
	}

	/// <summary>
	/// Reads the cached `ListGameInfo`, so `LoadGameData` must run first. An index outside the slot
	/// count gives an empty string. An empty slot shows the none text with the new-game note;
	/// otherwise it shows the date and progress summary.
	/// </summary>
	private string GetStrGmaeData(int index)
	{
		string text = "";
		if (index >= 0 && index < SaveDataCtrl.COUNT_GAMEFILES)
		{
			SysData.LoadGameInfo loadGameInfo = this.ListGameInfo[index];
			if (loadGameInfo.CheckVoid())
			{
				text = text + "なし" + World.RETURN2;
				text = text + LoadGameCtrl.TAB_DATA + "（新しくゲームを始めます）" + World.RETURN2;
			}
			else
			{
				text = text + loadGameInfo.Date + World.RETURN2;
				text = text + LoadGameCtrl.TAB_DATA + loadGameInfo.GetStrCPInfo() + World.RETURN2;
			}
		}
		return text;
	}

	/// <summary>
	/// Each `GetLoadGameInfo` call follows its own `LoadData(i)`, so entry i describes slot i.
	/// </summary>
	private void LoadGameData()
	{
		this.ListGameInfo.Clear();
		for (int i = 0; i < SaveDataCtrl.COUNT_GAMEFILES; i++)
		{
			this.scSaveData.LoadData(i);
			this.ListGameInfo.Add(SysData.GetLoadGameInfo());
		}
	}

	/// <summary>
	/// Does nothing until the dialog reports it is finished. Only a Yes answer deletes the file and
	/// clears the cached entry, so the redraw shows the slot as empty without reloading. Any answer
	/// removes the dialog and restores the normal view.
	/// </summary>
	private void WorkDelSelsect()
	{
		if (this.scSelectYN.FlagEnd)
		{
			if (this.scSelectYN.flamePos == SelectYNCtrl.FramePoss.Yes)
			{
				this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
				this.scGameSave.DelDataFile((int)this.selectMenu);
				this.ListGameInfo[(int)this.selectMenu].Clear();
			}
			UnityEngine.Object.Destroy(this.goSelectYN);
			this.msgDelData.SetActive(false);
			this.SetText(false);
			this.selectIcon.SetActive(true);
			this.flagDelSelect = false;
		}
	}

	private List<SysData.LoadGameInfo> ListGameInfo = new List<SysData.LoadGameInfo>();

	private static readonly Vector2 INITPOS_SELECTOR = new Vector2(-0.85f, 2.12f);

	private static readonly Vector2 INITPOS_SELECTICON = new Vector2(-2.4f, 2.12f);

	private const float MOVEDIST_SELECT = -1.25f;

	private const string TITLE_SET = "＜SaveData＞";

	private static readonly string TAB_DATA = "                   ";

	public Text TextLoad;

	public GameObject selector;

	public GameObject selectIcon;

	public GameObject SelectYN;

	public GameObject msgDelData;

	private GameObject goTitleCtrl;

	private SaveDataCtrl scSaveData;

	private SaveDataCtrl scGameSave;

	private SeCtrlForUIProc scSeCFUI;

	private SelectYNCtrl scSelectYN;

	private GameObject goSelectYN;

	private LoadGameCtrl.Menus selectMenuEnt;

	private bool flagDelSelect;

	private enum Menus
	{
		data01,
		data02,
		data03
	}
}
