/*
 * Drives an in-game menu for picking a stage and one of three points in it (entrance, center,
 * endPoint), then moving the player to the matching area. Init caches the animators, the five
 * stage-image controllers, GCAreaProc and the guide arrows. OpenMenu then seeds the selection from
 * the current stage and area and redraws everything. Each frame, CheckKey handles one input:
 * left/right changes the stage, up/down changes the point, confirm calls GCAreaProc.ChangeArea,
 * and cancel hides the menu. Destinations come from static lists filled through
 * SetListAreaMovePos, and SysData.GetFrontAreaStage/GetFrontAreaPoint limit how far the selection
 * can reach.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MoveSelProc : MonoBehaviour
{
	private static readonly string STR_SELE = "えらぶ：↑↓←→";

	public Text TextGuide;
	public GameObject smObj_I;
	public GameObject smObj_C;
	public GameObject smObj_E;

	public GameObject stgImg1;
	public GameObject stgImg2;
	public GameObject stgImg3;
	public GameObject stgImg4;
	public GameObject stgImg5;

	public GameObject gudieL;
	public GameObject gudieR;

	public GameObject seAmnMove;

	/// <summary>
	/// Static lists shared by every instance, indexed by the stage number cast from GameInfo.SNum
	/// in the order SetListAreaMovePos appends, and never cleared here.
	/// </summary>
	private static List<GCAreaProc.DestData> listAreaMovePosS = new List<GCAreaProc.DestData>();
	private static List<GCAreaProc.DestData> listAreaMovePosC = new List<GCAreaProc.DestData>();
	private static List<GCAreaProc.DestData> listAreaMovePosE = new List<GCAreaProc.DestData>();

	private GCAreaProc scGCAreaProc;

	private SeCtrlForUIProc scSeCFUI;

	private Points selectPointEnt  = Points.entrance;
	/// <summary>
	/// Wraps instead of clamping: endPoint + 1 becomes entrance and entrance - 1 becomes endPoint,
	/// which SetSelUp and SetSelDown rely on.
	/// </summary>
	private Points selectPoint{
		get{
			return selectPointEnt;
		}
		set{
			if (value > Points.endPoint) {
				selectPointEnt = Points.entrance;
			}else if(value < Points.entrance){
				selectPointEnt = Points.endPoint;
			}else{
				selectPointEnt = value;
			}
		}
	}

	private int selectStageEnt  = 0;
	/// <summary>
	/// Out-of-range values are ignored rather than clamped, so the valid range is 0 to
	/// GetFrontAreaStage() inclusive; pressing left at stage 0 leaves 0 in place.
	/// </summary>
	private int selectStage{
		get{
			return selectStageEnt;
		}
		set{
			if (value < 0 || value > SysData.GetFrontAreaStage ()) {
				return;

			}
			selectStageEnt = value;
		}
	}

	private Animator anmI;
	private Animator anmC;
	private Animator anmE;

	/// <summary>
	/// Index i is the image for stage i, matching selectStageEnt in ChangeLR.
	/// </summary>
	private static List<SelStgImgCtrl> ListSelStgImg = null;

	public enum Points
	{
		entrance = 0,
		center,
		endPoint,
	}

	/// <summary>
	/// Must run before OpenMenu, because ChangeLR and ChangeUpDown use the animators and
	/// ListSelStgImg set here.
	/// </summary>
	public void Init ()
	{
		anmI = smObj_I.GetComponent<Animator> ();
		anmC = smObj_C.GetComponent<Animator> ();
		anmE = smObj_E.GetComponent<Animator> ();

		ListSelStgImg = new List<SelStgImgCtrl>();
		ListSelStgImg.Add (stgImg1.GetComponent<SelStgImgCtrl> ());
		ListSelStgImg.Add (stgImg2.GetComponent<SelStgImgCtrl> ());
		ListSelStgImg.Add (stgImg3.GetComponent<SelStgImgCtrl> ());
		ListSelStgImg.Add (stgImg4.GetComponent<SelStgImgCtrl> ());
		ListSelStgImg.Add (stgImg5.GetComponent<SelStgImgCtrl> ());
		for (int i = 0; i <  ListSelStgImg.Count ; i++) {
			ListSelStgImg [i].Init ();
		}

		GameObject objGC = GameObject.FindGameObjectWithTag (NameTag.GameController);
		scGCAreaProc = objGC.GetComponent<GCAreaProc> ();

		gudieL.GetComponent<UIMoveCtrl> ().Init ();
		gudieR.GetComponent<UIMoveCtrl> ().Init ();
	}

	// Update is called once per frame
	void Update ()
	{
		CheckKey ();
	}

	/// <summary>
	/// Only one key is handled per frame, in this priority order. Left/right reset the point to
	/// entrance even when the stage setter rejected the change, so at a boundary the sound still
	/// plays and the point still resets.
	/// </summary>
	private void CheckKey ()
	{
		if (InfoKey.OnLeft) {
			scSeCFUI.Play (SeCtrlForUIProc.SEs.Select);

			selectStage -= 1;
			ChangeLR ();
			selectPoint = Points.entrance;
			ChangeUpDown ();

		} else if (InfoKey.OnRight) {
			scSeCFUI.Play (SeCtrlForUIProc.SEs.Select);

			selectStage += 1;
			ChangeLR ();
			selectPoint = Points.entrance;
			ChangeUpDown ();

		} else if (InfoKey.OnUp) {
			scSeCFUI.Play (SeCtrlForUIProc.SEs.Select);

			SetSelUp ();

		} else if (InfoKey.OnDown) {
			scSeCFUI.Play (SeCtrlForUIProc.SEs.Select);

			SetSelDown ();

		} else if (InfoKey.OnAtk1) {
			// Confirm plays no select sound here; Decision spawns the seAmnMove object instead.
			Decision ();

		} else if (InfoKey.OnAtk2 || InfoKey.OnEsc) {
			scSeCFUI.Play (SeCtrlForUIProc.SEs.Close);

			Close ();

		}			
	}

	private void Close ()
	{
		TextGuide.gameObject.SetActive (false);
		gameObject.SetActive (false);
	}

	/// <summary>
	/// The sound component is looked up lazily on the first open, from this same object.
	/// </summary>
	public void OpenMenu ()
	{
		if (scSeCFUI == null) {
			scSeCFUI = GetComponent<SeCtrlForUIProc> ();
		}
		scSeCFUI.Play (SeCtrlForUIProc.SEs.Opne);
		SetNowPos ();

		gameObject.SetActive (true);

		// Centers the menu on the main camera's x and y but keeps its own z.
		Vector3 posCam = Camera.main.transform.position;
		gameObject.transform.position = new Vector3 (posCam.x, posCam.y, gameObject.transform.position.z);

		ChangeLR ();
		ChangeUpDown ();

		gudieL.GetComponent<UIMoveCtrl> ().SetPos (gameObject.transform.position);
		gudieR.GetComponent<UIMoveCtrl> ().SetPos (gameObject.transform.position);

		SetText ();
		TextGuide.gameObject.SetActive (true);
	}

	/// <summary>
	/// Stage enums 1–5 map to indices 0–4, and any other value keeps the previous selectStage. The
	/// point is found by comparing AreaCtrlProc.AreaNum with each destination's AreaIndex; if none
	/// matches, selectPoint is left unchanged.
	/// </summary>
	private void SetNowPos ()
	{
		switch (GameInfo.StageNum) {
		case GameInfo.SNum.Stage1:
			selectStage = 0;
			break;
		case GameInfo.SNum.Stage2:
			selectStage = 1;
			break;
		case GameInfo.SNum.Stage3:
			selectStage = 2;
			break;
		case GameInfo.SNum.Stage4:
			selectStage = 3;
			break;
		case GameInfo.SNum.Stage5:
			selectStage = 4;
			break;
		default:
			break;
		}

		if (AreaCtrlProc.AreaNum == GetAreaMovePosS (GameInfo.StageNum).AreaIndex) {
			selectPoint = Points.entrance;
		} else if (AreaCtrlProc.AreaNum == GetAreaMovePosC (GameInfo.StageNum).AreaIndex) {
			selectPoint = Points.center;
		} else if (AreaCtrlProc.AreaNum == GetAreaMovePosE (GameInfo.StageNum).AreaIndex) {
			selectPoint = Points.endPoint;
		}
	}

	private void Decision ()
	{
		Instantiate (seAmnMove, transform.parent);

		GameInfo.SNum snum = GameInfo.GetSNum (selectStage);

		// The destination is read from the static lists using the selected stage and point.
		scGCAreaProc.ChangeArea (GetAreaMovePos (snum, selectPointEnt));
		GameInfo.SetPlayerStop (false);
		Close ();
	}

	/// <summary>
	/// Example with front stage 2 and selection 2: image 1 goes Left, image 2 goes Center, and
	/// images 3–4 go None. Only the left guide is shown, because Right needs the selection to be
	/// below the front stage.
	/// </summary>
	private void ChangeLR ()
	{
		gudieL.SetActive (false);
		gudieR.SetActive (false);

		for (int i = 0; i < ListSelStgImg.Count; i++) {
			if (i == selectStageEnt) {
				ListSelStgImg [i].SetStgImg (SelStgImgCtrl.SetPos.Center);
			} else if (i == selectStageEnt - 1) {
				ListSelStgImg [i].SetStgImg (SelStgImgCtrl.SetPos.Left);
				gudieL.SetActive (true);
				gudieL.GetComponent<UIMoveCtrl> ().ReSetPos ();
			} else if (i == selectStageEnt + 1 && selectStageEnt < SysData.GetFrontAreaStage ()) {
				ListSelStgImg [i].SetStgImg (SelStgImgCtrl.SetPos.Right);
				gudieR.SetActive (true);
				gudieR.GetComponent<UIMoveCtrl> ().ReSetPos ();
			}else {
				ListSelStgImg [i].SetStgImg (SelStgImgCtrl.SetPos.None);
			}
		}

		// YetFlag is first cleared, then set only on the front stage: front point 0 flags both
		// center and end, and front point 1 flags only end.
		anmC.SetBool (AnmTrg.YetFlag, false);
		anmE.SetBool (AnmTrg.YetFlag, false);
		if (selectStageEnt == SysData.GetFrontAreaStage ()) {
			if (SysData.GetFrontAreaPoint () == 0) {
				anmC.SetBool (AnmTrg.YetFlag, true);
				anmE.SetBool (AnmTrg.YetFlag, true);
			}else if( 1 == SysData.GetFrontAreaPoint ()){
				anmE.SetBool (AnmTrg.YetFlag, true);
			}
		}
	}

	/// <summary>
	/// Exactly one animator gets SelectFlag true, and all three receive ChangeTrigger so each plays
	/// its transition.
	/// </summary>
	private void ChangeUpDown ()
	{
		if (selectPoint == Points.entrance) {
			anmI.SetBool (AnmTrg.SelectFlag, true);
			anmI.SetTrigger (AnmTrg.ChangeTrigger);

			anmC.SetBool (AnmTrg.SelectFlag, false);
			anmC.SetTrigger (AnmTrg.ChangeTrigger);

			anmE.SetBool (AnmTrg.SelectFlag, false);
			anmE.SetTrigger (AnmTrg.ChangeTrigger);
		} else if (selectPoint == Points.center) {
			anmI.SetBool (AnmTrg.SelectFlag, false);
			anmI.SetTrigger (AnmTrg.ChangeTrigger);

			anmC.SetBool (AnmTrg.SelectFlag, true);
			anmC.SetTrigger (AnmTrg.ChangeTrigger);

			anmE.SetBool (AnmTrg.SelectFlag, false);
			anmE.SetTrigger (AnmTrg.ChangeTrigger);
		} else if (selectPoint == Points.endPoint) {
			anmI.SetBool (AnmTrg.SelectFlag, false);
			anmI.SetTrigger (AnmTrg.ChangeTrigger);

			anmC.SetBool (AnmTrg.SelectFlag, false);
			anmC.SetTrigger (AnmTrg.ChangeTrigger);

			anmE.SetBool (AnmTrg.SelectFlag, true);
			anmE.SetTrigger (AnmTrg.ChangeTrigger);
		}
	}

	public void SetText ()
	{
		string str = "";
		str += STR_SELE + World.RETURN2;
		str += GetStrKeyAtk1 () + World.RETURN2;
		str += GetStrKeyAtk2 ();

		TextGuide.text = str;
	}

	/// <summary>
	/// Turns the KeyCode name into display text through Option.GetStrKeyNameMG.
	/// </summary>
	public string GetStrKeyAtk1 ()
	{
		string str = Option.KeyAtk1.ToString ();
		return "きめる：" + Option.GetStrKeyNameMG (str);
	}

	public string GetStrKeyAtk2 ()
	{
		string str = Option.KeyAtk2.ToString ();
		return "もどる：" + Option.GetStrKeyNameMG (str);
	}

	/// <summary>
	/// On the front stage at entrance, a plain minus-one would wrap to endPoint. With front point 0
	/// the selection stays on entrance; with front point 1 it goes to center. Example: anywhere
	/// else, center - 1 gives entrance.
	/// </summary>
	private void SetSelUp ()
	{
		bool flagNoneupper = false;

		if (selectStageEnt == SysData.GetFrontAreaStage () && selectPoint == Points.entrance) {
			if (SysData.GetFrontAreaPoint () == 0) {
				flagNoneupper = true;
			} else if (1 == SysData.GetFrontAreaPoint ()) {
				selectPoint = Points.center;
				flagNoneupper = true;
			}
		}

		if (!flagNoneupper) {
			selectPoint -= 1;
		}
		ChangeUpDown ();
	}

	private void SetSelDown ()
	{
		bool flagNonelower = false;

		// Blocks moving past the front point: at entrance it stays, and at center it wraps back to
		// entrance. Otherwise it adds one with wrap, so endPoint goes to entrance.
		if (selectStageEnt == SysData.GetFrontAreaStage () && selectPoint == (Points)SysData.GetFrontAreaPoint ()) {
			if (selectPoint == Points.entrance) {
				flagNonelower = true;
			} else if (selectPoint == Points.center) {
				selectPoint = Points.entrance;
				flagNonelower = true;
			}
		}

		if (!flagNonelower) {
			selectPoint += 1;
		}
		ChangeUpDown ();
	}

	/// <summary>
	/// Appends one entry to each list, so the call order defines the stage index.
	/// </summary>
	public static void SetListAreaMovePos (GCAreaProc.DestData posS, GCAreaProc.DestData posC, GCAreaProc.DestData posE)
	{
		listAreaMovePosS.Add (posS);
		listAreaMovePosC.Add (posC);
		listAreaMovePosE.Add (posE);
	}

	public static GCAreaProc.DestData GetAreaMovePosS (GameInfo.SNum stageIndex)
	{
		return GetAreaMovePos (stageIndex, Points.entrance);
	}

	public static GCAreaProc.DestData GetAreaMovePosC (GameInfo.SNum stageIndex)
	{
		return GetAreaMovePos (stageIndex, Points.center);
	}

	public static GCAreaProc.DestData GetAreaMovePosE (GameInfo.SNum stageIndex)
	{
		return GetAreaMovePos (stageIndex, Points.endPoint);
	}

	/// <summary>
	/// Returns null when the stage number is not below the list's count.
	/// </summary>
	public static GCAreaProc.DestData GetAreaMovePos (GameInfo.SNum stageIndex, Points point)
	{
		int numStage = (int)stageIndex;

		GCAreaProc.DestData destData = null;

		if (point == Points.entrance) {
			if (numStage < listAreaMovePosS.Count) {
				destData = listAreaMovePosS [numStage];
			}
		} else if (point == Points.center) {
			if (numStage < listAreaMovePosC.Count) {
				destData = listAreaMovePosC [numStage];
			}
		} else if (point == Points.endPoint) {
			if (numStage < listAreaMovePosE.Count) {
				destData = listAreaMovePosE [numStage];
			}
		}

		return destData;
	}

	public void ClearSelectStage ()
	{
		// Goes through the range-checked setter.
		selectStage = 0;
	}
}
