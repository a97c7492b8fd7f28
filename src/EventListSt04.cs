/*
 * Builds the stage-4 scenario and event scripts for the current local area, and keeps a flat list
 * of integers that records scenario progress for saving and loading. UpdateData runs
 * SetScenarioData and then SetEventData. Each of these branches on AreaCtrlProc.AreaNumLocal and
 * appends ordered EventInfo step lists to the shared EventListAll collections. Progress values are
 * addressed by an area and a member of that area's EnScenario enum, and GetIndexSv turns the pair
 * into one running slot number. The A05 and A12 scripts read enm_mgr, ending and ending2 while
 * they are being built, so SetSocket has to have run before UpdateData for those references to be
 * set.
 */
using System.Collections.Generic;
using UnityEngine;

///----------------------------------------
/// <summary>Created: 2023/05/12</summary>
/// <note>Stage4エリアごとのシナリオ・イベント内容</note>
///----------------------------------------
public class EventListSt04 : MonoBehaviour {
  //================================================================================
  // カスタム定数(他のクラスから参照できる)
  //================================================================================
  // イベント関連
  public enum EnEventA00 { Elv }
  /// <summary>
  /// Together with EnEventA00 above, these single-member enums cover A00, A05, A06 and A11. Those
  /// are exactly the four areas for which SetEventData appends one EventInfo. A sole enum member
  /// has the value 0.
  /// </summary>
  public enum EnEventA05 { WinBoss }
  public enum EnEventA06 { ReStart }
  /// <summary>
  /// EnEventA11.WinBoss shares its name with EnEventA05.WinBoss, but each is nested in its own enum
  /// type, so the two never clash; both have the value 0.
  /// </summary>
  public enum EnEventA11 { WinBoss }

  // イベント以外でのセーブデータ管理
  // Note:原則「0:イベント未発生、1:発生」となっているが、2以降を使う場合は用途をコメント化すること
  //   20221005 項目削除・名称変更する場合はセーブデータの互換性に注意すること
  // エリア00
  public enum EnScenarioA00 { Tuno, Pen01 }
  // エリア01:カイマキくん
  public enum EnScenarioA01 { Kdm }
  // エリア04:アメフラシ船
  public enum EnScenarioA04 { Amn, PenP01, PenP02 }
  // エリア05:第一回・ペンギン会議
  public enum EnScenarioA05 { PenG01 }
  // エリア08:ザメ谷住宅
  public enum EnScenarioA08 { Amn, Smk01, Dmk01 }
  // エリア11:イルカ大橋
  public enum EnScenarioA11 { Dp }
  // エリア12:水源
  public enum EnScenarioA12 { Amn }

  //================================================================================
  // 定数・変数・プロパティ
  //================================================================================
  public static List<int> ListSvValSc { get; private set; } = new List<int>();

  // ソケット設定
  public static GameObject obj_amn01, enm_mgr, ending, ending2;
  /// <summary>
  /// Once this is true, later SetSocket calls leave the stored references alone. Nothing in this
  /// class sets it back to false, so the first set of objects passed in stays in use for as long as
  /// the static fields live.
  /// </summary>
  private static bool flagSetSocket = false;

  //================================================================================
  // Public Method
  //================================================================================
  //------------------------------------------------------------
  public static void SetSocket(GameObject _obj_amn01, GameObject _enm_mgr,
                               GameObject _ending, GameObject _ending2) {
    // Only the first call stores its arguments. A second call with different objects, for example
    // after a scene reload, is silently ignored because of this check.
    if (!flagSetSocket) {
      flagSetSocket = true;
      // The references are stored exactly as given. A null passed on the first call stays null,
      // and the A05 enemy creation and A12 ending objects built later would then receive null.
      obj_amn01 = _obj_amn01;
      enm_mgr = _enm_mgr;
      ending = _ending;
      ending2 = _ending2;
    }
  }

  //------------------------------------------------------------
  // シナリオイベントごとにセーブ/ロードを行うための簡易的な特別処理
  //   エリアごとに管理しているので、異なるエリアではEnum名が重複しても取得先が異なる
  //------------------------------------------------------------
  // 取得：シナリオイベントの発生状況(引数：Enum名)
  public static int GetSaveValSc(EnScenarioA00 enSA) { return GetSaveValScLocal((int) AreaCtrlProc.EnArea.A00, (int) enSA); }
  /// <summary>
  /// Each overload is chosen by the enum type of its argument and fixes the area index to match.
  /// The same member number therefore lands in a different slot per area: EnScenarioA04.Amn and
  /// EnScenarioA08.Amn are both 0, but they resolve to different offsets in GetIndexSv.
  /// </summary>
  public static int GetSaveValSc(EnScenarioA01 enSA) { return GetSaveValScLocal((int) AreaCtrlProc.EnArea.A01, (int) enSA); }
  public static int GetSaveValSc(EnScenarioA04 enSA) { return GetSaveValScLocal((int) AreaCtrlProc.EnArea.A04, (int) enSA); }
  public static int GetSaveValSc(EnScenarioA05 enSA) { return GetSaveValScLocal((int) AreaCtrlProc.EnArea.A05, (int) enSA); }
  public static int GetSaveValSc(EnScenarioA08 enSA) { return GetSaveValScLocal((int) AreaCtrlProc.EnArea.A08, (int) enSA); }
  public static int GetSaveValSc(EnScenarioA11 enSA) { return GetSaveValScLocal((int) AreaCtrlProc.EnArea.A11, (int) enSA); }
  public static int GetSaveValSc(EnScenarioA12 enSA) { return GetSaveValScLocal((int) AreaCtrlProc.EnArea.A12, (int) enSA); }
  /// <summary>
  /// This overload takes a raw member number and uses the current local area instead of a typed
  /// enum. The caller must pass a number that belongs to the current area's EnScenario enum,
  /// because nothing here checks it against that enum's size.
  /// </summary>
  public static int GetSaveValSc(int numEnum) {
    return GetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum);
  }
  /// <summary>
  /// The index comes from GetIndexSv and is not range-checked here. If the list is shorter than the
  /// computed index, for example before ClearSvDataSc or SetSvDataSc has sized it, the List indexer
  /// throws ArgumentOutOfRangeException.
  /// </summary>
  private static int GetSaveValScLocal(int indexArea, int numEnum) {
    int index = GetIndexSv(indexArea, numEnum);
    return ListSvValSc[index];
  }

  //------------------------------------------------------------
  // 更新：シナリオイベントの発生状況
  //------------------------------------------------------------
  public static void SetSaveValScLocal(int numEnum, int val) {
    // Same as the three-argument form, but uses the area the player is currently in.
    SetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum, val);
  }
  /// <summary>
  /// Overwrites the slot outright with any int. Other code may store values above 1, so the caller
  /// decides the meaning of the value.
  /// </summary>
  public static void SetSaveValScLocal(int indexArea, int numEnum, int val) {
    int index = GetIndexSv(indexArea, numEnum);
    ListSvValSc[index] = val;
  }
  /// <summary>
  /// Adds one to the current area's slot and returns nothing. There is no upper limit, so repeated
  /// calls keep counting up; for example, a slot holding 1 becomes 2 and then 3.
  /// </summary>
  public static void IncSaveValScLocal(int numEnum) {
    int index = GetIndexSv(AreaCtrlProc.AreaNumLocal, numEnum);
    ListSvValSc[index]++;
  }

  //------------------------------------------------------------
  // セーブデータ：シナリオイベントの発生状況を初期化
  //------------------------------------------------------------
  public static void ClearSvDataSc() {
    // ClearSvDataSc always leaves exactly SaveDataCtrl.MAX_COL_SC zeros. It handles a null list,
    // an empty list, a list of the right size and a list of any other size as separate cases.
    if (ListSvValSc == null) {
      ListSvValSc = new List<int>();
    }
    // An empty list is grown in place, so references to the existing instance see the new zeros.
    if (ListSvValSc.Count == 0) {
      for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++) {
        ListSvValSc.Add(0);
      }
      return;
    }
    // A list that already has the right length is zeroed in place rather than replaced. The same
    // List instance is kept, and any other code holding a reference to it sees the reset.
    if (ListSvValSc.Count == SaveDataCtrl.MAX_COL_SC) {
      for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++) {
        ListSvValSc[i] = 0;
      }
      return;
    }
    // For any other length, the old instance is emptied first and then replaced by a new list.
    // Code still holding the old reference is left with an empty list rather than the refilled
    // one.
    ListSvValSc.Clear();
    ListSvValSc = new List<int>();
    for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++) {
      ListSvValSc.Add(0);
    }
  }

  //------------------------------------------------------------
  // セーブデータ：シナリオイベントの発生状況を設定
  //------------------------------------------------------------
  public static void SetSvDataSc(List<int> scList) {
    // Resetting first guarantees that every slot not covered by the loaded data reads 0 and that
    // the list has its full length before copying.
    ClearSvDataSc();
    int count = ListSvValSc.Count;
    // The copy length is the smaller of the two counts. With MAX_COL_SC at 12, a saved list of 10
    // fills slots 0 to 9 and leaves 10 and 11 at 0, while a saved list of 15 copies 12 values and
    // drops the last three. A null scList throws NullReferenceException at this Count access.
    if (scList.Count < ListSvValSc.Count) {
      count = scList.Count;
    }
    for (int i = 0; i < count; i++) {
      ListSvValSc[i] = scList[i];
    }
  }

  //------------------------------------------------------------
  // Enum番号から保存データのリスト番号を取得する
  //------------------------------------------------------------
  private static int GetIndexSv(int indexArea, int numEnum) {
    // The slot number is the sum of the member counts of every area enum that comes before
    // indexArea, plus numEnum. The layout is A00 with 2 slots, A01 with 1, A04 with 3, A05 with 1,
    // A08 with 3, A11 with 1 and A12 with 1, for 12 slots in all.
    int index = 0; // AreaCtrlProc.EnArea.A00 は何もなし
    // Each test adds an area's member count when indexArea's EnArea value is larger. With EnArea
    // values ascending from A00 to A12, A04 passes the A00 and A01 tests, giving an offset of 2 +
    // 1 = 3.
    if (indexArea > (int) AreaCtrlProc.EnArea.A00) {
      index += System.Enum.GetNames(typeof(EnScenarioA00)).Length;
    }
    if (indexArea > (int) AreaCtrlProc.EnArea.A01) {
      index += System.Enum.GetNames(typeof(EnScenarioA01)).Length;
    }
    // With ascending EnArea values, A08 passes the tests for A00, A01, A04 and A05, so its offset
    // is 2 + 1 + 3 + 1 = 7, and EnScenarioA08.Dmk01 (value 2) resolves to slot 9.
    if (indexArea > (int) AreaCtrlProc.EnArea.A04) {
      index += System.Enum.GetNames(typeof(EnScenarioA04)).Length;
    }
    if (indexArea > (int) AreaCtrlProc.EnArea.A05) {
      index += System.Enum.GetNames(typeof(EnScenarioA05)).Length;
    }
    if (indexArea > (int) AreaCtrlProc.EnArea.A08) {
      index += System.Enum.GetNames(typeof(EnScenarioA08)).Length;
    }
    if (indexArea > (int) AreaCtrlProc.EnArea.A11) {
      index += System.Enum.GetNames(typeof(EnScenarioA11)).Length;
    }
    // A12 itself does not pass this test; its offset is 11, so EnScenarioA12.Amn is slot 11. Only
    // an area numbered above A12 would add this last count.
    if (indexArea > (int) AreaCtrlProc.EnArea.A12) {
      index += System.Enum.GetNames(typeof(EnScenarioA12)).Length;
    }

    // Adding, removing or reordering a member in any earlier area's enum moves the slots of every
    // later area, because Enum.GetNames counts members at run time. Saved lists loaded through
    // SetSvDataSc would then be read into shifted slots.
    return index + numEnum;
  }

  //------------------------------------------------------------
  // シナリオ、イベント情報の更新
  //------------------------------------------------------------
  public static void UpdateData() {
    // Scenario lists are built before the event entry. Neither method clears
    // EventListAll.ListScenarioInfo or ListEventInfo, so each call to UpdateData appends another
    // full set for the current area.
    SetScenarioData();
    SetEventData();
  }

  //================================================================================
  // Private Method
  //================================================================================
  //------------------------------------------------------------
  // シナリオ情報の更新(1ステージのメインシナリオは1リスト)
  //------------------------------------------------------------
  private static void SetScenarioData() {
    // Each branch below creates a list, fills EventInfo objects in the order their steps are meant
    // to run, adds each to the list, and then appends the list to EventListAll.ListScenarioInfo.
    // An area can append several lists, one after another.
    List<EventCtrlProc.EventInfo> _listSce;
    EventCtrlProc.EventInfo _sceInfo;

    // [A00 : コール]主人公仲間になる前(01)
	if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A00) {
      // A00 appends two lists in turn: three Tuno entries first, then three Pen01 entries. This
      // follows the order of EnScenarioA00, Tuno then Pen01.
      _listSce = new List<EventCtrlProc.EventInfo>();

      // None of the Tuno entries begins with a camera step, while all three Pen01 entries below
      // start with AddCamera(Zoom).
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Tuno, -1, "スーパーゆきおんなちゃん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Tuno); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "つのおばけちゃん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Tuno, -1, "ペンギンおばけたちが", "怪しいぎしきしてるのしってる？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Tuno); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "しらない");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Tuno, -1, "今のダジャレだよ");
      // No KeyInput control separates this Speak from the previous one, so the two lines are
      // queued back to back and the KeyInput after them closes both.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "それはしってる");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // Entry 1 of the Tuno list is a shorter exchange that begins directly with a player line.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "いちいち下から出てくるの", "大変じゃない？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Tuno, -1, "おばけは、かくれて出てくるもの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // Entry 2 of the Tuno list holds a single Tuno line followed by one KeyInput.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Tuno, -1, "下から出てくるの", "つかれる・・・");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオにリストを加算
      EventListAll.ListScenarioInfo.Add(_listSce);
      
      // [A00 : コール]主人公仲間になった後(0)
      _listSce = new List<EventCtrlProc.EventInfo>();

      // カメラズームイン
      // セリフ：あ、ゆきおんなちゃん
      _sceInfo = new EventCtrlProc.EventInfo();
      // The Pen01 list starts here. Its entries 0, 1 and 2 each start with a Zoom camera step
      // before any dialogue.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom); // カメラズームイン
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "あ、ゆきおんなちゃん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      // セリフ：ゆきおんなちゃんに似た人見なかった？
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "ゆきおんなちゃんに", "にた人見なかった？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Pen01);
      // セリフ：わたしもさがしてるとこ
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "わたしもさがしてるとこ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      // セリフ：そういえば探すのたのまれたんだった
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "そういえばゆきおんなちゃんに", "探すのたのまれたんだった");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Pen01); // ベテラン歩き終了
      // セリフ：わすれてた
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "わすれてた");
      // A Speak step followed directly by a SpeakH step with no control step between them is a
      // pattern used throughout this file for a line and its immediate reply.
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "たのんだおぼえない");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      // This AddAction takes no arguments, unlike the AddAction(name) calls that follow most
      // lines.
      _sceInfo.AddAction(); // 待機アニメ再開
      // セリフ：じゃあぼくのたのまれた人は一体
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "え、じゃあ、ぼくは一体", "だれにたのまれたんだ……");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Pen01); // ベテラン歩き終了
      // セリフ：なにそれこわい
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "なにそれこわい");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // カメラズームイン
      // セリフ：なんかすごいおばけに出会ったのかもしれない
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom); // カメラズームイン
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "なんかすごいおばけに", "出会ったのかもしれない");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // カメラズームイン
      // セリフ：夏のけはいがする。
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom); // カメラズームイン
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "夏のけはいがする");
      // A 0.1f TimeWait in place of KeyInput between a line and its reply recurs across the file.
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "もとから夏だよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Pen01, -1, "そういえば、そっか");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオにリストを加算
      EventListAll.ListScenarioInfo.Add(_listSce);
      // The remaining area branches are chained with else, so this return only skips the end of
      // the method; only one area's scenarios are built per call either way.
      return;
	} else

    // [A01 : カイマキくん]主人公仲間になる前(04-07)
	if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A01) {
      // A01 builds one list of fourteen entries for Kdm, which matches EnScenarioA01 having a
      // single member. Entries 0 to 6 cover the book request and hand-over, 7 to 9 the skyfish
      // trip, 10 and 11 the tuna trip, and 12 and 13 the special area trip. No entry in this
      // branch has a camera step.
      _listSce = new List<EventCtrlProc.EventInfo>();

      // セリフ：たべられてるの？
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "たべられてるの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      // セリフ：食べられてない／わたくしはひつぎのあくま、けだまちゃんですの
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "食べられてませんわ", "こういう乗り方ですの");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "そっかー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "わたくしは、ひつぎのあくま", "けだまちゃんですのよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "スーパーゆきおんなちゃんだよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "自分の名前にちゃん付けする人", "初めて見ましたわ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, 3, "！？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      // セリフ：けだまちゃんは鏡に映らない
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "けだまちゃん、かがみには", "うつりませんのよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      // Closing an entry with the speaker and ObjData.ANM_END is a pattern repeated at the end of
      // many entries in this file.
      _sceInfo.AddAction(NameEObj.Player, ObjData.ANM_END); // 移動終了
      _listSce.Add(_sceInfo);

      // セリフ：探しているものはありますか
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 1 repeats the opening of entry 2 word for word. A change to the request lines has to
      // be made in both entries to keep them alike.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "昨日この辺りに", "『しょうかんの書』という本を", "落としてしまいましたの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "見つけたら", "教えてくださいまし");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // 探しているものをもっている場合
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "昨日この辺りに", "『しょうかんの書』という本を", "落としてしまいましたの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "見つけたら", "教えてくださいまし");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm); // ベテラン歩き終了
      // 質問（はい／いいえ）
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "『しょうかんの書』を渡しますか？");
      // Everything queued after this select step still belongs to entry 2: the narration, the
      // removal of equipment 7, the save value and the three area updates.
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open); // はい、渡す
      _sceInfo.AddAction(); // 待機アニメ再開
      // 質問がOkだった場合
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "『しょうかんの書』を渡しました");
      // Equipment number 7 is the same number that the A05 thank-you entry passes to GetEq, so the
      // book removed here is the one received there.
      _sceInfo.AddControl(EventCtrlProc.Controls.RmvEq, 7);
      _sceInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
      // The arguments Stage4, 1 and 0 line up with area A01 and EnScenarioA01.Kdm, whose value is
      // 0. Entry 5 writes KdmCtrl.EVTVAL_BOOKRLS to the same place, while this entry writes
      // EVTVAL_BOOKRLS_B.
      _sceInfo.AddControl(EventCtrlProc.Controls.SetSaveValSel,
          GameInfo.SNum.Stage4, 1, 0, KdmCtrl.EVTVAL_BOOKRLS_B);
      // ArrowSocket:位置変更 
      // ダークフォレストへの道
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 11);
      // 静寂の森への道(右)
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 10);
      // ザメ谷住宅への道
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage5, 16); // 最終マップ分岐先
      // The three UpdateAreaSel steps just above use the pairs (Stage3, 11), (Stage3, 10) and
      // (Stage5, 16). Entries 5 and 9 repeat the same pairs, with entry 9 in a different order, so
      // all three places need matching changes.
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "ああ、これですわぁ～",
                          "たすかりますわぁ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _listSce.Add(_sceInfo);

      // セリフ：渡し終わった後の会話
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "向こうのわたくしにもよろしく",
                            "伝えておいてくださいまし～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);
      // Entry 4 is a longer talk. It ends with the Kdm ObjData.ANM_END step and contains no
      // select, so it writes no save value.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "もう少しこの子を休ませたら",
                            "けだまちゃんも探しに行きますの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "それ置いていかないの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "自分の足で歩いたら",
                            "この子のためになりませんわ！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "そんな理由で", "楽してますのよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "あくまっぽい！");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "それほどでも", "ありますわぁ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _listSce.Add(_sceInfo);
      // Entry 5 offers the book again in a different order from entry 2. The save value and area
      // updates are queued right after the select and before the narration of the hand-over, and
      // RmvEq 7 comes near the end.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "あくまのけだまの", "ひつじちゃん！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "けだまちゃんは", "ひつじじゃありませんわ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "どちらかというと", "ヤギですわ！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Kdm); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "『しょうかんの書』を渡しますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open); // はい、渡す
      _sceInfo.AddAction(); // 待機アニメ再開
      // This write uses the same Stage4, 1, 0 target as entry 2 but stores KdmCtrl.EVTVAL_BOOKRLS.
      _sceInfo.AddControl(EventCtrlProc.Controls.SetSaveValSel,
          GameInfo.SNum.Stage4, 1, 0, KdmCtrl.EVTVAL_BOOKRLS);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "スーパーふぁみこんちゃん", "のやさしさが");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "カセットロムに", "しみわたりますわぁ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "いらないの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      // ArrowSocket:位置変更 
      // ダークフォレストへの道
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 11);
      // 静寂の森への道(右)
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 10);
      // ザメ谷住宅への道
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage5, 16); // 最終マップ分岐先
      // This Speak passes ObjData.ANM_END where most Speak calls pass -1 or a small number.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, ObjData.ANM_END, "じょうだんですわ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      // 質問がOkだった場合
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "『しょうかんの書』を渡しました");
      _sceInfo.AddControl(EventCtrlProc.Controls.RmvEq, 7);
      _sceInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // Entry 6 is two Kdm lines, each closed by KeyInput, with no actions in between.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "しょうかんの書の", "使い方ですか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "いい感じのなべしきに", "なりますのよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // Entry 7 ends with a select and a single-integer AddControl. Entry 8 asks the same question
      // in shorter form and passes the same integer.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "スーパーゆきおんなちゃん", "スカイフィッシュすき？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "ふつうー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "これからこの子に乗って",
                            "スカイフィッシュ取りに", "行ってくるんですのよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "よかったらいっしょに", "連れて行って差し上げますわ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "連れて行ってもらいますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      // The single-integer AddControl after this step receives the area counts of StageData01 to
      // StageData03 plus 10. This forms one running number across those stages that points at
      // local area 10 of the stage after them, per the trailing note on the index and socket
      // number.
      _sceInfo.AddAction(); // 待機アニメ再開
      // フラグ設定
      _sceInfo.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + 10); // index,ソケット番号
      // シナリオにリストを加算
      _listSce.Add(_sceInfo);


      // セリフ：よかったらいっしょに連れて行ってさしあげますわ
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 8 is the shortened form of entry 7. Its flat index must stay equal to entry 7's.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "スカイフィッシュ取りに", "連れて行って差し上げますわ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "連れて行ってもらいますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      _sceInfo.AddAction(); // 待機アニメ再開
      // フラグ設定
      _sceInfo.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + 10); // index,ソケット番号
      // シナリオにリストを加算
      _listSce.Add(_sceInfo);

      // セリフ：もぐもぐ
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 9 has no select. It runs the same three area updates as entries 2 and 5, in the
      // order (Stage3, 10), (Stage3, 11), (Stage5, 16).
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "もぐもぐ・・・");
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 10); // 静寂の森への道(右)
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 11); // ダークフォレストへの道
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage5, 16); // ザメ谷住宅への道
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // すでにスカイフィッシュ渡している場合
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 10 repeats the structure of entry 7. Its flat index also adds StageData04.CountArea,
      // and its local number is 6 instead of 10.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "スーパーゆきおんなちゃん", "クロマグロすき？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "すき");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "これからこの子に乗って",
                            "クロマグロ取りに", "行ってくるんですのよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "よかったらいっしょに", "連れて行って差し上げますわ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "連れて行ってもらいますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      _sceInfo.AddAction(); // 待機アニメ再開
      // フラグ設定
      _sceInfo.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.CountArea + 6); // index,ソケット番号
      // シナリオにリストを加算
      _listSce.Add(_sceInfo);

      // Entry 11 is the shortened form of entry 10 and passes the identical flat index.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "クロマグロ取りに", "連れて行って差し上げますわ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "連れて行ってもらいますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      _sceInfo.AddAction(); // 待機アニメ再開
      // ゲートのソケット
      _sceInfo.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.CountArea + 6); // index,ソケット番号
      // シナリオにリストを加算
      _listSce.Add(_sceInfo);

      // Entry 12 builds its flat index from the counts of StageData01 to StageData04 plus
      // StageData05.AREA_DMK, using a named constant instead of a literal local number.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, -1, "スーパーゆきおんなちゃん", "おまけステージを攻略してますの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "よかったらスペシャルエリアに", "連れて行って差し上げますわ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "連れて行ってもらいますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      _sceInfo.AddAction(); // 待機アニメ再開
      // ゲートのソケット
      _sceInfo.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.CountArea + StageData05.AREA_DMK); // index,ソケット番号
      // シナリオにリストを加算
      _listSce.Add(_sceInfo);
      // Entry 13 is the shortened form of entry 12, with the same flat index.
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Kdm, 1, "スペシャルエリアに", "連れて行って差し上げますわ～");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 待機アニメ再開
      _sceInfo.AddAction(NameEObj.Kdm, ObjData.ANM_END); // 移動終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "連れて行ってもらいますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      _sceInfo.AddAction(); // 待機アニメ再開
      // ゲートのソケット
      _sceInfo.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.CountArea + StageData05.AREA_DMK); // index,ソケット番号
      // シナリオにリストを加算
      _listSce.Add(_sceInfo);

      // Only one list is appended for A01, in contrast to the two to three lists of A00, A04 and
      // A08.
      EventListAll.ListScenarioInfo.Add(_listSce);
      return;
	} else

    // [A04 : アメフラシ船]主人公仲間になる前(09-11)
	if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A04) {
      // A04 appends three lists in the order Amane (7 entries), PenP01 (3 entries) and PenP02 (8
      // entries), which follows EnScenarioA04's member order Amn, PenP01, PenP02.
      _listSce = new List<EventCtrlProc.EventInfo>();

      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      // All seven Amane entries and all entries of the two penguin lists begin with a Zoom camera
      // step.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "ぺんぎんおばけたちが", "かいぞくを始めたそうです");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "ペンギンおばけは", "ぎしきやってるんじゃないの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "ぎしきは別のペンギンたちが", "この先でやってましたよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ１
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "あまねは何してるの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "船をにぎやかにしているんです", "こうしていると");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "あとでかいぞくのペンギンに", "宝物を分けてもらえるんですよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      // In this entry a KeyInput comes before the 0.1f TimeWait, the reverse of the
      // wait-then-reply order used between two speakers.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, 3, "ばいしゅうされてる！？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
      _listSce.Add(_sceInfo);

      // シナリオ２
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "ペンギンのかいぞくは", "どんな感じ？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "ふんいきだけで", "やってる感じですね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ３
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "この夏は本物の海に", "行きたいですね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ４
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "宝物を分けてもらえる話は", "どうなったのでしょうか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "わすれられてるかも");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ５
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "宝物を分けてもらえる", "ことになりました");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "やったね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "そこの宝箱なんですけど", "中身だけ持って行って", "いいそうです");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, 3, "りんごあめちゃん！？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
      _listSce.Add(_sceInfo);

      // シナリオ６
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "かいぞくになるのも", "わるくないですね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // The first A04 list is complete; the PenP01 list is built next in a fresh list object.
      EventListAll.ListScenarioInfo.Add(_listSce);


      // [A04 : アメフラシ船の見張員ペンギン]主人公仲間になる前(12-14)
      _listSce = new List<EventCtrlProc.EventInfo>();
      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      // The PenP01 list has three entries. Only entry 0 includes a player line followed by a
      // player action.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP01, -1, "みはりをしています");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenP01);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "たのしい？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP01, -1, "高いところにいるだけで", "もうたのしい");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "わかるー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ１
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP01, -1, "この船動かないから", "ちょっとあきてきた");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ２
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP01, -1, "12個入りです");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "なにが？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // The PenP01 list is appended; the PenP02 list follows.
      EventListAll.ListScenarioInfo.Add(_listSce);


      // [A04 : アメフラシ船の船員ペンギン]主人公仲間になる前(15-17)
      _listSce = new List<EventCtrlProc.EventInfo>();
      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      // The PenP02 list has eight entries. Entries 2 and 3 bring in Rga, entries 4 and 5 are talks
      // with Inu, entry 6 is with TTouhu, and entry 7 closes with TTouhu and PenP02.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "かいぞくの仲間がほしいなー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenP02);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "ゆきおんなはどうかな？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "もっとかいぞくっぽい", "おばけの方がいい");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, 3, "ガーン！？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
      _listSce.Add(_sceInfo);

      // シナリオ１
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "かいぞくっぽいおばけがいたら", "ここを教えてあげて");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ２
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "たからばこいいね！");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "にあうとおもった");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      // AddAction with Rga and 1 is queued before the KeyInput, so Rga's action is set up while
      // the previous two lines are still shown.
      _sceInfo.AddAction(NameEObj.Rga, 1);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 友好
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Rga, 2, "よくわかりませんが", "よろこんでもらえて", "なによりです");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Rga, ObjData.ANM_END); // 終了
      _listSce.Add(_sceInfo);

      // シナリオ３
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "ゆきおんなちゃんのおかげで", "かいぞくせんらしくなったよ");
      // Here Rga's action is queued right after the PenP02 line with no control step between them.
      _sceInfo.AddAction(NameEObj.Rga, 1);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Rga, 2, "ゆうれいせん", "じゃないんですか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "！？");
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, 3, "！？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(NameEObj.Player, ObjData.ANM_END);
      _sceInfo.AddAction(NameEObj.Rga, ObjData.ANM_END);
      _listSce.Add(_sceInfo);

      // 船長との会話シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      // The first Inu talk is entry 4 of this list, although the existing label numbers it from
      // zero.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "だれが船長なんですか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "目的地はどこ？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.5f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "船の名前きめた？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Inu);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "すきにきめていいよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenP02);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, 1, "むむむ・・・");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(NameEObj.Inu, ObjData.ANM_END);
      _listSce.Add(_sceInfo);

      // 船長との会話シナリオ１
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "ゆきおんなちゃんのおかげで", "なかまがいっぱいになったよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenP02);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, 1, "とりあえず", "かぎづめとがんたいが", "ほしいところですね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "そうびはたまのでないピストル");
      // In this run of Inu lines, TimeWait values of 0.5f, 0.4f, 0.3f and 0.2f stand in for
      // KeyInput, so the lines follow each other on a timer without any key press.
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.5f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "おともはかたのりオウム");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.4f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "目的地は宇都宮タワー");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.4f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "船の名前は", "しっこくのレインボー命日号");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.3f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "ちかいの言葉は", "きよくただしくそれっぽく");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.3f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Inu, -1, "おやつは３００円");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.2f);
      _sceInfo.AddAction(NameEObj.Inu, ObjData.ANM_END); // 終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Inu, -1, "どうかな！");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "そっかー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ３
      _sceInfo = new EventCtrlProc.EventInfo();
      // This TTouhu entry is entry 6 of the PenP02 list.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.TTouhu, 1, "はやく船を出して！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.TTouhu);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "この船動かないやつだよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenP02);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.TTouhu, -1, "もっと船のこと", "信じてあげて！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.TTouhu);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "信じたら動くやつなの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenP02);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.TTouhu, -1, "信じられているから動くの！",
                               "設計や構造の問題じゃないの！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.TTouhu, -1, "もっと恐ろしいもののために", "動かざるをえないの！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(NameEObj.TTouhu);
      // The final TTouhu Speak passes ObjData.ANM_END as its fourth argument, and the TTouhu
      // action without a state is queued just before it.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.TTouhu, ObjData.ANM_END, "・・・でも", "まだそのときじゃないの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ４
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenP02, -1, "ゆきおんなちゃんのおかげで", "船が動くようになったよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenP02);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "動いてないよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.TTouhu, 1, "まだそのときじゃないの");
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenP02, -1, "まだそのときじゃないの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(NameEObj.TTouhu, ObjData.ANM_END);
      _listSce.Add(_sceInfo);

      // Three lists were appended for A04 in total.
      EventListAll.ListScenarioInfo.Add(_listSce);
      return;
	} else

    // [A05 : 第一回・ペンギン会議]
	if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A05) {
      // A05 builds one list of six entries. Entry 0 is the ritual and fight start, entry 1
      // restarts only the fight, entry 2 is the thanks that grants equipment 7, and entries 3 to 5
      // are later talks.
      _listSce = new List<EventCtrlProc.EventInfo>();

      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      // This save write is the first step of entry 0, queued before any dialogue. Its Stage4, 5, 0
      // target lines up with area A05 and EnScenarioA05.PenG01, whose value is 0, and it stores 1.
      _sceInfo.AddControl(EventCtrlProc.Controls.SetSaveValSel,
          GameInfo.SNum.Stage4, 5, 0, 1);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "これより", "しょうかんのぎしきをやる！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenG01);
      // The SpeakH and Speak pair for PenG02 and PenG03 share one KeyInput.
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "おこなう！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "おこなう！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 紹介待機外す
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "ペンギンの神様をよんで",
                       "もっとペンギンっぽくしてもらう！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenG01);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "ゆうえんち！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "ディナー！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 紹介待機外す
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "よくわからないけど",
                       "チームワークがすごい！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 紹介待機外す
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "いくぞー！");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "おー");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "おー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 終了
      // FadeOut and the later FadeIn bracket the enemy creation and the PenG02 and PenG03 actions,
      // with a 0.05f wait between them.
      _sceInfo.AddControl(EventCtrlProc.Controls.FadeOut);
      // enm_mgr is read here, while the list is being built. If SetSocket has not run by then, the
      // static field is still null and null is what gets queued.
      _sceInfo.AddCreateEnm(enm_mgr, -2.5f, 0.3f, false, false,
                            false, EnEnm.ChTypes.NAT); // Nat Mgr
      _sceInfo.AddAction(NameEObj.PenG02, 1); // 消滅
      _sceInfo.AddAction(NameEObj.PenG03, 1); // 消滅
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.05f);
      _sceInfo.AddAction(NameEObj.Mgr, 0); // 予備動作
      _sceInfo.AddControl(EventCtrlProc.Controls.FadeIn);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "なんかサメっぽくない？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Turn,
          NameEObj.PenG01, -1); // プレイヤーを向く
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "ペ……ペンギンの神様ですか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.PenG01); // 攻撃
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Mgr, 1, "ＳＨＡＡＡＡ",
                       "ＡＡＡＲＫ！");
      _sceInfo.AddAction(NameEObj.PenG01, 1);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 攻撃
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "完全にサメ！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "完全にサメ！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, 3, "完全にサメ！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Turn,
          NameEObj.PenG01, -1); // プレイヤーを向く
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "たすけて", "ゆきおんなちゃん！");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, ObjData.ANM_END, "いいよ！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "でも、かんちがいしないで！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom); // カメラズームイン
      _sceInfo.AddCreateSE(EvSECtrl.NameSE.Jajan);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "スーパーゆきおんなちゃんだよ！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      // UpdateArea takes no stage or area arguments, unlike the UpdateAreaSel calls elsewhere.
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateArea); // マップ情報を更新
      _sceInfo.AddAction(NameEObj.Mgr, ObjData.ANM_END); // 攻撃下ろす
      _sceInfo.AddControl(EventCtrlProc.Controls.ChangeBGM,
          BGMPlayerCtrl.Bgms.Crystal_Battle); // 曲変更
      // The boss step is the last step of entry 0, after the BGM change and the Mgr
      // ObjData.ANM_END action.
      _sceInfo.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Mgr); // 条件にあうStartポインタ作成
      _listSce.Add(_sceInfo);

      // セリフ：戦闘開始
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 1 holds only the two closing steps of entry 0, the BGM change and the boss start,
      // without any dialogue or enemy creation.
      _sceInfo.AddControl(EventCtrlProc.Controls.ChangeBGM,
          BGMPlayerCtrl.Bgms.Crystal_Battle); // 曲変更
      _sceInfo.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Mgr); // 条件にあうStartポインタ作成
      _listSce.Add(_sceInfo);


      // シナリオ２
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 2 sits at index 2 of this list, the same number that the A05 event passes with
      // PenG01 to SetSceProIndex.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "ありがとー", "スーパーゆきおんなちゃん");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "ありがとー");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "ありがとー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // 紹介待機外す
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "このくらい", "あしたのあさめしまえだよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "お礼にこれあげる");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "さっき使ったやつ");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "はずれガチャ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      // GetEq 7 is the counterpart of RmvEq 7 in the A01 book hand-over entries, where the same
      // equipment number is taken back.
      _sceInfo.AddControl(EventCtrlProc.Controls.GetEq, 7); // そうび7 しょうかんの書
      _sceInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "そうび「しょうかんの書」を手に入れた");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);


      // シナリオ３
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 3 alternates PenG01 lines with SpeakH and Speak pairs from PenG02 and PenG03, each
      // closed by one KeyInput.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "わたしににたひと", "見なかった？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "まださがしてるとこ");
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "それ別人では？");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "スーパーじゃないほう！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "見つけたら教えるね");
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "今まさに見つけたのでは？");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "たがいにさがしている！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "よくわからないけど",
                               "チームワークがすごい！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ４
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 4 has no camera step and no closing actions, only three lines and two KeyInput
      // steps.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "サメが出ない本が　ほしいなぁ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "おはらいする？");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "まずはごはん！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ５
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 5 follows the same shape as entry 4.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG01, -1, "すなおにペンギンっぽくなる",
                               "ぎしきを探すことにしたよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.PenG02, -1, "ぎしきばんのうろん？");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.PenG03, -1, "ごはん食べられるぎしき", "ぼしゅうちゅう！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオにリストを加算
      EventListAll.ListScenarioInfo.Add(_listSce);
      // One list is appended for A05, in line with EnScenarioA05's single member.
      return;
	} else

    // [A08 : ザメ谷住宅]
    if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A08) {
      // A08 appends three lists, Amane (5 entries), Smk01 (5 entries) and Dmk01 (7 entries),
      // following EnScenarioA08's order Amn, Smk01, Dmk01.
      _listSce = new List<EventCtrlProc.EventInfo>();


      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "あねさまに似た人は", "この先にいるそうですよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "ちゃんとききこみ", "してたんだ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "さっき", "おばけ山の魔女に聞いたんです");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ１
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "この辺りは雪が", "ふってないですね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "雲の上だからかな？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ２
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "おばけ山の魔女は", "大きくてかっこいいですね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "あまねににてる");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "それはわたしがかっこいい", "ということですか！？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "上から見下ろしてくる");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Amane, 1, "すみません・・・");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane, ObjData.ANM_END);
      _listSce.Add(_sceInfo);

      // シナリオ３
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "背を小さくする方法って", "あるのでしょうか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "小さいものに化ける");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Amane, -1, "なるほど");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ４
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 4 is the only A08 Amane entry without a Zoom camera step. Three speakers are queued
      // back to back with a single KeyInput after them.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, 0, "しゃーく！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "しゃーく！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "しゃーく！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane, ObjData.ANM_END); // 移動終了
      _listSce.Add(_sceInfo);

      // The Amane list is done; the Smk01 list is built next.
      EventListAll.ListScenarioInfo.Add(_listSce);


      // otherArea08 : サメおばけ
      // Smk: シュモクザメおばけ
      _listSce = new List<EventCtrlProc.EventInfo>();
      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      // The Smk01 list has five entries even though its labels skip from 3 to 5.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "シュモクザメおばけちゃん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "しゃーく！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ１
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "しゃーく！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ２
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      // The Stage4, 8, 1 target lines up with area A08 and EnScenarioA08.Smk01, whose value is 1.
      // The stored value is Smk01EvCtrl.EVTVAL_FLAGLAST cast to int.
      _sceInfo.AddControl(EventCtrlProc.Controls.SetSaveValSel,
          GameInfo.SNum.Stage4, 8, 1, (int) Smk01EvCtrl.EVTVAL_FLAGLAST);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "キャビア！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "フカヒレ！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "ケセンヌマー！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "おなかすいてるの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "うん");
      // This area update uses Stage4 and 8, the same area number as the save write at the start of
      // this entry.
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage4, 8);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ３
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "ケセンヌマって", "おいしいの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Smk01);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "たべたことないから", "わからない");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ５
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Smk01, -1, "大きいサメうらやましい");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // The Smk01 list is appended; the Dmk01 list follows.
      EventListAll.ListScenarioInfo.Add(_listSce);

      // otherArea08 : デメキン

      // Dmk: デメキンおばけ
      _listSce = new List<EventCtrlProc.EventInfo>();
      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      // The Dmk01 list has seven entries, each opening with a Zoom camera step.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "でめきんおばけちゃん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "しゃーく！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, 3, "！？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player, ObjData.ANM_END); // 移動終了
      _listSce.Add(_sceInfo);

      // シナリオ１
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "ひょっとして", "サメ？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "しゅもくざめだよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "しゃーく！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ２
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "サメのかぶりもの", "これしかのこってなかった");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dmk01);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "そっかー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ３
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      // Same pattern as the Smk01 entry, with target 8, 2 lining up with EnScenarioA08.Dmk01 and
      // Dmk01EvCtrl.EVTVAL_FLAGLAST as the value.
      _sceInfo.AddControl(EventCtrlProc.Controls.SetSaveValSel,
          GameInfo.SNum.Stage4, 8, 2, (int) Dmk01EvCtrl.EVTVAL_FLAGLAST);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "このかぶりもの",
                          "人面魚なんだって");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dmk01);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "わかるー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "人面魚すき？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "ふつうー");
      // Again, Stage4 and 8 follow the save write, just as in Smk01 entry 2.
      _sceInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage4, 8);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ４
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "人面魚って",
                          "何したらいいのかな？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dmk01);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "きんだんのペットになる");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ５
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "大きいサメのかぶりもの",
                          "どこにあったの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dmk01);
      // AddCamera with MoveChar and a target name comes before the line spoken by Amane, who is
      // not the list's owner.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.MoveChar,
                         NameEObj.Amane); // 対象キャラ
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "ふもとにあるクモのお店に",
                          "いろんなサメのかぶりもの", "おいてありますよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオ６
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dmk01, -1, "後でお店に行ってみよう");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      EventListAll.ListScenarioInfo.Add(_listSce);
      // All three A08 lists have been appended by this point.
      return;
	} else

    // [A11 : イルカ大橋]主人公仲間になる前
	if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A11) {
      // A11 builds one list of six entries. Entry 0 is the talk ending in the fight, entry 1
      // restarts the fight, entry 2 is the victory, and entries 3 to 5 are later talks.
      _listSce = new List<EventCtrlProc.EventInfo>();

      // カメラズームイン
      // セリフ：わたしがいる！
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom); // カメラズームイン
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "わたしがいる！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      // MoveChar with Dp is queued after the player's first line and before Dp speaks.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.MoveChar,
                         NameEObj.Dp); // 対象キャラ
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "世の中には", "同じ顔の人が３人いるの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "ひとりは自分");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "もうひとりはそっくりさん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "そして",
                       "さいごのひとりは・・・");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "ドッペルゲンガーちゃん！");
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "ドッペルゲンガーちゃん！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // Idleにもなる
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "冬の術してるの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "ええ", "もうやめるけどね");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "なんで？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // Idleにもなる
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "あなたが見つかったから", "もうペンギンを助ける必要はない", "そういうこと");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // Idleにもなる
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "冬の術のコツ教えて！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "……気合？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "そっかー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(); // Idleにもなる
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "ほかに聞いておくことある？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dp); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "どうしてドッペルゲンガーを",
                           "見たらしぬの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "それはね・・・");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "本人をかたづけて", "いれかわるためよ！");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      // Entry 0 ends with the BGM change and the boss start for Dp, the same closing pair used for
      // Mgr in A05.
      _sceInfo.AddControl(EventCtrlProc.Controls.ChangeBGM,
          BGMPlayerCtrl.Bgms.Crystal_Battle); // 曲変更
      _sceInfo.AddBoss(EventCtrlProc.Bosss.Start,
                       NameEObj.Dp); // 条件にあうStartポインタ作成
      _listSce.Add(_sceInfo);

      // セリフ：戦闘開始
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 1 repeats only the closing BGM and boss steps of entry 0.
      _sceInfo.AddControl(EventCtrlProc.Controls.ChangeBGM,
          BGMPlayerCtrl.Bgms.Crystal_Battle); // 曲変更
      _sceInfo.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Dp);
      _listSce.Add(_sceInfo);

      // 勝利
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entry 2 is at index 2, which matches the 2 passed with Dp to SetSceProIndex in the A11
      // event.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "負けたドッペルゲンガーは", "ただのそっくりさんよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "えんかいの時にでも", "呼んでちょうだい");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dp);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "どんな芸するの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "えーと、ゆうたいりだつとか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _sceInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "そっかー");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // セリフ：冬の術の効果時間
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entries 3, 4 and 5 are short talks that each start with a Zoom camera step.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "冬の術の効果時間？", "明日には夏に戻るわよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // セリフ：そっくりさんよね？
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "あなたって私の本物じゃなくて",
                       "そっくりさんよね？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dp);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "うん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "やっぱりそうよね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "見た目以外、にてないもの");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // セリフ：ペンギンたちはまだ探してる？
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "そういえばペンギンたちは",
                       "まだあなたのこと探してるの？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Dp);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "さいしょから", "あんまり探してない");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Dp, -1, "・・・そう");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // シナリオにリストを加算
      EventListAll.ListScenarioInfo.Add(_listSce);
      // One list is appended for A11, matching EnScenarioA11's single member.
      return;
	} else

    // otherArea12 : 水源
    if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A12) {
      // A12 builds three entries: entry 0 is the talk and narration, and entries 1 and 2 are the
      // same return question, with entry 1 creating ending and entry 2 creating ending2.
      _listSce = new List<EventCtrlProc.EventInfo>();

      // シナリオ０
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "あねさま",
                          "わたし考えたんですけど");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "あねさまに似た人というのは",
                          "ドッペルゲンガーかもしれません");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "うん");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "もうたいじした");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "さすがあねさまです",
                          "目的も果たせましたか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "気合だって言ってた");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "よくわかりませんが",
                          "よかったですね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Amane);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Player, -1, "あまねのおかげだよ");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(NameEObj.Player); // ベテラン歩き終了
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "帰るときにはここで",
                          "私に話しかけてくださいね");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      // The two Narration steps are spoken by NameEObj.Camera, the name used for every narration
      // line in this file.
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
              NameEObj.Camera, -1, "雨音に話しかけて", "帰る選択をすれば",
                                   "ゲームクリアです");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
              NameEObj.Camera, -1, "ゲームクリア後は",
                               "ゲーム２周目が", "始まります");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _listSce.Add(_sceInfo);

      // ゲーム終わりますか
      _sceInfo = new EventCtrlProc.EventInfo();
      // Entries 1 and 2 differ only in the object passed to AddCreateObj, so a change to the
      // return sequence has to be made in both.
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "そろそろ帰りますか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "帰りますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      _sceInfo.AddAction();
      // TMStop is queued right after the Open select and the following no-argument action.
      _sceInfo.AddSelect(EventCtrlProc.Selects.TMStop);
      // 質問：Yes
      _sceInfo.AddControl(EventCtrlProc.Controls.FadeOut); // イベント中抜ける
      _sceInfo.AddCamera(EventCtrlProc.Cameras.ZoomOut); // カメラズームアウト
      // ending is read while the list is being built. It holds whatever SetSocket stored, or null
      // if SetSocket has not run yet.
      _sceInfo.AddCreateObj(ending, 9999, 0); // イベントObj
      _sceInfo.AddControl(EventCtrlProc.Controls.FadeIn);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 1.0f);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
      // ReStart is the last step of the entry, after the sound effect.
      _sceInfo.AddSelect(EventCtrlProc.Selects.ReStart);
      _listSce.Add(_sceInfo);

      // ゲーム終わりますか(ending2)
      _sceInfo = new EventCtrlProc.EventInfo();
      _sceInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _sceInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Amane, -1, "そろそろ帰りますか？");
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddAction();
      _sceInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "帰りますか？");
      _sceInfo.AddSelect(EventCtrlProc.Selects.Open);
      _sceInfo.AddAction();
      _sceInfo.AddSelect(EventCtrlProc.Selects.TMStop);
      _sceInfo.AddControl(EventCtrlProc.Controls.FadeOut); // イベント中抜ける
      _sceInfo.AddCamera(EventCtrlProc.Cameras.ZoomOut); // カメラズームアウト
      // Same sequence as entry 1, but it creates ending2.
      _sceInfo.AddCreateObj(ending2, 9999, 0); // イベントObj
      _sceInfo.AddControl(EventCtrlProc.Controls.FadeIn);
      _sceInfo.AddControl(EventCtrlProc.Controls.TimeWait, 1.0f);
      _sceInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _sceInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
      _sceInfo.AddSelect(EventCtrlProc.Selects.ReStart);
      _listSce.Add(_sceInfo);

      // シナリオにリストを加算
      EventListAll.ListScenarioInfo.Add(_listSce);
    }
  }

  //------------------------------------------------------------
  // 特定操作アクション情報の更新
  //------------------------------------------------------------
  private static void SetEventData() {
    // Each branch appends at most one EventInfo to EventListAll.ListEventInfo. Only A00, A05, A06
    // and A11 have one; any other area appends nothing.
    EventCtrlProc.EventInfo _eveInfo;

    // [A00 : コール]イベントアクション
    if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A00) {
      // A00's event is a single narration line behind a Zoom camera step.
      _eveInfo = new EventCtrlProc.EventInfo();
      _eveInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _eveInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "ボタンがこわれていて使えない");
      _eveInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      EventListAll.ListEventInfo.Add(_eveInfo);
    } else

    // [A05 : コール]イベントアクション
    if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A05) {
      // A05's event has no dialogue. It runs a timed sequence of player and penguin actions, then
      // updates progress and areas.
      _eveInfo = new EventCtrlProc.EventInfo();
      _eveInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      // Player action 0 is paired with the ObjData.ANM_END action queued after the 1.127f wait.
      _eveInfo.AddAction(NameEObj.Player, 0); // 予備動作
      _eveInfo.AddAction(NameEObj.PenG01,
          ObjData.ANM_END); // 消滅
      _eveInfo.AddAction(NameEObj.PenG02,
          ObjData.ANM_END); // 消滅
      _eveInfo.AddAction(NameEObj.PenG03,
          ObjData.ANM_END); // 消滅
      _eveInfo.AddControl(EventCtrlProc.Controls.TimeWait,
                          1.127f); // プレイヤーの攻撃時間
      _eveInfo.AddAction(NameEObj.Player, ObjData.ANM_END); // 予備動作
      // The arguments 0 and 2 follow the number-then-value order of SetSaveValScLocal. Here 0
      // lines up with EnScenarioA05.PenG01, and 2 is a value above the 0/1 pair.
      _eveInfo.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 2);
      // The 2 lines up with entry 2 of the A05 scenario list, the thank-you entry that grants
      // equipment 7.
      _eveInfo.AddControl(EventCtrlProc.Controls.SetSceProIndex,
          NameEObj.PenG01, 2); // ゲートシナリオ
      // Three area updates follow: Stage4 area 5 and Stage3 areas 5 and 11.
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage4, 5);
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 5);
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 11);
      _eveInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      EventListAll.ListEventInfo.Add(_eveInfo);
    } else
    // [A06 : コール]イベントアクション
    if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A06) {
      // A06 has an event but no scenario branch in SetScenarioData, so this area gets only this
      // entry.
      _eveInfo = new EventCtrlProc.EventInfo();
      _eveInfo.AddCamera(EventCtrlProc.Cameras.Zoom);
      _eveInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Rga, 1, "クリアおめでとー"); 
      _eveInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _eveInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Rga, 2, "このバージョンは", "ここまでなのです");
      _eveInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _eveInfo.AddAction(EventCtrlProc.Msgs.SpeakH,
          NameEObj.Player, -1, "そっかー");
      _eveInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _eveInfo.AddAction(NameEObj.Player); // 予備動作
      _eveInfo.AddAction(EventCtrlProc.Msgs.Speak,
          NameEObj.Rga, 2, "よかったらもういちどはじめから", "あそぶこともできるのです");
      _eveInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      _eveInfo.AddAction();
      _eveInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "集めたそうびをそのままに", "ゲームを最初からやり直しますか");
      _eveInfo.AddAction(NameEObj.Rga, ObjData.ANM_END); // ベテラン歩き終了
      // The select comes after the narration and Rga's closing action, and is followed by the
      // sound effect and ReStart, as in the A12 return entries.
      _eveInfo.AddSelect(EventCtrlProc.Selects.Open);
      _eveInfo.AddCreateSE(EvSECtrl.NameSE.getEq);
      _eveInfo.AddSelect(EventCtrlProc.Selects.ReStart);
      EventListAll.ListEventInfo.Add(_eveInfo);
	} else

    // [A11 : イルカ大橋]イベントアクション
    if (AreaCtrlProc.AreaNumLocal == (int) AreaCtrlProc.EnArea.A11) {
      // A11's event mirrors A05's: the same waits and player action pair, then SetSaveVal 0, 2 and
      // SetSceProIndex with Dp and 2, but with its own area updates.
      _eveInfo = new EventCtrlProc.EventInfo();
      _eveInfo.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
      _eveInfo.AddAction(NameEObj.Player, 0); // 予備動作
      _eveInfo.AddControl(EventCtrlProc.Controls.TimeWait,
                          1.127f); // プレイヤーの攻撃時間
      _eveInfo.AddAction(NameEObj.Player, ObjData.ANM_END); // 予備動作
      _eveInfo.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 2);
      _eveInfo.AddControl(EventCtrlProc.Controls.SetSceProIndex,
                          NameEObj.Dp, 2); // ゲートシナリオ
      // Five area updates follow: Stage3 areas 10 and 11, Stage2 area 0, and Stage1 areas 0 and
      // 11. The narration after them closes the event behind one KeyInput.
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 10);
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage3, 11);
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage2, 0);
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage1, 0);
      _eveInfo.AddControl(EventCtrlProc.Controls.UpdateAreaSel,
          GameInfo.SNum.Stage1, 11);
      _eveInfo.AddAction(EventCtrlProc.Msgs.Narration,
          NameEObj.Camera, -1, "Ｓｔａｇｅ１の終着点に",
                               "おまけステージへの", "入り口が開きました");
      _eveInfo.AddControl(EventCtrlProc.Controls.KeyInput);
      EventListAll.ListEventInfo.Add(_eveInfo);
    }
  }
}
