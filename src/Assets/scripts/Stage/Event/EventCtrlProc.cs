/*
 * Runs scripted in-game events and scenarios, each an ordered list of Operation objects, advancing
 * through them from Update. StartEvent or StartScenario picks a list from the static EventListAll
 * storage and resets indexOpe; ExeEvent then runs Action, Create and Delete operations back to
 * back in the same frame and stops at the first Camera, Control, Boss or Select operation, which
 * may set the timer, a wait state or open the Yes-No prefab. Update holds while that timer runs or
 * any text is still typing, then either advances on GoNext, waits for a key on WaitKey, or reads
 * the dialog result on Waitselect. CheckEnd runs before every fetch and finishes the event through
 * WorkEventEnd, which reports to ObjEventGC and returns the camera to the player. The nested
 * EventInfo and Operation types build those lists, each AddX overload wrapping one Operation
 * constructor that sets Attr and the fields its handler reads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start must run before StartEvent or StartScenario, because both use the cached camera, area and
/// text controllers it looks up.
/// </summary>
public class EventCtrlProc : MonoBehaviour
{
	/// <summary>
	/// Three shared text controls for speech; GetTextScript lends each one to a single object name
	/// at a time.
	/// </summary>
	public Text Text1;
	public Text Text2;
	public Text Text3;
	/// <summary>
	/// Prefab for the Yes-No dialog; WorkSelect instantiates it as a child of this object and
	/// Update destroys it once the choice ends.
	/// </summary>
	public GameObject SelectYN;

	/// <summary>
	/// GoNext lets the next Update advance to the following operation, WaitKey holds until an
	/// input, and Waitselect holds until the dialog reports FlagEnd.
	/// </summary>
	private enum State { GoNext, WaitKey, WaitWork, Waitselect };
	private State state;

	private ObjEventGC scGameOEGC;
	private FadeCtrl scFadeCtrl;
	private GCAreaProc scGCAreaProc;
	private GameObject goAreaCtrl;
	private AreaCtrlProc scAreaCtrl;
	private CmrCtrl scCamera;
	private TextCtrl scText1;
	private TextCtrl scText2;
	private TextCtrl scText3;
	private SelectYNCtrl scSelectYN;
	private GameObject goSelectYN;
	private EvSECtrl evSECtrl;

	/// <summary>
	/// Marks a text slot with no owner, and in a MsgOff operation stands for no object given.
	/// </summary>
	private const string TEXT_FREE = "";
	/// <summary>
	/// OPE_NOTHING means no event is running and makes Update return at once; any other value is an
	/// index into the current operation list.
	/// </summary>
	private const int OPE_NOTHING = -99;
	/// <summary>
	/// Set when No is chosen: the next GoNext increments it to 256, so CheckEnd ends the event as
	/// long as the list holds at most 256 operations.
	/// </summary>
	private const int OPE_END = 255;
	/// <summary>
	/// Short extra delay added after camera moves and save-value updates before the next operation
	/// runs.
	/// </summary>
	private const float TIME_WAIT_SAVE = 0.1f;

	/// <summary>
	/// Object name that currently owns each of the three text slots, or TEXT_FREE when the slot is
	/// free.
	/// </summary>
	private string Text1User = TEXT_FREE;
	private string Text2User = TEXT_FREE;
	private string Text3User = TEXT_FREE;

	/// <summary>
	/// Both properties forward to static EventListAll lists, so every instance reads and writes the
	/// same shared data, and the setter replaces the shared list itself.
	/// </summary>
	public List<EventInfo> ListEventInfo { get	{ return EventListAll.ListEventInfo; } set { EventListAll.ListEventInfo = value; } }
	public List<List<EventInfo>> ListScenarioInfo { get { return EventListAll.ListScenarioInfo; } set { EventListAll.ListScenarioInfo = value; } }

	/// <summary>
	/// Position of the operation being executed; it stays on a waiting operation until Update
	/// increments it on GoNext.
	/// </summary>
	private int indexOpe = OPE_NOTHING;
	/// <summary>
	/// Index into ListEventInfo, or into ListScenarioInfo when flagScenario is set; indexSProg then
	/// picks the progress entry inside that scenario.
	/// </summary>
	private int indexES;
	private int indexSProg;
	private bool flagScenario;
	/// <summary>
	/// Seconds left before the event may continue; Update counts it down before checking anything
	/// else.
	/// </summary>
	private float timreWork = 0;							//タイマー
	/// <summary>
	/// Turned on by the Atk2 key during a key wait; while set, key waits and TimeWait are passed
	/// over and typing text is completed at once.
	/// </summary>
	private bool flagSkip;
	/// <summary>
	/// Passed to ObjEventGC.SetEventEnd so the caller can tell a declined choice from a normal end.
	/// </summary>
	private bool flagSelectNo;								// Yes-Noでnoが押されたか？
	/// <summary>
	/// Set by a MoveArea operation, handed to SetEventEnd, then reset in WorkEventEnd for the next
	/// event.
	/// </summary>
	private bool flagAreaMoveing;							// エリア移動中

	// ============================================================================
	// 初期化
	// ============================================================================
	// Use this for initialization
	void Start()
	{
		evSECtrl = GetComponent<EvSECtrl>();

		// Needs objects tagged GameController and AreaCtrl and a main camera carrying CmrCtrl;
		// FindGameObjectWithTag returns null when no object has the tag, and the GetComponent call
		// that follows would then throw.
		GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
		scGameOEGC = gameController.GetComponent<ObjEventGC>();
		scFadeCtrl = gameController.GetComponent<FadeCtrl>();
		scGCAreaProc = gameController.GetComponent<GCAreaProc>();

		goAreaCtrl = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl);
		scAreaCtrl = goAreaCtrl.GetComponent<AreaCtrlProc>();

		scCamera = Camera.main.gameObject.GetComponent<CmrCtrl>();

		scText1 = Text1.GetComponent<TextCtrl>();
		scText2 = Text2.GetComponent<TextCtrl>();
		scText3 = Text3.GetComponent<TextCtrl>();
	}

	// Update is called once per frame
	// ============================================================================
	// 更新
	// ============================================================================
	void Update()
    {
		// Idle when no event is running.
		if (indexOpe == OPE_NOTHING) return;

		// The frame in which the timer reaches zero still returns, so the next operation runs one
		// frame later; for example 0.1 seconds at about 0.016 seconds per frame holds for about
		// seven frames.
		if (timreWork > 0)
		{
			timreWork -= Time.deltaTime;
			return;
		}

		// Nothing advances while any text is still typing; CheckTextDrawing may also complete the
		// text on skip or a key press.
		if (CheckTextDrawing()) return;

		// Operations that leave state untouched, such as camera moves, fades and time waits, keep
		// GoNext, so the event moves on as soon as the timer and text allow.
		if (state == EventCtrlProc.State.GoNext)
		{
			// The current operation has already been executed, so the index is moved past it
			// before ExeEvent fetches the next one.
			indexOpe++;
			ExeEvent();
		}
		else if (state == EventCtrlProc.State.WaitKey)
		{
			//スキップMODE
			if (flagSkip)
			{
				// In skip mode a key wait continues without input.
				state = EventCtrlProc.State.GoNext;
				return;
			}

			// Up, Atk1 and Esc continue once; Atk2 continues and also turns on skip mode for the
			// rest of the event.
			if (InfoKey.OnUp || InfoKey.OnAtk1 || InfoKey.OnEsc)
			{
				state = EventCtrlProc.State.GoNext;
				return;
			}
			if (InfoKey.OnAtk2)
			{
				flagSkip = true;
				state = EventCtrlProc.State.GoNext;
				return;
			}
		}
		else if (state == EventCtrlProc.State.Waitselect)
		{
			// On No the index jumps to OPE_END so the GoNext below ends the event; on Yes the next
			// operation in the list runs.
			if (scSelectYN.FlagEnd)
			{
				if (scSelectYN.flamePos == SelectYNCtrl.FramePoss.No)
				{
					flagSelectNo = true;
					indexOpe = OPE_END;
				}
				Destroy(goSelectYN);

				// Skip mode ends at a Yes-No choice, so text and waits after it are shown normally
				// again.
				flagSkip = false;
				state = EventCtrlProc.State.GoNext;
			}
		}
	}

	// ============================================================================
	// 1Eventを開始する
	// ============================================================================
	public void StartEvent(int index)
	{
		// An index past the end is ignored and no event starts; a negative index passes this check
		// and the list access in CheckEnd then throws.
		if(index < ListEventInfo.Count)
		{
			indexES = index;
			flagScenario = false;
			indexOpe = 0;
			flagSkip = false;
			flagSelectNo = false;

			// Every event starts in the wide event camera; WorkEventEnd switches back to
			// PlayerCenter.
			scCamera.SetCmrMode(CmrCtrl.CameraMode.EventWide);

			// An empty operation list ends right here, because CheckEnd finds indexOpe 0 already
			// at the count.
			ExeEvent();
		}
	}

	// ============================================================================
	// 1Scenarioを開始する
	// ============================================================================
	public void StartScenario(int index, int progIndex)
	{
		// Only starts when both the scenario index and the progress index exist; otherwise the
		// call does nothing.
		if (CheckIndexS(index, progIndex))
		{
			indexES = index;
			indexSProg = progIndex;
			flagScenario = true;
			indexOpe = 0;
			flagSkip = false;
			flagSelectNo = false;

			scCamera.SetCmrMode(CmrCtrl.CameraMode.EventWide);

			ExeEvent();
		}
	}

	// ============================================================================
	// 指定した添字が存在するか?
	// ============================================================================
	public bool CheckIndexS(int index, int progIndex)
	{
		bool value = false;

		// Checks only the upper bounds; negative indexes are not rejected here.
		if (index < ListScenarioInfo.Count && progIndex < ListScenarioInfo[index].Count)
		{
			value = true;
		}

		return value;
	}

	// ============================================================================
	// すべて削除
	// ============================================================================
	public void ClearAllEvScList()
	{
		// Empties the shared static lists, which affects every instance reading EventListAll.
		ListEventInfo.Clear();
		ListScenarioInfo.Clear();
	}

	// ============================================================================
	// Eventを実行する
	// ============================================================================
	private void ExeEvent()
	{
		// Checked first so that a finished event, or an index pushed past the end by a No choice,
		// is never fetched.
		if (CheckEnd()) return;

		EventCtrlProc.Operation ope = GetExeOperation();

		// Action, Create and Delete operations finish instantly, so they run back to back in one
		// frame; the loop stops at the first operation that may need to wait.
		bool flagWait = false;

		//「作る、削除」が続く限りどんどん実行
		while(!flagWait)
		{
			// Example: for [Action, Create, TimeWait 1.0, Action] the first call runs entries 0
			// and 1, then runs entry 2 and stops with indexOpe at 2; after one second Update moves
			// to 3.
			if (ope.Attr == EventCtrlProc.Attribute.Action || ope.Attr == EventCtrlProc.Attribute.Create || ope.Attr == EventCtrlProc.Attribute.Delete )
			{
				//アクション
				if (ope.Attr == EventCtrlProc.Attribute.Action) WorkAction(ope);

				//作る
				if (ope.Attr == EventCtrlProc.Attribute.Create)
				{
					if (ope.Crea == EventCtrlProc.Creates.Obj)
					{
						// Hands the ObjInfo built by the Create constructor to AreaCtrlProc, which
						// places the object in the current area.
						scAreaCtrl.AddObjectThisArea(ope.Info);
					}
					if (ope.Crea == EventCtrlProc.Creates.Enemy)
					{
						scAreaCtrl.AddEnemyThisArea(ope.Info);
					}
					if (ope.Crea == EventCtrlProc.Creates.SE)
					{
						evSECtrl.SetSE(ope.NameSE);
					}
				}

				//削除
				if (ope.Attr == EventCtrlProc.Attribute.Delete) WorkDelete(ope);

				indexOpe++;
				// The event can end in the middle of the loop when its last entries are all
				// instant operations.
				if (CheckEnd()) return;
				ope = GetExeOperation();

			}
			else
			{
				flagWait = true;
			}
		}

		//カメラ
		if (ope.Attr == EventCtrlProc.Attribute.Camera)
		{
			// At most one waiting operation runs per call; indexOpe is left on it so Update's
			// GoNext steps past it.
			WorkCamera(ope);
			return;
		}

		//コントロール
		if (ope.Attr == EventCtrlProc.Attribute.Control)
		{
			WorkControl(ope);
			return;
		}

		//ボス
		if (ope.Attr == EventCtrlProc.Attribute.Boss)
		{
			WorkBoss(ope);
			return;
		}

		//Yes-No選択
		if (ope.Attr == EventCtrlProc.Attribute.Select)
		{
			WorkSelect(ope);
			return;
		}
	}

	// ============================================================================
	// 実行するオペレーションを取得する
	// ============================================================================
	private Operation GetExeOperation()
	{
		Operation ope;

		if (flagScenario)
		{
			// No bounds check here; callers run CheckEnd first, which guarantees indexOpe is below
			// the count.
			ope = ListScenarioInfo[indexES][indexSProg].ListOperation[indexOpe];
		}
		else
		{
			ope = ListEventInfo[indexES].ListOperation[indexOpe];
		}

		return ope;
	}

	// ============================================================================
	// アクション
	// ============================================================================
	private void WorkAction(Operation ope)
	{
		// If the named object is not in the area, the whole operation is passed over, including
		// its animation change.
		GameObject evtObj = scAreaCtrl.GetEvtObj(ope.ObjName);
		if (evtObj == null) return;

		//メッセージを出す
		if ( ope.MsgAttr==EventCtrlProc.Msgs.Speak || ope.MsgAttr== EventCtrlProc.Msgs.SpeakH ||
			 ope.MsgAttr == EventCtrlProc.Msgs.Think || ope.MsgAttr == EventCtrlProc.Msgs.Narration)
		{
			// Msg is null for operations built without text, in which case only the animation
			// changes.
			if (ope.Msg != null)
			{
				float x = evtObj.transform.position.x;
				// Text is placed at the object's x and at its y plus the ObjData offset, so the
				// object must carry ObjData.
				float y = evtObj.transform.position.y + evtObj.GetComponent<ObjData>().OffsetYMsg;

				//頭の上に表示する時は見やすいように少し上にオフセットを加える
				if (ope.MsgAttr == EventCtrlProc.Msgs.SpeakH)
				{
					float adjust;

					// Speech above the head gets a smaller lift in the zoomed camera than in the
					// wide one.
					if (scCamera.CmrMode == CmrCtrl.CameraMode.EventZoom)
					{
						adjust = 0.75f;
					}
					else
					{
						adjust = 0.90000004f;
					}

					y += adjust;
				}

				//テキスト取得
				TextCtrl scText = null;
				// Returns null when all three slots belong to other objects; the message is then
				// not shown and the event goes on.
				scText = GetTextScript(ope.ObjName);

				if(scText != null)
				{
					scText.SetPosition(x, y);
					scText.SetText(ope.Msg, ope.MsgAttr);
				}
			}
		}
		else if (ope.MsgAttr == EventCtrlProc.Msgs.MsgOff)
		{
			//オブジェクト指定がなければ全Off
			if (ope.ObjName == TEXT_FREE)
			{
				// MsgOff without an object name clears every slot and frees their owners.
				ClearAllText();
			}
			else
			{
				TextCtrl scText = GetTextScript(ope.ObjName);
				if (scText != null)
				{
					// Only the text is cleared; the slot stays assigned to that object name until
					// ClearAllText runs.
					scText.ClearText();
				}
			}
		}
		else if (ope.MsgAttr == EventCtrlProc.Msgs.MsgAllOff)
		{
			//全消し
			ClearAllText();
		}
		else if (ope.MsgAttr == EventCtrlProc.Msgs.Turn)
		{
			evtObj.GetComponent<ObjData>().SetTurn();
		}

		//アニメを設定する(-1は切替なし)
		evtObj.GetComponent<ObjData>().SetChangeAnm(ope.AnimeNum);

	}

	// ============================================================================
	// カメラのアクション
	// ============================================================================
	private void WorkCamera(Operation ope)
	{
		// Each camera change sets the timer to the zoom time plus TIME_WAIT_SAVE, so the next
		// operation waits until the move has finished.
		if (ope.Came == EventCtrlProc.Cameras.Zoom)
		{
			scCamera.SetCmrMode(CmrCtrl.CameraMode.EventZoom);
			timreWork = CmrCtrl.TIME_ZOOM_INOUT + TIME_WAIT_SAVE;
			return;
		}

		if (ope.Came == EventCtrlProc.Cameras.ZoomOut)
		{
			scCamera.SetCmrMode(CmrCtrl.CameraMode.EventWide);
			timreWork = CmrCtrl.TIME_ZOOM_INOUT + TIME_WAIT_SAVE;
			return;
		}

		if (ope.Came == EventCtrlProc.Cameras.Move)
		{
			scCamera.SetPosOffset(ope.PosOffset);
			timreWork = CmrCtrl.TIME_ZOOM_INOUT + TIME_WAIT_SAVE;
			return;
		}

		// Shifts the camera sideways only, by the distance to the object: an object at x 12 with
		// the camera at x 5 gives an offset of (7, 0).
		if (ope.Came == EventCtrlProc.Cameras.MoveChar)
		{
			GameObject evtObj = scAreaCtrl.GetEvtObj(ope.ObjName);
			// A missing object leaves the camera and timer unchanged, so the event continues on
			// the next frame.
			if (evtObj == null) return;

			Vector3 posCmr = Camera.main.gameObject.transform.position;

			float dstX = evtObj.transform.position.x - posCmr.x;
			scCamera.SetPosOffset(new Vector2(dstX, 0));
			timreWork = CmrCtrl.TIME_ZOOM_INOUT + TIME_WAIT_SAVE;
			return;
		}
	}

	// ============================================================================
	// コントロールのアクション
	// ============================================================================
	private void WorkControl(Operation ope)
	{
		//キー入力を待つ
		if (ope.Ctrl == EventCtrlProc.Controls.KeyInput)
		{
			// Update stays in WaitKey until one of the keys is pressed, or moves on at once in
			// skip mode.
			state = EventCtrlProc.State.WaitKey;
			return;
		}

		//時間を待つ
		if (ope.Ctrl == EventCtrlProc.Controls.TimeWait)
		{
			// Under skip mode the wait is dropped and the next operation runs on the next frame.
			if (!flagSkip) timreWork = ope.Timer;
			return;
		}

		//エリア情報を更新する
		if (ope.Ctrl == EventCtrlProc.Controls.UpdateArea)
		{
			GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gameController.GetComponent<GameProc>().UpdateStageArea();
			return;
		}

		//エリア情報を更新する
		if (ope.Ctrl == EventCtrlProc.Controls.UpdateAreaSel)
		{
			// AnimeNum carries the area index here, filled in by the stage-and-area constructor.
			GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gameController.GetComponent<GameProc>().UpdateStageArea(ope.Stage, ope.AnimeNum);
			return;
		}

		//SaveValを更新する
		if (ope.Ctrl == EventCtrlProc.Controls.SetSaveVal)
		{
			// The short wait spaces the saved-value change from the next operation.
			EventListAll.SetSaveValScLocal(ope.NumSc, ope.ValSv);
			timreWork = TIME_WAIT_SAVE;
			return;
		}

		//SaveValを更新する
		if (ope.Ctrl == EventCtrlProc.Controls.SetSaveValSel)
		{
			EventListAll.SetSaveValScLocal(ope.Stage, ope.AnimeNum, ope.NumSc, ope.ValSv);
			timreWork = TIME_WAIT_SAVE;
			return;
		}

		//対象オブジェクトのシナリオ進行添字更新
		if (ope.Ctrl == EventCtrlProc.Controls.SetSceProIndex)
		{
			//対象オブジェクトの添字を更新する
			GameObject goTarget = scAreaCtrl.GetEvtObj(ope.ObjName);
			// A missing object or one without ObjEvent leaves every progress index unchanged.
			if (goTarget == null) return;
			ObjEvent esTarget = goTarget.GetComponent<ObjEvent>();
			if (esTarget == null) return;
			esTarget.SetScProgIndex(ope.SceProgIndex);
			return;
		}

		//BGM開始
		if (ope.Ctrl == EventCtrlProc.Controls.ChangeBGM)
		{
			GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gameController.GetComponent<GameProc>().StartBGM(ope.EnBgm);
			return;
		}

		//装備Get
		if (ope.Ctrl == EventCtrlProc.Controls.GetEq)
		{
			SysData.AddEq(ope.NumEq);
			return;
		}

		//装備失う
		if (ope.Ctrl == EventCtrlProc.Controls.RmvEq)
		{
			SysData.RmvEq(ope.NumEq);
			return;
		}

		//最前線エリアを更新する
		if (ope.Ctrl == EventCtrlProc.Controls.UpdateFront)
		{
			// The front only moves forward: with the front at stage 2 point 3, (2, 1) is ignored,
			// while (2, 3) and (3, 0) are stored.
			int stageCur = SysData.GetFrontAreaStage();
			if (ope.NumStage > stageCur || (ope.NumStage == stageCur && (int)ope.Point >= SysData.GetFrontAreaPoint()))
			{
				SysData.SetFrontAreaStage(ope.NumStage, ope.Point);
			}
			return;
		}

		//ラスト訪問エリアを更新する
		if (ope.Ctrl == EventCtrlProc.Controls.UpdateLastArea)
		{
			// Turns the stage and point into an area index through MoveSelProc before storing it
			// as the last visited area.
			int indexArea = MoveSelProc.GetAreaMovePos(ope.Stage, ope.Point).AreaIndex;
			SysData.SetLastArea(indexArea);
			return;
		}

		//フェードイン
		if (ope.Ctrl == EventCtrlProc.Controls.FadeIn)
		{
			// Fades wait for the full fade time before the next operation.
			scFadeCtrl.FadeIn(Time.time);
			timreWork = FadeCtrl.TIME_FADE;
			return;
		}

		//フェードアウト
		if (ope.Ctrl == EventCtrlProc.Controls.FadeOut)
		{
			scFadeCtrl.FadeOut(Time.time);
			timreWork = FadeCtrl.TIME_FADE;
			return;
		}

		//エリア移動
		if (ope.Ctrl == EventCtrlProc.Controls.MoveArea)
		{
			// AnimeNum holds the destination area index; the flag lets SetEventEnd know the event
			// ended with an area change.
			scGCAreaProc.ChangeArea(new GCAreaProc.DestData(ope.AnimeNum));
			flagAreaMoveing = true;
			return;
		}

		//ゲームデータ保存
		if (ope.Ctrl == EventCtrlProc.Controls.SaveData)
		{
			GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
			var scGameProc = gameController.GetComponent<GameProc>();
			scGameProc.SaveData();
			return;
		}

		//マニュアルを開く
		if (ope.Ctrl == EventCtrlProc.Controls.OpenManual)
		{
			// System.Uri throws UriFormatException if the configured manual address is not a valid
			// absolute URI.
			System.Uri uri = new System.Uri(Option.UrlManual);
			Application.OpenURL(uri.AbsoluteUri);
			// Controls values with no branch here, AddObj and AddEnm among them, do nothing and
			// the event continues on the next frame.
			return;
		}
	}

	// ============================================================================
	// 削除のアクション
	// ============================================================================
	private void WorkDelete(Operation ope)
	{
		// A missing object is passed over silently.
		GameObject evtObj = scAreaCtrl.GetEvtObj(ope.ObjName);
		if (evtObj == null) return;

		//オブジェクトを削除する
		if (ope.Dele == Deletes.Select)
		{
			Destroy(evtObj);
			return;
		}
	}

	// ============================================================================
	// ボスのアクション
	// ============================================================================
	private void WorkBoss(Operation ope)
	{
		GameObject evtObj = scAreaCtrl.GetEvtObj(ope.ObjName);
		if (evtObj == null) return;

		//ボス戦開始
		if (ope.Boss == Bosss.Start)
		{
			// Needs an ObjBoss on the named object; also sets the global battle flag through
			// GameInfo. Bosss.End has no branch and does nothing.
			evtObj.GetComponent<ObjBoss>().SetBattleMode();
			GameInfo.SetFlagBttle(true);
			return;
		}
	}

	// ============================================================================
	// Yes-Noのアクション
	// ============================================================================
	private void WorkSelect(Operation ope)
	{
		//Yes-No選択を開く
		if (ope.Select == EventCtrlProc.Selects.Open)
		{
			// The dialog is parented to this object, and Update destroys it after reading the
			// choice.
			goSelectYN = Instantiate(SelectYN, transform);
			scSelectYN = goSelectYN.GetComponent<SelectYNCtrl>();

			state = EventCtrlProc.State.Waitselect;
			return;
		}

		//リスタート
		if (ope.Select == EventCtrlProc.Selects.ReStart)
		{
			// ReStart and the timer options leave state at GoNext, so the event goes on in the
			// next frame.
			GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gameController.GetComponent<GameProc>().ReStartGame();
			return;
		}

		//TimerStart
		if (ope.Select == EventCtrlProc.Selects.TMStart)
		{
			GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gameController.GetComponent<GameProc>().GetTextTimeCtrl().StartTimer();
			return;
		}

		//TimerStop
		if (ope.Select == EventCtrlProc.Selects.TMStop)
		{
			GameObject gameController = GameObject.FindGameObjectWithTag(NameTag.GameController);
			gameController.GetComponent<GameProc>().GetTextTimeCtrl().StopTimer();
			return;
		}
	}

	// ============================================================================
	// イベント終了？
	// ============================================================================
	private bool CheckEnd()
	{
		bool isEnd = false;

		if (flagScenario)
		{
			// End is reached once indexOpe is at or past the count of the active list, which also
			// covers OPE_END after a No choice.
			if (indexOpe >= ListScenarioInfo[indexES][indexSProg].ListOperation.Count)
			{
				isEnd = true;
			}
		}
		else
		{
			if (indexOpe >= ListEventInfo[indexES].ListOperation.Count)
			{
				isEnd = true;
			}
		}

		if(isEnd)
		{
			//カメラがオフセットモードの時はそれを解除するのみ
			if (scCamera.FlagPosOffset)
			{
				ClearAllText();
				scCamera.SetPosOffset();
			}
			else
			{
				WorkEventEnd();
			}
		}

		return isEnd;
	}

	// ============================================================================
	// イベント終了処理
	// ============================================================================
	private void WorkEventEnd()
	{
		// Resetting indexOpe first makes Update idle at once, and state is set to GoNext so the
		// next event starts from a clean state.
		indexOpe = OPE_NOTHING;
		ClearAllText();
		state = EventCtrlProc.State.GoNext;
		// The flags are handed over before flagAreaMoveing is cleared, so the caller sees the
		// value of the event that just ended.
		scGameOEGC.SetEventEnd(flagSelectNo, flagAreaMoveing);
		flagAreaMoveing = false;

		//カメラがイベントモードの時は戻す
		if (scCamera.CmrMode != CmrCtrl.CameraMode.PlayerCenter)
		{
			scCamera.SetCmrMode(CmrCtrl.CameraMode.PlayerCenter);
		}
	}

	// ============================================================================
	// ObjNameを元にテキスト用オブジェクトのスクリプトを返す
	// ============================================================================
	private TextCtrl GetTextScript(string objName)
	{
		// An object that already owns a slot keeps it; otherwise the first free slot is taken.
		// Example: with slot 1 owned by A, B gets slot 2, A again gets slot 1, and a fourth name
		// with all slots owned gets null.
		int indexText = 0;

		//すでに対応付けされているか確認する
		if (Text1User == objName) indexText = 1;
		else if (Text2User == objName) indexText = 2;
		else if (Text3User == objName) indexText = 3;

		//新規の対応付けか確認する
		else if (Text1User == TEXT_FREE)
		{
			Text1User = objName;
			indexText = 1;
		}
		else if (Text2User == TEXT_FREE)
		{
			Text2User = objName;
			indexText = 2;
		}
		else if (Text3User == TEXT_FREE)
		{
			Text3User = objName;
			indexText = 3;
		}

		switch (indexText)
		{
			case 1: return scText1;
			case 2: return scText2;
			case 3: return scText3;
		}

		return null;
	}

	// ============================================================================
	// objNameを元にテキスト用オブジェクトの関連付けを解除する
	// ============================================================================
	private void RlsTextScript(string objName)
	{
		// Frees every slot owned by the name, without clearing the text shown in it.
		if (Text1User == objName) Text1User = TEXT_FREE;
		if (Text2User == objName) Text2User = TEXT_FREE;
		if (Text3User == objName) Text3User = TEXT_FREE;
	}

	// ============================================================================
	// テキストオブジェクトをすべて消去し/全オブジェクト関連付け解除
	// ============================================================================
	private void ClearAllText()
	{
		// Clears all three texts and frees every slot, so the next speaker starts again from slot
		// 1.
		scText1.ClearText();
		scText2.ClearText();
		scText3.ClearText();

		Text1User = TEXT_FREE;
		Text2User = TEXT_FREE;
		Text3User = TEXT_FREE;
	}

	// ============================================================================
	// テキストが表示中かチェック
	// ============================================================================
	private bool CheckTextDrawing()
	{
		bool flagDrawing = false;

		// Returns true for the whole frame even when the text is completed here, so advancing
		// waits until the next Update.
		if(scText1.FlagDrawing || scText2.FlagDrawing || scText3.FlagDrawing)
		{
			flagDrawing = true;

			if(flagSkip)
			{
				scText1.SetFullMsg();
				scText2.SetFullMsg();
				scText3.SetFullMsg();
			}
			else if(InfoKey.OnAtk1 || InfoKey.OnAtk2 || InfoKey.OnUp)
			{
				scText1.SetFullMsg();
				scText2.SetFullMsg();
				scText3.SetFullMsg();
			}
		}

		return flagDrawing;
	}

	// ============================================================================
	// 列挙
	// ============================================================================
	public enum Attribute{ Action, Camera, Control, Create, Delete, Boss, Select};
	/// <summary>
	/// Speak, SpeakH, Think and Narration show text; Silent, MsgOff, MsgAllOff and Turn show none.
	/// </summary>
	public enum Msgs { Speak, SpeakH, Think, Narration, Silent, MsgOff, MsgAllOff, Turn };
	public enum Cameras { Zoom, ZoomOut, Move, MoveChar };
	/// <summary>
	/// WorkControl has a branch for each of these values except AddObj and AddEnm.
	/// </summary>
	public enum Controls { TimeWait, KeyInput, UpdateArea, UpdateAreaSel, AddObj, AddEnm, SetSaveVal, SetSaveValSel, SetSceProIndex, ChangeBGM, GetEq, RmvEq, UpdateFront, UpdateLastArea, FadeOut, FadeIn, MoveArea, SaveData, OpenManual };
	public enum Creates { Obj, Enemy, SE };
	public enum Deletes { Select };
	public enum Bosss { Start, End };
	public enum Selects { Open, ReStart, TMStart, TMStop};

	/// <summary>
	/// Ordered operation list for one event or scenario step; the order of the Add calls is the
	/// order of execution.
	/// </summary>
	public class EventInfo
	{
		/// <summary>
		/// Outside code can read and change the list's contents but cannot replace the list.
		/// </summary>
		public List<Operation> ListOperation { get; private set; }

		// ============================================================================
		// 初期化
		// ============================================================================
		public EventInfo()
		{
			ListOperation = new List<Operation>();
		}

		// ============================================================================
		// 全削除
		// ============================================================================
		public void Clear()
		{
			ListOperation.Clear();
		}

		// ============================================================================
		// 全消し
		// ============================================================================
		public void AddAction()
		{
			// Builds a MsgAllOff on NameEObj.Player; WorkAction looks that object up first, so
			// nothing is cleared if it is not in the area.
			ListOperation.Add(new Operation());
		}

		// ============================================================================
		// 文字表示OFF/文字表示OFF
		// ============================================================================
		public void AddAction(string _ObjName)
		{
			// Passing TEXT_FREE as the name clears every text slot instead of one.
			ListOperation.Add(new Operation(_ObjName));
		}

		// ============================================================================
		// 文字付きアニメ変更
		// ============================================================================
		public void AddAction(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum)
		{
			// Leaves Msg null, so a Speak type given here only changes the animation.
			ListOperation.Add(new Operation(_MsgAttr, _ObjName, _AnimeNum));
		}

		// ============================================================================
		// アニメ変更（文字付きd）
		// ============================================================================
		public void AddAction(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum, string msg1, string msg2, string msg3)
		{
			// The lines are stored in order as a list and passed to TextCtrl.SetText together.
			ListOperation.Add(new Operation(_MsgAttr, _ObjName, _AnimeNum, msg1, msg2, msg3));
		}

		// ============================================================================
		// アニメ変更（文字付き）
		// ============================================================================
		public void AddAction(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum, string msg1, string msg2)
		{
			ListOperation.Add(new Operation(_MsgAttr, _ObjName, _AnimeNum, msg1, msg2));
		}

		// ============================================================================
		// アニメ変更（文字付き）
		// ============================================================================
		public void AddAction(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum, string msg1)
		{
			ListOperation.Add(new Operation(_MsgAttr, _ObjName, _AnimeNum, msg1));
		}

		// ============================================================================
		// アニメ変更（ノーメッセージ）
		// ============================================================================
		public void AddAction(string _ObjName, int _AnimeNum)
		{
			ListOperation.Add(new Operation(_ObjName, _AnimeNum));
		}

		// ============================================================================
		// カメラ移動
		// ============================================================================
		public void AddCamera(EventCtrlProc.Cameras _Came, float _MoveX, float _MoveY)
		{
			// Offsets are only used by Move; for Zoom and ZoomOut they are ignored.
			ListOperation.Add(new Operation(_Came, _MoveX, _MoveY));
		}

		// ============================================================================
		// カメラ移動
		// ============================================================================
		public void AddCamera(EventCtrlProc.Cameras _Came)
		{
			ListOperation.Add(new Operation(_Came, 0, 0));
		}

		// ============================================================================
		// カメラ移動
		// ============================================================================
		public void AddCamera(EventCtrlProc.Cameras _Came, string _ObjName)
		{
			// The Cameras argument is not stored; the constructor picks Move or MoveChar from the
			// object name.
			ListOperation.Add(new Operation(_Came, _ObjName));
		}

		// ============================================================================
		// コントロール(基本)
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl)
		{
			ListOperation.Add(new Operation(_Ctrl));
		}

		// ============================================================================
		// 装備入手関係
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, int _NumEq)
		{
			// A whole-number literal picks this overload over the float one, so a TimeWait needs a
			// float literal such as 1.0f.
			ListOperation.Add(new Operation(_Ctrl, _NumEq));
		}

		// ============================================================================
		// 時間を置く
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, float _Timer)
		{
			ListOperation.Add(new Operation(_Ctrl, _Timer));
		}

		// ============================================================================
		// セーブスコア
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, int _NumSc, int _ValSv)
		{
			ListOperation.Add(new Operation(_Ctrl, _NumSc, _ValSv));
		}

		// ============================================================================
		// セーブスコア(指定エリア)
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, GameInfo.SNum stage, int indexArea, int _NumSc, int _ValSv)
		{
			// The area index is stored in AnimeNum, where WorkControl reads it.
			ListOperation.Add(new Operation(_Ctrl, stage, indexArea,_NumSc, _ValSv));
		}

		// ============================================================================
		// シナリオ進行添字更新
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, string _ObjName, int _SecProgIndex)
		{
			ListOperation.Add(new Operation(_Ctrl, _ObjName, _SecProgIndex));
		}

		// ============================================================================
		// BGM開始
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, BGMPlayerCtrl.Bgms _EnBgm)
		{
			ListOperation.Add(new Operation(_Ctrl, _EnBgm));
		}

		// ============================================================================
		// 最前線エリアを更新する
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, int _NumStage, MoveSelProc.Points _Point)
		{
			// Used with UpdateFront; NumStage and Point are compared against the stored front
			// area.
			ListOperation.Add(new Operation(_Ctrl, _NumStage, _Point));
		}

		// ============================================================================
		// エリア情報を更新する
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, GameInfo.SNum stage, int indexArea)
		{
			ListOperation.Add(new Operation(_Ctrl, stage, indexArea));
		}

		// ============================================================================
		// エリア移動
		// ============================================================================
		public void AddControl(int indexArea)
		{
			// Always builds a MoveArea control, so no Controls value is passed.
			ListOperation.Add(new Operation(indexArea));
		}

		// ============================================================================
		// 最終移動エリアを更新する
		// ============================================================================
		public void AddControl(EventCtrlProc.Controls _Ctrl, GameInfo.SNum stage, MoveSelProc.Points _Point)
		{
			ListOperation.Add(new Operation(_Ctrl, stage, _Point));
		}

		// ============================================================================
		// オブジェクト作成(物理)
		// ============================================================================
		public void AddCreateObj(GameObject _Go, float _PosX, float _PosY)
		{
			ListOperation.Add(new Operation(_Go, _PosX, _PosY));
		}

		// ============================================================================
		// オブジェクト作成(向き指定あり)
		// ============================================================================
		public void AddCreateObj(GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft)
		{
			ListOperation.Add(new Operation(_Go, _PosX, _PosY, _Asymmetry, _FragLeft));
		}

		// ============================================================================
		// オブジェクト作成(指定X位置)
		// ============================================================================
		public void AddCreateObj(GameObject _Go, float _PosX, bool _Asymmetry, bool _FragLeft)
		{
			// The Y position is taken from the prefab's own position at the time the operation is
			// added.
			ListOperation.Add(new Operation(_Go, _PosX, _Go.transform.position.y, _Asymmetry, _FragLeft));
		}

		// ============================================================================
		// 敵作成（溶け込み指定あり）
		// ============================================================================
		public void AddCreateEnm(GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf, EnEnm.ChTypes _ChType)
		{
			// Builds a Create operation of kind Enemy, which ExeEvent hands to AddEnemyThisArea.
			ListOperation.Add(new Operation(_Go, _PosX, _PosY, _Asymmetry, _FragLeft, _FlagOnDnf, _ChType));
		}

		// ============================================================================
		// SE再生
		// ============================================================================
		public void AddCreateSE(EvSECtrl.NameSE _NameSE)
		{
			// The sound plays through EvSECtrl in the same frame, without any wait.
			ListOperation.Add(new Operation(_NameSE));
		}

		// ============================================================================
		// 削除追加
		// ============================================================================
		public void AddDelete(Deletes _dele, string _ObjName)
		{
			// Only Deletes.Select has a handler, which destroys the named object.
			ListOperation.Add(new Operation(_dele, _ObjName));
		}

		// ============================================================================
		// ボス攻撃実行
		// ============================================================================
		public void AddBoss(Bosss _Boss, string _ObjName)
		{
			// Only Bosss.Start has a handler in WorkBoss.
			ListOperation.Add(new Operation(_Boss, _ObjName));
		}

		// ============================================================================
		// 選択肢を表示
		// ============================================================================
		public void AddSelect(Selects _Select)
		{
			// Only Open waits for the player; the other Selects values act at once.
			ListOperation.Add(new Operation(_Select));
		}
	}

	// ============================================================================
	// 操作
	// ============================================================================
	public class Operation
	{
		/// <summary>
		/// Each constructor sets Attr and only the fields its handler reads; the rest stay at
		/// defaults, 0, null or the first enum member, and AnimeNum also carries area indexes for
		/// area operations.
		/// </summary>
		public Attribute Attr { get; private set; }
		public Msgs MsgAttr { get; private set; }
		public string ObjName { get; private set; }
		public int AnimeNum { get; private set; }
		/// <summary>
		/// Null unless one of the text constructors ran; WorkAction checks for null before showing
		/// anything.
		/// </summary>
		public List<string> Msg { get; private set; }
		public Cameras Came { get; private set; }
		public Vector2 PosOffset { get; private set; }
		public Controls Ctrl { get; private set; }
		public float Timer { get; private set; }
		public GameInfo.SNum Stage { get; private set; }
		public int NumSc { get; private set; }
		public int ValSv { get; private set; }
		public int SceProgIndex { get; private set; }
		public BGMPlayerCtrl.Bgms EnBgm { get; private set; }
		public int NumEq { get; private set; }
		public MoveSelProc.Points Point { get; private set; }
		public int NumStage { get; private set; }
		public Creates Crea { get; private set; }
		public AreaCtrlProc.ObjInfo Info { get; private set; }
		public EvSECtrl.NameSE NameSE { get; private set; }
		public Deletes Dele { get; private set; }
		public Bosss Boss { get; private set; }
		public Selects Select { get; private set; }

		//===============================
		//初期化
		//===============================
		public Operation()
		{
			Attr = EventCtrlProc.Attribute.Action;
			MsgAttr = EventCtrlProc.Msgs.MsgAllOff;
			ObjName = NameEObj.Player;
			AnimeNum = -1;
		}

		//===============================
		//初期化
		//===============================
		public Operation(string _ObjName)
		{
			Attr = EventCtrlProc.Attribute.Action;
			MsgAttr = EventCtrlProc.Msgs.MsgOff;
			ObjName = _ObjName;
			AnimeNum = -1;
		}

		//===============================
		//アニメ変更
		//===============================
		public Operation(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum)
		{
			Attr = EventCtrlProc.Attribute.Action;
			MsgAttr = _MsgAttr;
			ObjName = _ObjName;
			AnimeNum = _AnimeNum;
		}

		//===============================
		//アニメ変更（文字付き）
		//===============================
		public Operation(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum, string msg1, string msg2, string msg3)
		{
			Attr = EventCtrlProc.Attribute.Action;
			MsgAttr = _MsgAttr;
			ObjName = _ObjName;
			AnimeNum = _AnimeNum;
			// Holds one entry per line, with unused lines simply not added.
			List<string> listMsg = new List<string>();
			listMsg.Add(msg1);
			listMsg.Add(msg2);
			listMsg.Add(msg3);
			Msg = listMsg;
		}

		//===============================
		//アニメ変更（文字付き）
		//===============================
		public Operation(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum, string msg1, string msg2)
		{
			Attr = EventCtrlProc.Attribute.Action;
			MsgAttr = _MsgAttr;
			ObjName = _ObjName;
			AnimeNum = _AnimeNum;
			List<string> listMsg = new List<string>();
			listMsg.Add(msg1);
			listMsg.Add(msg2);
			Msg = listMsg;
		}

		//===============================
		//アニメ変更（文字付き）
		//===============================
		public Operation(EventCtrlProc.Msgs _MsgAttr, string _ObjName, int _AnimeNum, string msg1)
		{
			Attr = EventCtrlProc.Attribute.Action;
			MsgAttr = _MsgAttr;
			ObjName = _ObjName;
			AnimeNum = _AnimeNum;
			List<string> listMsg = new List<string>();
			listMsg.Add(msg1);
			Msg = listMsg;
		}

		//===============================
		//アニメ変更（ノーメッセージ）
		//===============================
		public Operation(string _ObjName, int _AnimeNum)
		{
			Attr = EventCtrlProc.Attribute.Action;
			// Silent means no text branch runs in WorkAction, only the animation change.
			MsgAttr = EventCtrlProc.Msgs.Silent;
			ObjName = _ObjName;
			AnimeNum = _AnimeNum;
		}

		//===============================
		//カメラ移動（差分移動）
		//===============================
		public Operation(EventCtrlProc.Cameras _Came, float _MoveX, float _MoveY)
		{
			Attr = EventCtrlProc.Attribute.Camera;
			Came = _Came;
			PosOffset = new Vector2(_MoveX, _MoveY);
		}

		//===============================
		//カメラ移動（座標指定）
		//===============================
		public Operation(EventCtrlProc.Cameras _Came, string _ObjName)
		{
			// A target of "Player" becomes Move with a zero offset; any other name becomes
			// MoveChar, which WorkCamera resolves to that object's x at run time.
			if(_ObjName == "Player")
			{
				Came = EventCtrlProc.Cameras.Move;
			}
			else
			{
				Came = EventCtrlProc.Cameras.MoveChar;
			}

			ObjName = _ObjName;
			Attr = EventCtrlProc.Attribute.Camera;		
			PosOffset = Vector2.zero;
		}

		//===============================
		//コントロールアクション(基本)
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl)
		{
			Attr = EventCtrlProc.Attribute.Control;
			Ctrl = _Ctrl;
		}

		//===============================
		//コントロールアクション(装備)
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl, int _NumEq)
		{
			Attr = EventCtrlProc.Attribute.Control;
			Ctrl = _Ctrl;
			NumEq = _NumEq;
		}

		//===============================
		//時間を置く
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl, float _Timer)
		{
			Attr = EventCtrlProc.Attribute.Control;
			Ctrl = _Ctrl;
			Timer = _Timer;
		}

		//===============================
		//セーブスコア
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl, int _NumSc, int _ValSv)
		{
			Ctrl = _Ctrl;
			Attr = EventCtrlProc.Attribute.Control;
			NumSc = _NumSc;
			ValSv = _ValSv;
		}

		//===============================
		//セーブスコア（指定エリア）
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl, GameInfo.SNum stage, int indexArea, int _NumSc, int _ValSv)
		{
			Ctrl = _Ctrl;
			Attr = EventCtrlProc.Attribute.Control;
			Stage = stage;
			// AnimeNum stores the area index, which WorkControl passes with Stage to
			// EventListAll.SetSaveValScLocal.
			AnimeNum = indexArea;
			NumSc = _NumSc;
			ValSv = _ValSv;
		}

		//===============================
		//シナリオ進行添字更新
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl, string _ObjName, int _SecProgIndex)
		{
			Ctrl = _Ctrl;
			Attr = EventCtrlProc.Attribute.Control;
			ObjName = _ObjName;
			SceProgIndex = _SecProgIndex;
		}

		//===============================
		//BGM開始
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl, BGMPlayerCtrl.Bgms _EnBgm)
		{
			Ctrl = _Ctrl;
			Attr = EventCtrlProc.Attribute.Control;
			EnBgm = _EnBgm;
		}

		//===============================
		//現在の最前線エリアを更新
		//===============================
		public Operation(EventCtrlProc.Controls _Ctrl, int _NumStage, MoveSelProc.Points _Point)
		{
			Ctrl = _Ctrl;
			Attr = EventCtrlProc.Attribute.Control;
			NumStage = _NumStage;
			Point = _Point;
		}

		// ============================================================================
		// エリア情報を更新する
		// ============================================================================
		public Operation(EventCtrlProc.Controls _Ctrl, GameInfo.SNum stage, int indexArea)
		{
			Attr = EventCtrlProc.Attribute.Control;
			Ctrl = _Ctrl;
			Stage = stage;
			// Same AnimeNum reuse as above; UpdateAreaSel reads it as the area index.
			AnimeNum = indexArea;
		}

		// ============================================================================
		// エリア移動
		// ============================================================================
		public Operation(int indexArea)
		{
			Attr = EventCtrlProc.Attribute.Control;
			Ctrl = Controls.MoveArea;
			// WorkControl wraps this index in GCAreaProc.DestData when the area changes.
			AnimeNum = indexArea;
		}

		// ============================================================================
		// 最終移動エリアを更新する
		// ============================================================================
		public Operation(EventCtrlProc.Controls _Ctrl, GameInfo.SNum stage, MoveSelProc.Points _Point)
		{
			Attr = EventCtrlProc.Attribute.Control;
			Ctrl = _Ctrl;
			Stage = stage;
			Point = _Point;
		}

		//===============================
		//オブジェクト作製(物理)
		//===============================
		public Operation(GameObject _Go, float _PosX, float _PosY)
		{
			Attr = EventCtrlProc.Attribute.Create;
			Crea = Creates.Obj;
			// Both direction flags are false, so no facing is requested for the object.
			Info = new AreaCtrlProc.ObjInfo(_Go, _PosX, _PosY, false, false);
		}

		//===============================
		//オブジェクト作製(向き指定あり)
		//===============================
		public Operation(GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft)
		{
			Attr = EventCtrlProc.Attribute.Create;
			Crea = Creates.Obj;
			Info = new AreaCtrlProc.ObjInfo(_Go, _PosX, _PosY, _Asymmetry, _FragLeft);
		}

		//===============================
		//敵作製(溶け込み指定あり)
		//===============================
		public Operation(GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf, EnEnm.ChTypes _ChType)
		{
			Attr = EventCtrlProc.Attribute.Create;
			Crea = Creates.Enemy;
			// Also passes the enemy's extra flag and type to ObjInfo for
			// AreaCtrlProc.AddEnemyThisArea.
			Info = new AreaCtrlProc.ObjInfo(_Go, _PosX, _PosY, _Asymmetry, _FragLeft, _FlagOnDnf, _ChType);
		}

		//===============================
		//SE再生
		//===============================
		public Operation(EvSECtrl.NameSE _NameSE)
		{
			Attr = EventCtrlProc.Attribute.Create;
			Crea = Creates.SE;
			NameSE = _NameSE;
		}

		//===============================
		//削除
		//===============================
		public Operation(Deletes _Delete, string _ObjName)
		{
			Attr = EventCtrlProc.Attribute.Delete;
			Dele = _Delete;
			ObjName = _ObjName;
		}

		//===============================
		//ボス
		//===============================
		public Operation(Bosss _Boss, string _ObjName)
		{
			Attr = EventCtrlProc.Attribute.Boss;
			Boss = _Boss;
			ObjName = _ObjName;
		}

		//===============================
		//選択肢
		//===============================
		public Operation(Selects _Select)
		{
			Attr = EventCtrlProc.Attribute.Select;
			Select = _Select;
		}
	}
}
