/*
 * Stores one stage's per-area save counters and builds the scripted event data for whichever area
 * AreaCtrlProc.AreaNumLocal names. The counters live in one flat static list of ints. GetIndexSv
 * turns an area number and an enum position into a flat index by adding up the member counts of
 * every lower-numbered area's EnScenarioA enum, and every Get, Set and Inc method goes through it.
 * UpdateData fills EventCtrlProc.EventInfo objects for the current area: scenario lists go to
 * EventListAll.ListScenarioInfo and single events go to EventListAll.ListEventInfo. The counter
 * list starts empty, so ClearSvDataSc or SetSvDataSc must run before any counter access, and
 * SetSocket must run before UpdateData builds entries that place obj_nb.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 各ステージ番目のイベント情報を保持・設定する
/// </summary>
public class EventListSt03 : MonoBehaviour
{
    //ソケットで受け取るObject
    public static GameObject obj_amn01;
    /// <summary>
    /// Passed to AddCreateObj in the area 1 and area 5 scenarios. Its value is read at the moment
    /// UpdateData builds those entries, so SetSocket has to have stored it by then for the entries
    /// to hold the object.
    /// </summary>
    public static GameObject obj_nb;

    // フラグ
    private static bool flagSetSocket = false;

    /// <summary>
    /// 各エリアのソケット情報を設定する
    /// </summary>
    public static void SetSocket(GameObject _obj_amn01, GameObject _obj_nb)
    {
        // １回のみ
        if (flagSetSocket == false)
        {
            // The flag is raised before the fields are written and nothing in this class lowers
            // it. Only the first SetSocket call in the process stores objects; every later call is
            // ignored, even with different arguments. If that first call passed nulls, the nulls
            // stay.
            flagSetSocket = true;
            // Both fields are static, so every caller shares the single pair stored here.
            obj_amn01 = _obj_amn01;
            obj_nb = _obj_nb;
        }
    }

    // 保存情報
    public static List<int> ListSvValSc { get; private set; } = new List<int>();

    /// <summary>
    /// The member count of each EnScenarioA enum sets how many counters GetIndexSv reserves for
    /// that area. It also matches the number of scenario lists SetScenarioData appends for the
    /// area: two here, and two are appended for area 0. Area 0 owns flat slots 0 and 1.
    /// </summary>
    public enum EnScenarioA00 { Amn, Znb } // 0
    /// <summary>
    /// Area 0's two members come first, so area 1's single member is flat index 2.
    /// </summary>
    public enum EnScenarioA01 { Bnd01 } // 1
    /// <summary>
    /// Area 2's single member is flat index 3 (2 + 1 before it).
    /// </summary>
    public enum EnScenarioA02 { Rga } // 2
    /// <summary>
    /// No enum exists for area 3, so areas 3 and 4 both get base 4 from GetIndexSv. Area 4's two
    /// members take flat indices 4 and 5.
    /// </summary>
    public enum EnScenarioA04 { Amn, Ido } // 4
    /// <summary>
    /// Base for area 5 is 2 + 1 + 1 + 2 = 6, so its members are flat indices 6 and 7.
    /// </summary>
    public enum EnScenarioA05 { Htm, Pen01 } // 5
    /// <summary>
    /// Area 6 has no enum, so areas 6 and 7 share base 8, and this single member is flat index 8.
    /// </summary>
    public enum EnScenarioA07 { Kit } // 7
    /// <summary>
    /// Areas 8 and 9 have no enum and all three of 8, 9 and 10 get base 9. Area 10's members are
    /// flat indices 9 and 10.
    /// </summary>
    public enum EnScenarioA10 { Spc, Pen01 } // 10
    /// <summary>
    /// Area 11 starts at 9 + 2 = 11 and uses flat indices 11 and 12.
    /// </summary>
    public enum EnScenarioA11 { Amn, Pen01 } // 11
    /// <summary>
    /// Area 12's single member is flat index 13.
    /// </summary>
    public enum EnScenarioA12 { Rga } // 12
    /// <summary>
    /// Area 13's member is flat index 14, the highest slot the typed overloads reach. The ten enums
    /// declare 15 members in all, so ListSvValSc needs at least 15 entries for every typed read to
    /// succeed.
    /// </summary>
    public enum EnScenarioA13 { Ho } // 13

    /// <summary>
    /// The EnEventA enums have one member each, and SetEventData adds exactly one direct-call event
    /// for each of these four areas: 0, 2, 7 and 10.
    /// </summary>
    public enum EnEventA00 { Mrms } // 0
    /// <summary>
    /// Area 2's single direct event contains only the single-int AddControl step built from stage
    /// area counts.
    /// </summary>
    public enum EnEventA02 { GateSC } // 2
    /// <summary>
    /// Area 7's direct event holds player actions, waits, a SetSaveVal and two area updates, with
    /// no dialogue.
    /// </summary>
    public enum EnEventA07 { WinBoss } // 7
    /// <summary>
    /// Area 10's direct event sets a counter, a SetSceProIndex for NameEObj.Spc and a short wait.
    /// </summary>
    public enum EnEventA10 { WinBoss } // 10

    /// <summary>
    /// ステージ、エリアの情報から該当するリストのインデックス値を取得
    /// </summary>
    public static int GetSaveValSc(EnScenarioA00 enSA) { return GetSaveValScLocal(0, (int)enSA); }
    /// <summary>
    /// Each typed overload fixes the area number to the one in its enum's name and passes the
    /// member's position, so the caller need not know which area is loaded. For example,
    /// GetSaveValSc(EnScenarioA05.Pen01) becomes GetSaveValScLocal(5, 1), which reads flat index 6
    /// + 1 = 7.
    /// </summary>
    public static int GetSaveValSc(EnScenarioA01 enSA) { return GetSaveValScLocal(1, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA02 enSA) { return GetSaveValScLocal(2, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA04 enSA) { return GetSaveValScLocal(4, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA05 enSA) { return GetSaveValScLocal(5, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA07 enSA) { return GetSaveValScLocal(7, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA10 enSA) { return GetSaveValScLocal(10, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA11 enSA) { return GetSaveValScLocal(11, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA12 enSA) { return GetSaveValScLocal(12, (int)enSA); }
    /// <summary>
    /// EnScenarioA13 has one member, so this overload can only read flat index 14.
    /// </summary>
    public static int GetSaveValSc(EnScenarioA13 enSA) { return GetSaveValScLocal(13, (int)enSA); }

    /// <summary>
    /// The untyped form takes only a member position; the area is whatever
    /// AreaCtrlProc.AreaNumLocal holds at call time. The same number therefore reads different
    /// slots by area: GetSaveValSc(1) reads index 5 in area 4 and index 12 in area 11.
    /// </summary>
    public static int GetSaveValSc(int numEnum)
    {
        // In an area with no enum (3, 6, 8, 9), position 0 reads the first slot of the next
        // enum-backed area, since both share one base.
        return GetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum);
    }
    /// <summary>
    /// This is the shared reader behind every GetSaveValSc overload. It does no range check of its
    /// own. A position beyond the area's member count reads a neighbouring area's slot, and a flat
    /// index outside the list makes the List indexer throw ArgumentOutOfRangeException.
    /// </summary>
    private static int GetSaveValScLocal(int indexArea, int numEnum)
    {
        // For indexArea 10 and numEnum 1 this is 9 + 1 = 10.
        int idx = GetIndexSv(indexArea, numEnum);        
        // Before ClearSvDataSc or SetSvDataSc has run, the list is still the empty one from the
        // property initializer, so any read throws.
        return ListSvValSc[idx];
    }

    /// <summary>
    /// Writes into the current area's slots; the area is resolved from AreaCtrlProc.AreaNumLocal at
    /// the moment of the call, exactly as in the untyped reader.
    /// </summary>
    public static void SetSaveValScLocal(int numEnum, int val)
    {
        // The two-argument overload only supplies the area; the mapping and the write happen in
        // the three-argument version.
        SetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum, val);
    }
    /// <summary>
    /// This overload takes any int pair for area and position, not just enum-backed ones, and maps
    /// it through GetIndexSv. For example, (12, 0) writes flat index 13 and (4, 2) writes the same
    /// slot as (5, 0), index 6.
    /// </summary>
    public static void SetSaveValScLocal(int indexArea, int numEnum, int val)
    {
        // The same index rules as the reader apply: negative or oversized results throw
        // ArgumentOutOfRangeException from the List indexer.
        int idx = GetIndexSv(indexArea, numEnum);
        // The value is stored as given, with no clamping, so negative or large values are kept.
        ListSvValSc[idx] = val;
    }

    /// <summary>
    /// 該当する値のインクリメント
    /// </summary>
    public static void IncSaveValScLocal(int numEnum)
    {
        // The counter is located through the current area, as in the untyped reader and writer.
        int idx = GetIndexSv(AreaCtrlProc.AreaNumLocal, numEnum);
        // In C#'s default unchecked context an increment at int.MaxValue wraps to int.MinValue.
        ListSvValSc[idx]++;
    }

    // インデックス値を返す
    private static int GetIndexSv(int indexArea, int numEnum)
    {
        // An area's base is the total member count of every EnScenarioA enum whose area number is
        // lower. Each test adds one enum's size once indexArea has passed that area.
        int len = 0;
        // Enum.GetNames counts declared names. Adding or removing members shifts the base of every
        // later area, which changes which stored value each slot refers to.
        if (indexArea > 0) len += Enum.GetNames(typeof(EnScenarioA00)).Length;
        if (indexArea > 1) len += Enum.GetNames(typeof(EnScenarioA01)).Length;
        // There is no test for area 3, so indexArea 3 and indexArea 4 both reach here with the
        // same total of 4.
        if (indexArea > 2) len += Enum.GetNames(typeof(EnScenarioA02)).Length;
        if (indexArea > 4) len += Enum.GetNames(typeof(EnScenarioA04)).Length;
        if (indexArea > 5) len += Enum.GetNames(typeof(EnScenarioA05)).Length;
        // The tests jump from 7 to 10, so indexArea 8, 9 and 10 all end with base 9.
        if (indexArea > 7) len += Enum.GetNames(typeof(EnScenarioA07)).Length;
        if (indexArea > 10) len += Enum.GetNames(typeof(EnScenarioA10)).Length;
        if (indexArea > 11) len += Enum.GetNames(typeof(EnScenarioA11)).Length;
        if (indexArea > 12) len += Enum.GetNames(typeof(EnScenarioA12)).Length;
        // An indexArea of 14 or more also counts EnScenarioA13, giving 15, one past the last
        // enum-backed slot. Zero or negative areas pass no test and get base 0.
        if (indexArea > 13) len += Enum.GetNames(typeof(EnScenarioA13)).Length;
        // numEnum is added without checking it against the area's member count, and a negative
        // numEnum subtracts from the base.
        return len + numEnum;
    }

    /// <summary>
    /// 必要なデータを更新する
    /// </summary>
    public static void UpdateData()
    {
        // Scenario lists are built before the direct events. Both steps read
        // AreaCtrlProc.AreaNumLocal, so the area must already be set when UpdateData is called.
        SetScenarioData();
        // Neither step clears EventListAll.ListScenarioInfo or EventListAll.ListEventInfo, so each
        // call appends another set of entries for the current area.
        SetEventData();
    }

    /// <summary>
    /// シナリオ情報をすべて格納する
    /// </summary>
    private static void SetScenarioData()
    {
        // Each scenario list collects EventInfo entries by List.Add. An entry's index in its list
        // is therefore its position in the code below, counted from 0.
        List<EventCtrlProc.EventInfo> list;
        // info is reused: a new EventCtrlProc.EventInfo is created, filled by a run of Add calls,
        // then appended to list before the variable is reassigned.
        EventCtrlProc.EventInfo info;
        // Each area branch except the last ends with return. Areas with no branch (3, 6, 8, 9 and
        // any number outside the listed ones) append nothing to ListScenarioInfo.
        if (AreaCtrlProc.AreaNumLocal == 0)
        {
            // Area 0's first list gets five entries. Together with the second list built later in
            // this branch, the count of two lists matches EnScenarioA00's two members.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            // Entry 0 opens with three SetSaveValSel steps aimed at other stages: Stage2 area 0
            // twice with different third and fourth arguments, then Stage1 area 11. These come
            // before any camera or dialogue step.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 0, 2, 5);
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 0, 0, 3);
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage1, 11, 2, 2);
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おばけ山駅前です", "あねさま");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ながくくるしいたたかいだった");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "そのセリフは解決した時まで", "とっておきましょう");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // The four UpdateAreaSel steps are the last ones added to entry 0, after its final
            // KeyInput. They name the areas written above plus Stage2 area 7 and Stage1 area 0.
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 0);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 7);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, 11);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, 0);
            list.Add(info);

            // Entry 1 has no save or area steps, only a zoom, Speak lines, bare actions and
            // KeyInput waits.
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "冬の術がとけたら", "雪は雨に変わるのでしょうか？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Amane);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そうかも");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "そうだといいなぁ・・・");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Entries 2 to 4 follow the same short shape: a zoom, then one or two Speak lines,
            // each followed by KeyInput.
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "おばけ山上層ですか？", "そこの通路から行けますよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "そこのゆうびんポスト", "すがたのないおばけが", "化けていますね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "見分け方ですか？", "霊感を上げてみると", "わかりますよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "霊感はおばけとの近さです", "上げるほどおばけに", "近づけますよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Appended as area 0's first scenario list; the second list is built and appended in
            // this same call.
            EventListAll.ListScenarioInfo.Add(list);

            // Area 0's second list, with NameEObj.Znb and the player speaking, gets five entries.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "やきにくゾンビちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // Znb's opening Speak passes 1 in the third argument, where the player's lines use -1.
            // Elsewhere in this file the same slot also takes 2, 3 and ObjData.ANM_END.
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, 1, "スーパーゆきおんなちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            // Two Speak lines are added back to back with a single KeyInput after them, a pairing
            // that recurs in later areas.
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "やきにくー");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, -1, "やきにくー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // Every entry in this list ends with AddAction(NameEObj.Znb, ObjData.ANM_END) after
            // its last KeyInput.
            info.AddAction(NameEObj.Znb, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, 1, "新しいぼうし買ったら", "仕送りできなくなっちゃった");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Znb);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, -1, "そうだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Znb, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, 1, "となりのとなりのエリアの", "ひみつ知ってる？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Znb);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "今わすれた");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, -1, "エリアに入って１００秒待つと", "近道が開通するよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Znb, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, 1, "やきにくー");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "やきにくー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Znb, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ぼうしの上の子は", "やきにくにするの？");
            // AddAction(NameEObj.Znb, 1) passes only an object and a number, with no message type.
            // It sits between the player's Speak and its KeyInput.
            info.AddAction(NameEObj.Znb, 1);
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            // SpeakH is followed by a TimeWait of 0.1f rather than a KeyInput. The same SpeakH or
            // Speak plus short TimeWait pairing appears in every area's lists.
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Znb, -1, "しないよ");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Znb, -1, "非常食だからね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Znb, ObjData.ANM_END);
            list.Add(info);

            // Area 0 has appended both its lists; return keeps the later area tests from running.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 1)
        {
            // Area 1 builds a single list of eight entries, matching EnScenarioA01's single
            // member.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            // No entry in area 1 has an AddCamera step, unlike most entries in areas 0 and 2.
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "すーぱーユキオンナチャン！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "マラカスおばけちゃん");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "バンドやろう！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ボーカルやる");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "楽器もやって！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "ギターあげるから", "ふり回して使ってね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Bnd01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd02, 1, "それ、ベース");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Bnd02);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "ろっくなギターだよ！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            // GetEq with 5, the getEq sound and a narration line form the same group of steps that
            // area 0's direct event uses with 8. Here GetEq is added before the sound; there the
            // sound comes first.
            info.AddControl(EventCtrlProc.Controls.GetEq, 5);
            info.AddCreateSE(EvSECtrl.NameSE.getEq);
            info.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1, "そうび「ろっくなギター」", "を手に入れた");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ありがとー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "２人はなんの音楽やってるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "デスポップ！");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "フォーク");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "・・・");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, -1, "・・・");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "音楽性のちがい！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "解散");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "ノーミュージック", "ノーライフ！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "ライフ　イズ　オーバー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "犬は喜び");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "にわかけまわるー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, -1, "猫はこたつで");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "こたつはねこ！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ねことこたつが", "いれかわってる");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "あらゆるせだいのわかものに", "きょうかんしてもらえる", "うたをつくるよ！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Bnd01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あらゆるせだいに", "わかものがいるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd02, -1, "若さというのは", "ねんれいじゃない");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd02, -1, "日々の過ごし方に", "対する姿勢こそが", "本質なんだ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "？？？");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "？？？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd02, -1, "・・・解散");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "もう一回", "むずかしいこと言って");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "もう言わない");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd01, -1, "だいふくおばけ～");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd02, 1, "だいふくおばけ～");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd01, -1, "じかんがたつと～");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd02, 1, "白くなくなる～");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Entry 6 holds a selection. The narration question and a KeyInput come first,
            // AddSelect(Selects.Open) follows, and the save write, area updates and object
            // creation are all added later in the same entry.
            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "新しいメンバーがほしいなー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Bnd01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "どんなメンバーがほしいの？～");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "ダンサー");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "ドラマー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "・・・");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "・・・");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Player, -1, "（これは大なべおばけちゃんを", "拾ってもらえるかも）");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "大なべおばけちゃんを", "しょうかいしますか？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // Area 5's entry 6 uses the same narration, KeyInput and AddSelect order. Area 12's
            // selection omits the KeyInput.
            info.AddSelect(EventCtrlProc.Selects.Open);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "おどるしドラムにもなる", "おばけならしってる");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "しょうかいして！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            // FadeOut is added before the save write, the two area updates and the object
            // creation, and FadeIn after them, so all four steps sit between the fades in the
            // entry's order.
            info.AddControl(EventCtrlProc.Controls.FadeOut);
            // NbCtrl.EVTVAL_END_BAND is cast to int for the value. Area 5's entry 6 writes
            // NbCtrl.EVTVAL_END_CAFE to the same Stage5, area 7 and third argument 2.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, 7, 2, (int)NbCtrl.EVTVAL_END_BAND);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, 7);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 1);
            // obj_nb is read here when UpdateData runs in area 1, so the entry holds whatever
            // SetSocket stored before that call. The two floats and two bools are passed as given.
            info.AddCreateObj(obj_nb, 1.75f, 1.36f, true, false);
            info.AddControl(EventCtrlProc.Controls.FadeIn);
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "なるほどなー");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "なるほどなー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Entry 7, the last in area 1, opens with NameEObj.Nb speaking.
            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nb, -1, "たたくの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Bnd01, -1, "たたかない");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Bnd02, 1, "たたかない");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Area 1 appends its only list and returns.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 2)
        {
            // Area 2 builds one list of three entries. Each starts with a zoom and ends with
            // AddAction(NameEObj.Rga, ObjData.ANM_END).
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            // Stage3 area 2 with third argument 0 matches EnScenarioA02.Rga's position, which
            // GetIndexSv maps to flat index 3. The value written is 1. The step is added right
            // after the zoom, before any dialogue.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage3, 2, 0, 1);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1, "ごまだれー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "箱づめようせいちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 2, "りんごあめなのです");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "りんごあめちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, -1, "ようせいはやめたのです", "今は宝箱おばけなのです");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.2f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "そっかー");
            // The area number here is StageData05.AREA_MJO cast to int rather than a literal. The
            // update is added between a SpeakH and the entry's final KeyInput.
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, (int)StageData05.AREA_MJO);
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1, "入ってますですー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "宝物は入ってないの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 2, "この出会いが宝物なのです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, -1, "「お前を宝物にしてやる」", "の方がそれっぽいですか？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "それっぽい");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Rga, -1, "なるほどー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // Stage3 area 12 is updated after the last KeyInput and before the closing action.
            // Area 12 is the branch below whose list also belongs to NameEObj.Rga.
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 12);
            info.AddAction(NameEObj.Rga, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1, "基本無料なのですー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 2, "どうですか？");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "かなりこわい");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga, ObjData.ANM_END);
            list.Add(info);

            // Area 2 appends its only list and returns.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 4)
        {
            // Area 4's first list gets four entries, each starting with a zoom.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさま");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "一度行った場所でも", "時間がたってから行ってみると");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "変化があるかもしれませんよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Amane);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさま、この辺りには", "よく来るんですか");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Amane);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わりとあそびにくる");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あまねはお店の中には", "入らないの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "とびらの外にかさ立てがあると", "建物に入れないんです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Amane);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "雑草のおばけはどんな季節も", "元気があっていいですね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // First of area 4's two lists, matching EnScenarioA04's two members. The second list
            // is built right after.
            EventListAll.ListScenarioInfo.Add(list);

            // Area 4's second list gets eight entries, with NameEObj.Ido and NameEObj.Kpa
            // speaking. Only entries 1, 2 and 4 start with a zoom.
            list = new List<EventCtrlProc.EventInfo>();        
            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "うぉぉぉぉー");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "なにやってるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kpa, -1, "井戸おばけちゃんがね", "テレビに入る練習してるの");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Kpa);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "それしってる！", "テレビからでてくるやつ");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kpa, -1, "かっこいいよね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "アニメの世界に行くんだぁぁぁぁー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "入れそう？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "思ってたより", "むずかしい");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "いどおばけちゃん");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ido, -1, "よしのだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "よしのちゃん");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ido, -1, "なにー？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "テレビはいれた？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "5ミリくらい");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kpa, -1, "あー、テレビがー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Kpa);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "次はもっと", "入りやすそうなやつ", "買うかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そのかっこう", "どうしたの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "バイトして", "テレビ買うんだ");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かわいい！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            // Within this entry, Ido's Speak lines pass 3, then 2, then -1 in the third argument.
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, 3, "え、ほんとに？");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "！？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, 2, "おっと");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "目どうしたの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "おばけになったときには", "もうなくなってたんだ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かわいい！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "なんでもありかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kpa, -1, "ここのコーヒーは", "井戸の水を使ってるよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Kpa);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "もうほとんどとけて", "のこってないから", "大丈夫だよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ido);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "何が？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kpa, -1, "コーヒーいかがですかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Kpa);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "私はいらないかなー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ido);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kpa, -1, "うらぎらないで", "えいぎょうして");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            // SpeakH passes 3, and after the KeyInput the bare AddAction(NameEObj.Ido, 2) follows.
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ido, 3, "ニコッ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // This entry ends with a TimeWait rather than a KeyInput, unlike most entries in the
            // file.
            info.AddAction(NameEObj.Ido, 2);
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ido, -1, "いそがしそうだね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kpa, -1, "休けいも大事だよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Area 4 appends its second list and returns.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 5)
        {
            // Area 5's first list gets eight entries, and every one starts with a zoom.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Htm, -1, "いらっしゃい", "スーパーゆきおんなちゃん");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ひとつめおばけちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしを見なかった？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Htm, 1, "え、何？", "そいつが犯人なの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そう！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Htm, -1, "・・・");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, -1, "みてないわー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, -1, "ひまならここでバイトしない？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Htm);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "しない", "ひまそう");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Htm, -1, "知ってたか");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, 1, "おばけって", "正体がばれたときが", "ピークよね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, -1, "スーパーゆきおんなちゃん", "何やってるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Htm);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "犯人さがしやってた");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Htm, -1, "ふーん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, -1, "犯人見つかった？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Htm);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かいけつした");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Htm, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, -1, "明日あたりには", "夏にもどったり", "するのかな？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Htm);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "するどい！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // A KeyInput and a TimeWait are added back to back before the player's ANM_END action
            // closes the entry.
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(NameEObj.Player, ObjData.ANM_END);
            list.Add(info);

            // Entry 6 has the same sequence as area 1's entry 6: a Think line, a narration
            // question, KeyInput and AddSelect. After more dialogue it adds a FadeOut, the Stage5
            // area 7 save write and area updates, the obj_nb creation and a FadeIn.
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Player, -1, "（きっさてんなら", "大なべおばけちゃんを", "拾ってもらえるかも）");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "大なべの引き取りを", "たのんでみますか？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddSelect(EventCtrlProc.Selects.Open);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "きっさてんで", "大なべいらない？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, -1, "なべならふつうのがあるけど？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Htm);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "じゃあくなそんざいが", "ふっかつするなべだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Htm, -1, "マジか・・・", "気になるなぁ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            // MoveChar camera steps name their target object: NameEObj.Ktg here, then the player
            // two steps later.
            info.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Ktg);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ktg, -1, "いいよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "やったー", "つれてくるね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddControl(EventCtrlProc.Controls.FadeOut);
            // Same Stage5, area 7 and third argument 2 as area 1's entry 6, but with
            // NbCtrl.EVTVAL_END_CAFE as the value.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, 7, 2, (int)NbCtrl.EVTVAL_END_CAFE);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, 7);
            // Updates Stage3 area 5, this branch's own area, after Stage5 area 7. In the same
            // position, area 1's counterpart updates Stage3 area 1.
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 5);
            // The same obj_nb as area 1's entry 6, read at build time, with different coordinates.
            info.AddCreateObj(obj_nb, 11.80f, 0.12f, true, false);
            info.AddControl(EventCtrlProc.Controls.FadeIn);
            // This entry ends at FadeIn with no KeyInput. Area 1's counterpart adds a KeyInput and
            // two more lines after its FadeIn.
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Htm, -1, "あのなべ、なんなの？");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "大なべおばけちゃんだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // First of area 5's two lists, matching EnScenarioA05's two members.
            EventListAll.ListScenarioInfo.Add(list);

            // Area 5's second list gets three entries, with NameEObj.Pen01 speaking.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            // Writes 2 to Stage3 area 0 with third argument 0. In this class's layout that is
            // EnScenarioA00.Amn's position, flat index 0. The same entry ends with an
            // UpdateAreaSel for Stage3 area 0.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage3, 0, 0, 2);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ペンギンおばけちゃん");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "あ、ゆきおんなちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "ごめんね", "まだみつかってないの");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Player, -1, "（？）");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "でも、雪ふらしてくれて", "みんな喜んでるよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Pen01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "前にあったのって", "どこだっけ？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "おばけ山の上層で", "会ったよ");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Player, -1, "（そっか・・・）");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 0);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "ぼくがここで休けいしているのは", "ほかのペンギンにはないしょだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "ぎしきも終わったから", "もどってきたよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Area 5 appends its second list and returns.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 7)
        {
            // Area 7 builds one list of six entries. Entries 0, 1, 4 and 5 end with ChangeBGM
            // followed by AddBoss(Bosss.Start, NameEObj.Kit).
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "ここであったが", "百年目！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "だれ？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "鉄砲でうって、にて", "やいて、食ったこと");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "わすれたとは", "言わさないぞ！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Kit);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3, "かまいたちちゃん！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kit, -1, "そうだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            // ObjData.ANM_END is passed in the Speak's third argument, the slot other lines fill
            // with -1 or small numbers.
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, ObjData.ANM_END, "鉄砲でうって、にたのは", "あまねだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "じゃあ、はんごろしな！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // In every boss entry of this file, ChangeBGM with B_Ai_Ai_Ai is added immediately
            // before the boss start.
            info.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_Ai_Ai_Ai);
            info.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Kit);
            list.Add(info);

            // Entry 1 holds only the music change and the boss start, with no dialogue; entry 5
            // repeats the same pair.
            info = new EventCtrlProc.EventInfo();
            info.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_Ai_Ai_Ai);
            info.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Kit);
            list.Add(info);

            // Entries 2 and 3 each hold a single identical step. They stay separate list items, so
            // their indexes 2 and 3 differ.
            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "！");
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "！");
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kit, -1, "やっぱり、ぜんごろしな！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なんで？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "かさおばけの方に", "かえりうちにあったからだよ！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Kit);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "じゃあしょうがないね");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Kit, -1, "そうだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kit, -1, "あと、これまでと同じと思うなよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_Ai_Ai_Ai);
            info.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Kit);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_Ai_Ai_Ai);
            info.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Kit);
            list.Add(info);

            // Area 7 appends its only list and returns.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 10)
        {
            // Area 10's first list, with NameEObj.Spc speaking, gets six entries. Entries 1 and 2
            // end with a boss start.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ゴミ山のおばけちゃん");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Spc, -1, "スーパーコンピューターちゃんです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "ふほーとーきのかでんから", "ペンギンたちの手でよみがえった", "スーパーコンピューターちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Spc);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "スーパーコンピューターちゃん！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Spc, -1, "イエス　スーパーコンピューターちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そこを通して");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "ここを通りたければ", "パーツを置いていくのです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Spc);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "なんのパーツ？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            // The zoom is added partway through the entry, after three exchanges, rather than as
            // its first step.
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, 1, "お前をバラバラにして", "手に入るパーツちゃんです！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            // AddAction(NameEObj.Player, 3) is added before the KeyInput, and the ANM_END action
            // for the same object after it.
            info.AddAction(NameEObj.Player, 3);
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player, ObjData.ANM_END);
            info.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_Ai_Ai_Ai);
            info.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Spc);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, 1, "お前をやつざきにすれば", "ちょうど256個のパーツが", "そろって良い感じなのです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_Ai_Ai_Ai);
            info.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Spc);
            list.Add(info);

            // This is entry 3 of the list. SetEventData's area 10 event passes NameEObj.Spc and 3
            // to SetSceProIndex, the same number as this position counted from 0.
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "スーパーコンピューターちゃん", "強化月間を終了したです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "まちがった強化だったのです");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "スーパーコンピューターちゃんは", "お仕事待ち状態です");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "お仕事なくても", "電気代かかるです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Entry 5 opens with a SetSaveValSel to Stage2 area 1 before its zoom and ends with an
            // UpdateAreaSel for the same stage and area. The second area 10 list repeats the same
            // SetSaveValSel arguments in its entry 3.
            info = new EventCtrlProc.EventInfo();
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 1, 2, 7);
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "コンピューターちょうだい");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "どんなコンピューターですか？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "えっと、たしか……", "すごいの！", "なんかすごいやつ！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "それでしたらこれを", "おすすめするです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, 1, "使うとすごいことになるです");
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "ありがとー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Spc, ObjData.ANM_END);
            info.AddAction();
            // The getEq sound and a narration are added here, but unlike area 1's guitar entry
            // there is no GetEq step.
            info.AddCreateSE(EvSECtrl.NameSE.getEq);
            info.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "「すごいコンピューター」を手に入れた");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, 1);
            list.Add(info);

            // The first area 10 list is appended; the second is started on the next line without a
            // return.
            EventListAll.ListScenarioInfo.Add(list);
            // Area 10's second list, with NameEObj.Pen01 speaking, gets eight entries.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "ぼうそうした原因は", "部品のけつろだね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "確かに熱いとぼうそうするけど", "冷やせば何でもいいという", "わけじゃないんだ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);            
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "どうやらワイヤレスノコギリは", "２基しか動かなかったみたいだね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Pen01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "全部でいくつあったの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "こわれてなかったら", "全部で８基のノコギリが", "ダイエットを手伝うよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "次は陽電子ビームほうを", "そうびさせるよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            // Same SetSaveValSel arguments as entry 5 of the first area 10 list. This entry also
            // has a sound and narration without GetEq, but it adds no UpdateAreaSel at the end.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage2, 1, 2, 7);
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "コンピューターちょうだい");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "何に使うの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Pen01);            
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ＵＦＯを動かすの");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "それなら、この", "宇宙に興味があるＡＩの", "入ったマイコンをあげる");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Pen01);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "ありがとー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddCreateSE(EvSECtrl.NameSE.getEq);
            info.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "「ＵＦＯ用マイコン」を手に入れた");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "興味があるのはいい事だよ", "しんでも続けられるからね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Entry 5 has no zoom, and both NameEObj.Pen01 and NameEObj.Spc speak in it.
            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "スーパーコンピューターの", "点検が終わったよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Pen01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "スーパーコンピューターちゃん", "強化されたです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "思っていた強化と", "ちがったです");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "どんな改造したの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "大きなサメがおそってきても", "大丈夫なように強くしたよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "山にサメなんて", "いないんだけどね");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "・・・");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Spc, -1, "スーパーコンピューターちゃん", "生き物になりたいです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "調べておくね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // Area 10 appends its second list and returns; the two lists match EnScenarioA10's two
            // members.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 11)
        {     
            // Area 11's first list gets five entries.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさま");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "そこのエレベーターを使って", "上層に行きましょう");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "あねさま", "うちでこの子飼っても", "いいですか？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Amane);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "その虫、何たべるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);            
            // A MoveChar camera step targeting NameEObj.Ic is added just before Ic's first Speak
            // line.
            info.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Ic);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ic, -1, "アルカリのかんづめ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ic);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "え、おばけなのに", "電池いるんですか？");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ic, -1, "DC5V");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かねくい虫？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, 1, "・・・");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ic, -1, "・・・");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かってもいいよ");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            // ObjData.ANM_END again occupies the Speak's third argument, here on the entry's final
            // line.
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, ObjData.ANM_END, "あねさま～");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "虫の名前きめた？");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ICちゃんです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あいしー");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ic, -1, "あいしー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ご理解いただけて", "なによりです");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あまねはときどき", "へんなものひろってくる");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, 1, "へんじゃないですよ");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "へん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Amane, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "あいしーちゃんとほかの", "虫のちがいってあるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1, "ウラに書いてある番号が", "ちがうんですよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // The first area 11 list is appended; the second, for NameEObj.Pen01, is built right
            // after.
            EventListAll.ListScenarioInfo.Add(list);
            // Area 11's second list gets five entries, each starting with a zoom.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "ひょっとして通路を", "通ってきたの？");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "うん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "ぼうそうした", "スーパーコンピューターに", "やつざきにされなかった？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();            
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かえりうちにした");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "かっこいい！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "わたしによくにた人", "見なかった？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "今日はずっとここにいたけど", "見なかった");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Pen01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ここで何してたの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "スーパーコンピューターを", "見てたの、えんじにやだから");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Pen01);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "えんじに屋！");
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "ちょっとちがう");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "次はエレベーターを", "点検するよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "エレベーターは点検中だよ", "じこしゅうふくがおわるまで", "まってね");
            info.AddControl(EventCtrlProc.Controls.KeyInput);            
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            // Writes Pen01EvCtrl.EVTVAL_ENG_NEXTSPC to Stage3 area 11 with third argument 1. That
            // is EnScenarioA11.Pen01's position, flat index 12 in this class's layout.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage3, 11, 1, (int)Pen01EvCtrl.EVTVAL_ENG_NEXTSPC);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Pen01, -1, "次はスーパーコンピューターを", "点検するよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            // Area 10 is updated before area 11, the current area, and both come after the entry's
            // last KeyInput.
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 10);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 11);
            list.Add(info);

            // Area 11 appends its second list and returns.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 12)
        {
            // Area 12 builds one list of three entries, each starting with a zoom.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1, "通路のおくに", "かたづけられたのですー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たからばこおばけっぽい");
            info.AddAction(NameEObj.Rga, 2);
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            // Stage3 area 12 with third argument 0 is EnScenarioA12.Rga's position, flat index 13.
            // The value is RgaEvCtrl.EVTVAL_KATADUKE cast to int, and entry 2 writes
            // RgaEvCtrl.EVTVAL_KAIZOKU to the same target.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage3, 12, 0, (int)RgaEvCtrl.EVTVAL_KATADUKE);
            // StageData03.AREA_2STEPS is cast to int as the area number for this update.
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, (int)StageData03.AREA_2STEPS);
            info.AddAction(NameEObj.Rga, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1, "たからばこおばけって", "これでいいのですか？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "実はちがうかもしれない");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga, ObjData.ANM_END);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "たからばこは", "かいぞくっぽいかも");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "ペンギンのかいぞくに", "さそいますか？");
            // Unlike the selections in areas 1 and 5, no KeyInput comes between the narration and
            // AddSelect.
            info.AddSelect(EventCtrlProc.Selects.Open);
            info.AddAction();
            // StageData04.AREA_HOME is passed without the int cast used for
            // StageData03.AREA_2STEPS. The Stage4 write and update are both added before the
            // Stage3 area 12 write and update.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage4, StageData04.AREA_HOME, 2, (int)Pen02EvCtrl.EVTVAL_GET_RGA);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage4, StageData04.AREA_HOME);
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage3, 12, 0, (int)RgaEvCtrl.EVTVAL_KAIZOKU);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 12);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1, "りんごあめちゃん！");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1, "なんですかー？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Rga);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ちょっときて");
            info.AddAction(NameEObj.Rga, 2);
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            // The single-int AddControl receives the area counts of StageData01, StageData02 and
            // StageData03 plus StageData04.AREA_HOME. This turns stage 4's local area number into
            // one counted across the areas of all four stages. SetEventData builds area 2's event
            // the same way with StageData03.AREA_NEARCAFE.
            info.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + StageData04.AREA_HOME);
            list.Add(info);

            // Area 12 appends its only list and returns.
            EventListAll.ListScenarioInfo.Add(list);
            return;
        }
        if (AreaCtrlProc.AreaNumLocal == 13)
        {
            // Area 13 builds one list of six entries, all starting with a zoom, with NameEObj.Ho
            // and the player speaking.
            list = new List<EventCtrlProc.EventInfo>();
            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "みーちゃん！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "みーちゃんは", "へびおんなちゃんだぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "へびおんなちゃん！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "そういうお前は", "おシズの弟子！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "スーパーゆきおんなちゃんだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "おシズの弟子は", "ほたるちゃんだぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ほたるちゃんは", "スーパーゆきおんなちゃんだよ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ho, -1, "スーパーゆきおんなちゃん");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "イエス　スーパーゆきおんなちゃん");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction();
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "・・・");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ho, -1, "今の何ぞ");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "スーパーコンピューターちゃん！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "ここでなにしてるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "石をたたいておシズの石像を", "作っちゃったぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "シズちゃんにあげるの？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "へびおんなちゃんが", "なでて可愛がる用にするぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "本人をなでたら？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "それができたら", "石をたたいてないぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "へびおんなちゃんすごい物知りだから", "へびおんなちゃんが知らないこと以外", "何でも知ってるぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "パンはパンでもたべられない", "パンって知ってる？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "へびおんなちゃんのために", "作ってくれたパンだったら", "石でできていても食べられるぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "かっこいい！");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "何か知ってることおしえて");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "もうわすれた");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "さっきおシズに", "石像を見てもらったぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Ho);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "どうだった？");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(NameEObj.Player);
            info.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Ho, -1, "おシズにふまれることでしか", "えられないえいようがえられたぞ");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            info = new EventCtrlProc.EventInfo();
            info.AddCamera(EventCtrlProc.Cameras.Zoom);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ho, -1, "からあげにしたらおいしそう", "だからおシズ好き");
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            info.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1, "そっかー");
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            list.Add(info);

            // This is the last branch, so it has no return; the method ends after it.
            EventListAll.ListScenarioInfo.Add(list);
        }
    }

    /// <summary>
    /// イベント直接呼出データを格納する
    /// </summary>
    private static void SetEventData()
    {
        // Direct-call events are single EventInfo objects appended straight to
        // EventListAll.ListEventInfo, with no inner list. At most one is added per call, and only
        // in areas 0, 2, 7 and 10.
        EventCtrlProc.EventInfo info;

        // These branches have no return, but each compares AreaCtrlProc.AreaNumLocal with a
        // different number, so at most one runs.
        if (AreaCtrlProc.AreaNumLocal == 0)
        {
            info = new EventCtrlProc.EventInfo();
            // Writes 3 to Stage3 area 7 with third argument 0. GetIndexSv puts that position at
            // flat index 8, EnScenarioA07's only member.
            info.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage3, 7, 0, 3);
            info.AddCreateSE(EvSECtrl.NameSE.getEq);
            // GetEq with 8 comes after the getEq sound. The narration, the update for Stage3 area
            // 0 (the current area) and finally a KeyInput follow it.
            info.AddControl(EventCtrlProc.Controls.GetEq, 8);
            info.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1, "そうび「妖刀ムラマサ」を手に入れた");
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 0);
            info.AddControl(EventCtrlProc.Controls.KeyInput);
            EventListAll.ListEventInfo.Add(info);
        }
        if (AreaCtrlProc.AreaNumLocal == 2)
        {
            info = new EventCtrlProc.EventInfo();
            // The event's only step is the single-int AddControl. Its argument is
            // StageData03.AREA_NEARCAFE offset by the area counts of the first two stages, built
            // the same way as area 12's closing step.
            info.AddControl(StageData01.CountArea + StageData02.CountArea + StageData03.AREA_NEARCAFE);
            EventListAll.ListEventInfo.Add(info);
        }
        if (AreaCtrlProc.AreaNumLocal == 7)
        {
            info = new EventCtrlProc.EventInfo();
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            // The player gets action 0, then a TimeWait of 1.127f, then ANM_END. All three come
            // before the save write.
            info.AddAction(NameEObj.Player, 0);
            info.AddControl(EventCtrlProc.Controls.TimeWait, 1.127f);
            info.AddAction(NameEObj.Player, ObjData.ANM_END);
            // SetSaveVal here takes only 0 and 2, with no stage or area. For comparison,
            // GetIndexSv(7, 0) is 8, the flat slot of EnScenarioA07's member.
            info.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 2);
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            // A plain UpdateArea is followed, after no wait, by an UpdateAreaSel naming Stage3
            // area 0 rather than the current area 7.
            info.AddControl(EventCtrlProc.Controls.UpdateArea);
            info.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, 0);            
            EventListAll.ListEventInfo.Add(info);
        }
        if (AreaCtrlProc.AreaNumLocal == 10)
        {
            info = new EventCtrlProc.EventInfo();
            // SetSaveVal again takes only a position and a value. GetIndexSv(10, 0) is 9, the flat
            // slot of EnScenarioA10.Spc.
            info.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 3);
            // The 3 given with NameEObj.Spc equals the index, counted from 0, of the fourth entry
            // in area 10's first scenario list.
            info.AddControl(EventCtrlProc.Controls.SetSceProIndex, NameEObj.Spc, 3);
            info.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);
            EventListAll.ListEventInfo.Add(info);
        }
    }

    /// <summary>
    /// 以下データを初期化
    /// </summary>
    public static void ClearSvDataSc()
    {
        // The property setter is private and its initializer creates a list, so null can only come
        // from an assignment in this class. The check recreates the list in that case.
        if (ListSvValSc == null) ListSvValSc = new List<int>();
        // An empty list, as at start-up, is filled with SaveDataCtrl.MAX_COL_SC zeros. The typed
        // overloads need at least 15 of them.
        if (ListSvValSc.Count == 0)
        {
            for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
            {
                ListSvValSc.Add(0);
            }
        }
        else if (ListSvValSc.Count == SaveDataCtrl.MAX_COL_SC)
        {
            // When the length is already right, the values are zeroed in place and the same List
            // instance is kept, so a caller holding the reference from ListSvValSc sees the zeros.
            for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
            {
                ListSvValSc[i] = 0;
            }
        }
        else
        {
            // On any other length, the old instance is emptied before being dropped, so an outside
            // reference to it ends with Count 0. A fresh list of MAX_COL_SC zeros replaces it.
            ListSvValSc.Clear();
            ListSvValSc = null;
            ListSvValSc = new List<int>();
            for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
            {
                ListSvValSc.Add(0);
            }
        }
    }

    /// <summary>
    /// 引数 scList にリストをセットする
    /// </summary>
    public static void SetSvDataSc(List<int> scList)
    {
        // Zeroing first means any slot not covered by scList ends up 0 instead of keeping its old
        // value.
        ClearSvDataSc();
        // Copies min(scList.Count, ListSvValSc.Count) values by position. If MAX_COL_SC were 20, a
        // 12-value source would fill indices 0 to 11 and leave 12 to 19 at 0, and a 25-value
        // source would have its last 5 values ignored.
        int lim = ListSvValSc.Count;
        // A null scList throws NullReferenceException here, after ClearSvDataSc has already zeroed
        // the counters.
        if (scList.Count < ListSvValSc.Count)
        {
            lim = scList.Count;
        }
        for (int i = 0; i < lim; i++)
        {
            // Values are copied one by one as ints with no range check. scList is only read, so
            // later changes to it do not reach ListSvValSc.
            ListSvValSc[i] = scList[i];
        }
    }
}
