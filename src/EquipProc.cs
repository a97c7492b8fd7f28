/*
 * Runs an equipment picker for one of two equip slots. OpenEquip loads the equip index list from
 * SysData, builds matching name and description lists, puts the cursor on the currently set equip
 * and shows the panel centred on the main camera. Each frame, Update handles single presses and
 * held-key auto-repeat. Both go through MoveCsrUp or MoveCsrDwn, which adjust scroll before the
 * wrapping selectEq changes and then redraw the cursor, list text, description, image and icon.
 * Confirm writes the chosen equip index to the slot; confirm and cancel both save and close.
 * OpenEquip must run before input is read, because it fetches the sound component that Update
 * uses.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EquipProc : MonoBehaviour
{
	public Text TextEq;
	public Text TextEqInfo;

	public GameObject selector;
	public GameObject selectIcon;
	public GameObject EqImgCtrl;

	private EqImgProc scEqImgProc;
	private EqIconProc scEqIconProc;

	/// <summary>
	/// NUM_SETEQ is the number of visible rows and NUM_SETEQ_MIN1 is the index of the bottom
	/// visible row.
	/// </summary>
	private static readonly int NUM_SETEQ = 9;
	private static readonly int NUM_SETEQ_MIN1 = 8;
	private static readonly Vector2 INITPOS_SELECTOR = new Vector2(-0.85f, 2.62f);
	private static readonly Vector2 INITPOS_SELECTICON = new Vector2(-2.4f, 2.62f);
	/// <summary>
	/// Each row sits 0.5 units below the one above it, so the negative value moves the cursor down.
	/// </summary>
	private static readonly float MOVEDIST_SELECT = -0.5f;
	/// <summary>
	/// A held key waits 0.5 seconds before auto-repeat starts, then repeats about every 0.15
	/// seconds.
	/// </summary>
	private static readonly float TIME_START_AUTO = 0.5f;
	private static readonly float TIME_MOVE_AUTO = 0.15f;

	/// <summary>
	/// Wraps out-of-range values: with 12 entries, setting 12 gives 0 and setting -1 gives 11.
	/// </summary>
	private int selectEq{
		get{return selectEqEnt;}
		set{
			if(value >= listIndexEq.Count){
				value = 0;
			}else if(value < 0){
				value = listIndexEq.Count - 1;
			}

			selectEqEnt = value;
		}
	}
	private int selectEqEnt;

	private int scroll;

	private SeCtrlForUIProc scSeCFUI;

	private float TimerAutoUp;
	private float TimerAutoDwn;

	/// <summary>
	/// Static, so it is shared by every instance; each OpenEquip replaces it.
	/// </summary>
	private static List<int> listIndexEq = new List<int>();

	private List<string> listSelectEq = new List<string>();
	private List<string> listSelectEqInfo = new List<string>();

	/// <summary>
	/// Row of the cursor inside the visible window, 0 at the top.
	/// </summary>
	private int PosSelect{
		get{return selectEq - scroll;}
	}

	public enum EqNums {Eq1, Eq2}
	private EqNums settingEq;

	void Update(){
		CheckKeyDown();
		CheckKeyAuto();
	}

	public void OpenEquip(EqNums _settingEq, EqIconProc _scEqIconProc){
		if(scSeCFUI == null){
			scSeCFUI = GetComponent<SeCtrlForUIProc>();
		}
		scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);

		settingEq = _settingEq;
		scEqIconProc = _scEqIconProc;

		listIndexEq = SysData.GetIndexListEq();

		SetListSelectEq();

		SetFirstCursor();

		if(scEqImgProc == null){
			scEqImgProc = EqImgCtrl.GetComponent<EqImgProc>();
		}
		if(scEqImgProc != null){
			scEqImgProc.Open(settingEq);
		}

		gameObject.SetActive(true);

		// Keeps the panel's own z and takes the camera's x and y, so the panel appears in view.
		Vector3 posCamera = Camera.main.transform.position;
		gameObject.transform.position = new Vector3(posCamera.x, posCamera.y, transform.position.z);

		// Must run after the panel is moved, because cursor positions are computed from
		// transform.position.
		SetCursor();

		TextEq.gameObject.SetActive(true);
		TextEqInfo.gameObject.SetActive(true);
		SetText();
		SetTextInfo();

		scEqIconProc.MoveEqChange(settingEq);
	}

	private void Close(){
		GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<SaveDataCtrl>().SaveData();

		scEqImgProc.Close();
		scEqIconProc.MoveMenu();
		TextEq.gameObject.SetActive(false);
		TextEqInfo.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}

	private void CheckKeyDown(){
		if(InfoKey.OnUp){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			MoveCsrUp();

		}else if(InfoKey.OnDown){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			MoveCsrDwn();

		}else if(InfoKey.OnAtk1 || InfoKey.OnReturn){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);

			if(settingEq == EqNums.Eq1){
				SysData.SetEq1(listIndexEq[selectEq]);
			}else{
				SysData.SetEq2(listIndexEq[selectEq]);
			}

			Close();

		}else if(InfoKey.OnAtk2 || InfoKey.OnEsc){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
			Close();
		}
	}

	/// <summary>
	/// Timers grow while a key is held and reset on release, and only the longer-held direction
	/// repeats. Trace: no move until the timer passes 0.65, then it drops back to 0.5 and the
	/// cursor moves, so a move follows every 0.15 seconds.
	/// </summary>
	private void CheckKeyAuto(){
		if(InfoKey.PressUp){
			TimerAutoUp += Time.deltaTime;
		}
		if(InfoKey.PressDown){
			TimerAutoDwn += Time.deltaTime;
		}
		if(InfoKey.OffUp){
			TimerAutoUp = 0f;
		}
		if(InfoKey.OffDown){
			TimerAutoDwn = 0f;
		}

		if(TimerAutoUp > TimerAutoDwn){
			if(TimerAutoUp > TIME_START_AUTO){
				if(TimerAutoUp > TIME_START_AUTO + TIME_MOVE_AUTO){
					TimerAutoUp = TIME_START_AUTO;

					scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
					MoveCsrUp();
				}
			}
		}else{
			if(TimerAutoDwn > TIME_START_AUTO){
				if(TimerAutoDwn > TIME_START_AUTO + TIME_MOVE_AUTO){
					TimerAutoDwn = TIME_START_AUTO;

					scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
					MoveCsrDwn();
				}
			}
		}
	}

	private void SetCursor(){
		// Row 0 gives an offset of -0.5 and row 8 gives -4.5.
		float dist = (1 + PosSelect) * MOVEDIST_SELECT;

		float posX = transform.position.x + INITPOS_SELECTICON.x;
		float posY = transform.position.y + INITPOS_SELECTICON.y + dist;
		selectIcon.transform.position = new Vector3(posX, posY, selectIcon.transform.position.z);

		posX = transform.position.x + INITPOS_SELECTOR.x;
		posY = transform.position.y + INITPOS_SELECTOR.y + dist;
		selector.transform.position = new Vector3(posX, posY, selectIcon.transform.position.z);
	}
	private void SetText(){
		// Builds a top line (a blank or "△" when rows are hidden above), then nine rows padded
		// with blanks, then "▽" when rows remain below. With 12 entries and scroll 3, 12 > 12 is
		// false, so no "▽" appears.
		string textAdd = World.RETURN2;
		if(scroll > 0){
			textAdd = "△" + World.RETURN2;
		}

		for(int i = 0; i < NUM_SETEQ; i++){
			if(i < listSelectEq.Count){
				textAdd += listSelectEq[i + scroll] + World.RETURN2;
			}else{
				textAdd += World.RETURN2;
			}
		}

		if(listSelectEqInfo.Count > NUM_SETEQ + scroll){
			textAdd += "▽" + World.RETURN2;
		}

		TextEq.text = textAdd;

		if(selectEq < listSelectEqInfo.Count){
			TextEqInfo.text = listSelectEqInfo[selectEq];
		}
	}
	private void SetTextInfo(){

		if(selectEq < listSelectEqInfo.Count){
			TextEqInfo.text = listSelectEqInfo[selectEq];
		}

		scEqImgProc.SetImg(listIndexEq[selectEq]);

		scEqIconProc.SetIcon(listIndexEq[selectEq]);
	}

	private void SetListSelectEq(){
		listSelectEq.Clear();
		listSelectEqInfo.Clear();

		// Both lists are filled in listIndexEq order, so selectEq indexes them and listIndexEq
		// alike.
		foreach(int num in listIndexEq){
			if(num < NameEq.TextNameSY.Length){
				listSelectEq.Add(NameEq.TextNameSY[num]);
			}
			if(num < NameEq.TextNameSY.Length){
				listSelectEqInfo.Add(NameEq.TextInfoSY[num]);
			}
		}
	}

	private void SetFirstCursor(){
		scroll = 0;

		int settingNum = settingEq == EqNums.Eq1 ? SysData.GetEq1() : SysData.GetEq2();

		// scroll goes up once for each position past index 8 before the match, so a far entry
		// lands on the bottom row. A match at i=11 gives scroll 3 and PosSelect 8. With no match,
		// selectEq keeps its earlier value.
		for(int i = 0; i < listIndexEq.Count; i++){
			if(i > NUM_SETEQ_MIN1){
				scroll++;
			}

			if(listIndexEq[i] == settingNum){
				selectEq = i;
				return;
			}
		}
	}

	private void MoveCsrUp(){
		// Scroll changes before selectEq so that PosSelect stays between 0 and 8. Going up from
		// the top row with scroll 0 wraps scroll to Count-9 (at least 0), in step with selectEq
		// wrapping to the last entry. With 12 entries that gives scroll 3 and selectEq 11.
		if(PosSelect == 0){
			DecScroll();
		}

		selectEq--;

		SetCursor();
		SetText();
		SetTextInfo();
	}
	private void MoveCsrDwn(){
		// Going down from the bottom row scrolls, and scroll resets to 0 once the window would
		// pass the end. With 12 entries, scroll 3 and selectEq 11, scroll becomes 4, then 13 > 12
		// sets it to 0, while selectEq wraps to 0.
		if(PosSelect == NUM_SETEQ_MIN1){
			IncScroll();
		}

		selectEq++;

		SetCursor();
		SetText();
		SetTextInfo();
	}

	private void IncScroll(){
		scroll++;

		if(scroll + 9 > listSelectEqInfo.Count){
			scroll = 0;
		}
	}
	private void DecScroll(){
		scroll--;

		if(scroll < 0){
			scroll = listSelectEqInfo.Count - 9;

			if(scroll < 0){
				scroll = 0;
			}
		}
	}
}
