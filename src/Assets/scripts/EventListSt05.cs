/*
 * Builds the scripted conversation and post-battle step lists for the bonus stage areas, and holds
 * the bonus stage's per-character save values. UpdateData checks AreaCtrlProc.AreaNumLocal and
 * works on that area only. It fills EventCtrlProc.EventInfo objects step by step, then appends one
 * list per talking character to EventListAll.ListScenarioInfo and at most one event to
 * EventListAll.ListEventInfo. Save values sit in one flat static list, ListSvValSc, addressed
 * through GetIndexSv by area plus a member's position in that area's EnScenarioAxx enum.
 * ClearSvDataSc or SetSvDataSc must fill the list before any read or write, because it starts
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;

//イベントデータ保持クラス
//おまけステージ
public class EventListSt05 : MonoBehaviour
{
    //=========================================================================================
    //外から参照する変数
    //=========================================================================================

    public static GameObject obj_amn01;
    public static GameObject enm_usa02;

    /// <summary>
    /// Latch for SetSocket: false until the first call and true afterwards, and nothing in this
    /// class sets it back. As a static field it is shared by every instance of the component rather
    /// than owned by one. It keeps its value across scene loads for as long as the static state
    /// itself lives.
    /// </summary>
    private static bool flagSetSocket = false;


    //=========================================================================================
    //外から設定する関数
    //=========================================================================================
    public static void SetSocket(GameObject _obj_amn01)
    {
        // Only the first call has any effect, so SetSocket(a) followed by SetSocket(b) leaves
        // obj_amn01 equal to a. A null first argument still flips the latch, so obj_amn01 stays
        // null and every later call is ignored. Because obj_amn01 is public, other code can still
        // assign it directly without going through this check.
        if (flagSetSocket == false)
        {
            flagSetSocket = true;
            obj_amn01 = _obj_amn01;
        }
    }


    //=========================================================================================
    //保存対象データの読み書き
    //=========================================================================================

    //セーブ管理に保存指定したデータのリスト
    public static List<int> ListSvValSc { get; private set; } = new List<int>();

    //イベントのセーブデータ管理用
    public static int GetSaveValSc(EnScenarioA02 enSA) { return GetSaveValScLocal(2, (int)enSA); }
    /// <summary>
    /// Each typed overload fixes the area number that its enum belongs to, so EnScenarioA03.Mmk
    /// always resolves to area 3, index 0, whatever area is loaded. The enum's integer value
    /// becomes the position inside that area's group, and the area constant picks the group. The
    /// enum type and number paired here must agree with the comparisons in GetIndexSv.
    /// </summary>
    public static int GetSaveValSc(EnScenarioA03 enSA) { return GetSaveValScLocal(3, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA07 enSA) { return GetSaveValScLocal(7, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA09 enSA) { return GetSaveValScLocal(9, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA11 enSA) { return GetSaveValScLocal(11, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA12 enSA) { return GetSaveValScLocal(12, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA16 enSA) { return GetSaveValScLocal(16, (int)enSA); }
    public static int GetSaveValSc(EnScenarioA17 enSA) { return GetSaveValScLocal(17, (int)enSA); }
    /// <summary>
    /// Untyped form: the area comes from AreaCtrlProc.AreaNumLocal at call time, and numEnum is
    /// taken as a position in that area's enum. For example, in area 9, numEnum 1 stands for
    /// EnScenarioA09.Rga and resolves to flat slot 3 + 1 + 3 + 1 = 8. The same number in area 2
    /// would instead read EnScenarioA02.Usa04 at slot 1.
    /// </summary>
    public static int GetSaveValSc(int numEnum) { return GetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum); }
    /// <summary>
    /// Shared read path for every GetSaveValSc overload: compute the flat slot, then index the
    /// list. There is no bounds check here. Reading before ClearSvDataSc or SetSvDataSc has filled
    /// the list, or with a slot at or past ListSvValSc.Count, throws ArgumentOutOfRangeException
    /// from the List indexer.
    /// </summary>
    private static int GetSaveValScLocal(int indexArea, int numEnum)
    {
        int indexSv = GetIndexSv(indexArea, numEnum);
        return ListSvValSc[indexSv];
    }
    /// <summary>
    /// Writes into the current area's group with the same slot arithmetic as the reads. A value
    /// stored here in area 12 with numEnum 1 lands in slot 15, and GetSaveValSc(EnScenarioA12.Ngo)
    /// returns it later, even after leaving the area.
    /// </summary>
    public static void SetSaveValScLocal(int numEnum, int val) { SetSaveValScLocal(AreaCtrlProc.AreaNumLocal, numEnum, val); }
    /// <summary>
    /// Explicit-area write that works from any area. SetSaveValScLocal(11, 2, v) stores v at 3 + 1
    /// + 3 + 2 + 2 = 11, the EnScenarioA11.Zmk slot. The area 9 rare box entry below gives this
    /// same area and index pair to SetSaveValSel. Writes past the list's end throw, as reads do.
    /// </summary>
    public static void SetSaveValScLocal(int indexArea, int numEnum, int val)
    {
        int indexSv = GetIndexSv(indexArea, numEnum);
        ListSvValSc[indexSv] = val;
    }
    /// <summary>
    /// Adds one to the current area's slot in place. C# integer arithmetic is unchecked by default,
    /// so a slot already at int.MaxValue wraps to int.MinValue instead of throwing. A slot index
    /// past the list throws ArgumentOutOfRangeException.
    /// </summary>
    public static void IncSaveValScLocal(int numEnum)
    {
        int indexSv = GetIndexSv(AreaCtrlProc.AreaNumLocal, numEnum);
        ListSvValSc[indexSv]++;
    }
    /// <summary>
    /// Lays all areas' slots end to end in ascending area order. Each comparison adds the full size
    /// of one earlier area's enum, so the result is the sum of all earlier groups plus numEnum.
    /// With enum sizes 3, 1, 3, 2, 5, 2, 3 and 1, the group bases are 0, 3, 4, 7, 9, 14, 16 and 19
    /// for areas 2, 3, 7, 9, 11, 12, 16 and 17. For example, area 12 with EnScenarioA12.Ngo (1)
    /// gives 14 + 1 = 15.
    /// </summary>
    private static int GetIndexSv(int indexArea, int numEnum)
    {
        //フォーマットはイベントフラグと概ね同じ。群ごと
        int total = 0;
        // Enum.GetNames counts the declared names at run time, so the group sizes follow the enums
        // automatically. Inserting a member into EnScenarioA02 therefore moves every later area's
        // slots up by one, and values already saved by position would then be read under a
        // different character. Appending to EnScenarioA17 leaves every earlier slot in place.
        if (indexArea > 2) { total += System.Enum.GetNames(typeof(EnScenarioA02)).Length; }
        if (indexArea > 3) { total += System.Enum.GetNames(typeof(EnScenarioA03)).Length; }
        if (indexArea > 7) { total += System.Enum.GetNames(typeof(EnScenarioA07)).Length; }
        if (indexArea > 9) { total += System.Enum.GetNames(typeof(EnScenarioA09)).Length; }
        if (indexArea > 11) { total += System.Enum.GetNames(typeof(EnScenarioA11)).Length; }
        if (indexArea > 12) { total += System.Enum.GetNames(typeof(EnScenarioA12)).Length; }
        if (indexArea > 16) { total += System.Enum.GetNames(typeof(EnScenarioA16)).Length; }
        // numEnum is not compared with its group's size, so an index past the end of one area's
        // enum lands in the next area's group. For example, area 3 with numEnum 1 gives 3 + 1 = 4,
        // which is the EnScenarioA07.Mdn slot. A negative numEnum likewise reaches back into the
        // previous group.
        return total + numEnum;
    }

    //=========================================================================================
    //イベントデータの最新情報取得
    //=========================================================================================
    public static void UpdateData()
    {
        //シナリオ
        SetScenarioData();

        //イベント
        SetEventData();
    }

    //会話があるイベントのデータの取得
    //会話中はobjを動かす必要ないっすから
    //デフォルトから動かしたいオブジェクトだけ動かしていく
    private static void SetScenarioData()
    {
        // Reused for every character block in a branch: each block assigns a new list, fills it,
        // then hands it to EventListAll.ListScenarioInfo. After the append the variable is rebound
        // to a fresh list, which leaves the list already added untouched.
        List<EventCtrlProc.EventInfo> scenarioInfo;
        // Rebound to a new EventInfo at the start of every entry. Steps go to whatever object
        // evNow holds at the time. Steps added after the Add but before the next reassignment
        // would still change the entry already stored.
        EventCtrlProc.EventInfo evNow;

        //----------
        //あねさま解放
        //----------
        if (AreaCtrlProc.AreaNumLocal == 2)
        {
            //----------
            //あねさま解放１
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            //アマネ：ここはおまけステージです
            evNow = new EventCtrlProc.EventInfo();
            // Position 0 of the first area 2 list. The camera step is recorded ahead of every
            // dialogue step, so within the entry the zoom comes first.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            // AreaCtrlProc.AreaNumLocal is read now, while the entry is built, and inside this
            // branch it equals 2. The stored control therefore carries stage 5, area 2, index 0
            // and value 1. Index 0 in area 2 is EnScenarioA02.Amn at flat slot 0, the value
            // GetSaveValSc(EnScenarioA02.Amn) returns. Because the argument is fixed at build
            // time, the same line placed in another branch would target that branch's own area.
            evNow.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, AreaCtrlProc.AreaNumLocal, 0, 1);  //--イベントデータ修正
            // Speak steps take the message kind, the speaking object, an int, and then the strings
            // shown. Most entries give one or two strings and a few give three. The int is -1 on
            // most lines in this file.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "ここはおまけステージです", "あねさま");    //アマネ：心話
            // The Speak, KeyInput, single-object AddAction triple repeats through nearly every
            // conversation below. The line is recorded, the sequence holds for a key, and then
            // AddAction is given the speaker before the next speaker's line is recorded.
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane);//行動中止
                                            //ほたる：おまけボスいるの？
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "おまけステージには", "おまけボスもいるの？");    //--ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);//行動中止
                                             //アマネ：おまけボスです！
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "わたしがおまけステージのボスです");  //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane);//行動中止
            //ほたる：おひめさまはいるの？
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ボスにさらわれた", "おひめさまはいる？");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);//行動中止
            //アマネ：それ、いります？
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "それ、いります？");  //アマネ：心話
            // A 0.1 second timed wait stands in for the key wait here, so the reply is recorded to
            // follow the question without a key press. The one KeyInput after the reply then
            // covers both lines. The same TimeWait-then-reply pattern recurs for quick answers
            // throughout the file.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "いる");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // The no-argument AddAction names no object, unlike the single-object form used after
            // one speaker. It appears after exchanges where both speakers have just had lines.
            evNow.AddAction();//行動中止
            //アマネ：じゃあ、おばけ山の魔女に相談しましょう
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "じゃあ、おばけ山の魔女に", "おねがいしてみますね");   //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "やったー");    //ほたる：コメント
            // The stage 2 update for StageData02.AREA_BF_SHOP is recorded inside position 0,
            // between the last line and the final key wait. It belongs to the opening
            // conversation, not to the later entries of this list, which only talk.
            evNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, StageData02.AREA_BF_SHOP);  //行動：ステージデータ修正
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // Entries are added in the order they are numbered: this one is position 0, and the
            // following blocks are 1, 2 and 3. Inserting a new entry in the middle shifts the
            // position of every entry after it.
            scenarioInfo.Add(evNow);
            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 1 is dialogue only, with no save write or area update.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            //アマネ：ボスのわたしは
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "ボスのわたしは", "ステージの奥で待ってますよ");    //アマネ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
                                                                    //ほたる：完全におまけ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "完全におまけ");    //ほたる：コメント
            // An int step started on NameEObj.Amane here is closed by the
            // AddAction(NameEObj.Amane, ObjData.ANM_END) recorded later in the same entry, after
            // one more exchange. Most int steps in this file are closed inside the entry that
            // starts them.
            evNow.AddAction(NameEObj.Amane, 1);//顔向け
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();//行動中止
                              //アマネ：完全とはなんなんですか
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "その、完全に……って", "なんなんですか？");    //アマネ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane);                        //待機中
            //ほたる：完全のようす
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "完全なようす");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane, ObjData.ANM_END);       //アニメーション終了
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "なるほど"); //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
                                                            //アマネ：この道は
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "この道はおばけ山への", "近道なんですよ");  //アマネ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "「いいえ」の選たくにも", "意味はあるそうですよ");//アマネ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // Positions 2 and 3 are single remarks: a zoom, one line and a key wait, with no
            // control steps.
            scenarioInfo.Add(evNow);

            // Appended in the order Amane, Usa04, Nco, which is the order of EnScenarioA02's Amn,
            // Usa04 and NCO. Every branch below appends its lists in its own enum's member order.
            // A character's list position within the area therefore matches that character's enum
            // value and its position in the save group.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //たまごおすし
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Usa04 list, which opens with its longest entry and follows it with
            // shorter ones.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "たまごおすしちゃん");      //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "ファイナルたまごおすしだよ");  //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Usa04);                        //待機中
            // A non-negative int on this Player line, unlike the -1 lines around it. It is closed
            // by the AddAction(NameEObj.Player, ObjData.ANM_END) a few steps later.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3,
                "ファイナル！？");          //ほたる：驚き
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // A key wait and a 0.1 second wait are recorded back to back. After the key, the
            // sequence pauses a further 0.1 seconds before the ANM_END step.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);      //アニメーション終了
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "あのね、これからね", "マグロをつかまえてね");  //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "うん");                    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "大トロおすしになるの！");    //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "中トロでも可！");          //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "マグロおすしになってる");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "あまねちゃんが切り身を", "もってきてくれたの");  //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "原材料表示も", "ついてるよ");    //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            // SpeakH is a separate Msgs kind from Speak, here paired with an int of 0 on
            // NameEObj.Usa04. The entry's last step, AddAction(NameEObj.Usa04, ObjData.ANM_END),
            // closes it after the player's reply.
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Usa04, 0,
                "わたしで作りました");      //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Usa04, ObjData.ANM_END);       //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そのげんざいりょう", "マグロじゃなくない？");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "え、そうなの？");          //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Usa04, 0,
                "アカマンボウだよ");        //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // Two Speak steps with no wait between them, one for NameEObj.Usa04 and one for
            // NameEObj.Player, both carrying non-negative ints. Both lines are recorded together
            // and a single key wait follows.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, 0,
                "マンボウ！？");            //おすし：驚き
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3,
                "マンボウ！？");            //ほたる：驚き
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Usa04, -1,
                "突然のすし");              //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            // Both objects that received a non-negative int in this entry get their own ANM_END
            // step, Usa04 first and Player second, after the final waits.
            evNow.AddAction(NameEObj.Usa04, ObjData.ANM_END);       //アニメーション終了
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);      //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa04, -1,
                "それでもこころは", "マグロおすしだよ");  //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Usa04, 0,
                "それでもわたしで作りました");  //おすし：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Usa04, ObjData.ANM_END);       //アニメーション終了
            scenarioInfo.Add(evNow);

            // Second area 2 list, matching EnScenarioA02.Usa04 at index 1 and flat slot 1.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //ナイトクローラー
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Nco list, the third and last for area 2.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "なにやってるの？");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nco, -1,
                "ナイトクローラーの", "コスプレだよ");  //ナイトクローラー：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // KeyInput followed by a 0.1 second wait before the player's reply, the same
            // back-to-back pattern as in the Usa04 entry.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nco, -1,
                "ナイトクローラーって", "なんなんだろう");  //ナイトクローラー：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nco, -1,
                "今年の夏はこの足で", "実家に帰るよ");    //ナイトクローラー：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Nco);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "足あとのこすの？");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nco, -1,
                "ぺたぺたつけてくる！");    //ナイトクローラー：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // Three strings in one Speak step. The step takes a variable number of strings, and
            // this file passes between one and three.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nco, -1,
                "あと、駅についた時と", "家の前についた時と", "すぐうしろについたときに");  //ナイトクローラー：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nco, -1,
                "電話するよ！");            //ナイトクローラー：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nco, -1,
                "今まであったことを知るのは", "なくなったときだよ");  //ナイトクローラー：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Area 2 contributes three lists, one per EnScenarioA02 member. The branches are
            // exclusive, so nothing else in SetScenarioData runs for area 2.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------２
        else if (AreaCtrlProc.AreaNumLocal == 3)
        {
            //----------
            //ボス後
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Area 3 entries record no camera step at all, unlike the zoom that opens most entries
            // elsewhere in this file.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mmk, -1,
                    "よくぞここまで", "たどりついた");    //ミミック：すごい
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mmk);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                    "たからばこおばけちゃん！");   //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mmk, -1,
                    "すみずみまでよく探す", "よい子にプレゼントだ");  //ミミック：がんばった
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            // Reward order: the GetEq control with id 10, then the getEq sound effect, then the
            // narration line, then a key wait. The item control is recorded before the message
            // that announces it, and the no-argument AddAction is recorded just before the item
            // control.
            evNow.AddControl(EventCtrlProc.Controls.GetEq, 10); //ベルト取得
            evNow.AddCreateSE(EvSECtrl.NameSE.getEq);               //決定音演出
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                    "そうび「冷蔵庫」を手に入れた");//演出用ボディ：ベルトGET
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();//静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mmk, -1,
                    "このそうびで", "箱おばけになれ");    //ミミック：せきゅうてきこうげき
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // Position 0 ends here. The list has three positions, and only position 0 records a
            // GetEq control.
            scenarioInfo.Add(evNow);

            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mmk, -1,
                    "冷蔵庫のこうげき２は", "無敵だが箱を出るとき", "には気をつけろ");//ミミック：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mmk, -1,
                    "状きょうがわるい時は", "↓キーで回避スピンに", "つなげるんだ");//ミミック：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mmk, -1,
                    "レア宝箱？", "知らないな");           //ミミック：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mmk, -1,
                    "おばけ山の宝箱は", "全部宝箱おばけだ");//ミミック：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Area 3 has a single list, matching EnScenarioA03's single member Mmk at flat slot 3.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------３
        else if (AreaCtrlProc.AreaNumLocal == 7)
        {
            //----------
            //まだない
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Position 0 of the Mdni list in area 7, built like the area 2 opening: zoom, a save
            // write, dialogue, then a stage area update before the last key wait.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            // Inside this branch AreaNumLocal is 7, so the control writes value 1 to area 7, index
            // 0. That is EnScenarioA07.Mdn, whose flat slot is 3 + 1 + 0 = 4.
            evNow.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, AreaCtrlProc.AreaNumLocal, 0, 1);  //--イベントデータ修正
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "スーパーゆきおんなちゃん");  //マドンナ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mdni);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "おばけ山の魔女が", "かってるネコちゃん！"); //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "おまけステージの移動を担当する", "使い魔のネコだよ");//マドンナ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "名前はまだない");          //マドンナ：コメント
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "まだないちゃん！");       //ほたる：コメント
            // Stage 3 update for StageData03.AREA_CAFE, recorded just before the closing key wait
            // as in the area 2 opening. The later Mdni entries in this area carry no control
            // steps.
            evNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, StageData03.AREA_CAFE);  //行動：ステージデータ修正
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "この先はうちの魔女だよ");  //マドンナ：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "画面に入りきっていないのが", "とくちょうだよ");
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mdni);
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "大きいよね");                  //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "さむいー");
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "まぬるねこの気持ちになって", "さむさをのりきるよ！");
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // First area 7 list, matching EnScenarioA07.Mdn.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //ホッキョクウサギ
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            //ウサギ：あしー
            //ほたる：なにその足
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "あしー");    //ウサギ：セリフ
            // The Player's int 3 is set through AddAction before the key wait. It is closed later
            // by passing ObjData.ANM_END as the int of a Speak step, not by a separate AddAction
            // call.
            evNow.AddAction(NameEObj.Player, 3);    //待機中
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "その足どうしたの？");//ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中

            //ウサギ：おばけ山の魔女につけてもらったの
            //ほたる：そっかー
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "おばけ山の魔女に", "つけてもらったの");//ウサギ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, ObjData.ANM_END,
                "そっかー");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            //ほたる：そんな感じのウサギいたよね
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そんなかんじの　ウサギいたよね");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中

            //ウサギ：ホッキョクウサギだよ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "ホッキョクウサギだよ");  //ウサギ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            //ほたる：ぶきみだね
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ぶきみだね");          //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "やったー");        //ウサギ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
                                                            //ウサギ：立つのつかれる
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "立つのつかれる");    //ウサギ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            //ウサギ：ホッキョクってどこ？
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "ホッキョクってどこ？");  //ウサギ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "・・・");              //ウサギ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa05, -1,
                "ここ？");            //ウサギ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ちがうと思う");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Second area 7 list, EnScenarioA07.Usa05.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //大なべおばけ
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            evNow = new EventCtrlProc.EventInfo();
            // Narration steps attributed to NameEObj.Player. The zoom is recorded after the three
            // narration lines rather than at the top of the entry, so the narration comes before
            // the camera change.
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "大なべおばけちゃんが", "おどっている");            //ほたる：ナレ風
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "じゃあくな存在の復活が", "近いのかもしれない");   //ほたる：ナレ風
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "人類に残された時間は", "いかばかりであろうか……");  //ほたる：ナレ風
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "なにそれ？");              //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "大なべおばけちゃんが", "おどっている");            //ほたる：ナレ風
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            // Same late-zoom layout as position 0, with one narration line before the camera step.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "なにしてるの？");           //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nb, -1,
                "拾ってもらえるのを", "まってるの");//大なべ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Nb, -1,
                "拾ってくれそうなおばけがいたら", "おすすめしてほしいな");
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Nb);                           //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そうする");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "大なべおばけちゃんが", "おどっている");            //ほたる：ナレ風
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "拾ってもらえるのを", "まってるのだ");      //ほたる：ナレ風
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "そしてその結果は", "あなたしだいである");          //ほたる：ナレ風
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            // This position opens with Zoom but records ZoomOut before its last line, the only
            // ZoomOut in this file.
            evNow.AddCamera(EventCtrlProc.Cameras.ZoomOut);    //カメラ縮小
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Third and last area 7 list, matching the final EnScenarioA07 member.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------７
        else if (AreaCtrlProc.AreaNumLocal == 9)
        {
            //----------
            //魔女
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Position 0 of the Mjo list, the longest entry, which ends in the battle.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "おばけ山のまじょちゃん");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ボスにさらわれた", "おひめさまやってないの？");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "「のじゃ」をつけて", "しゃべるのを条件に", "解放してもらった");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "のじゃー");                //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "わが友、雨音に会いたければ", "おまけステージの中ボス", "この私を倒していけー");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mjo);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "・・・");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "あっ");                    //魔女：セリフ
            // A 0.3 second wait, longer than the usual 0.1, before the next line is recorded.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.3f);//0.3秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "のじゃー", "のじゃー");    //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3,
                "キャラづくり", "できてない！");  //ほたる：驚き
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "そのうちなれるから", "かくごしろのじゃー");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mjo);                          //待機中
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);      //アニメーション終了
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // The entry ends with the BGM change and then the boss start, with nothing recorded
            // after AddBoss. Positions 0 to 4 of this list all end this way, so each of them leads
            // into the battle.
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Mjo);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Positions 1 to 4 are shorter openers for repeat battles: one exchange, then the same
            // BGM and boss steps as position 0.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "ウォーミングアップは", "終わりのじゃー");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Mjo);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "負けてもしかたがない", "なぜなら私は", "実質ウラボスのじゃー");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Mjo);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "何回来ても、てかげんは", "無しのじゃー");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Mjo);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            // Two Speak steps recorded with no wait between them, then a single key wait before
            // the battle steps.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "のじゃー");                //魔女：セリフ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Mjo);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 5, the first Mjo entry without a boss start. The post-battle event built in
            // SetEventData for area 9 passes 5 to SetSceProIndex for NameEObj.Mjo, which points
            // just past the five battle openers at positions 0 to 4.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "おめでとうのじゃー");      //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "次は雨音を倒して", "このしゃべり方から", "解放してのじゃー");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Positions 6, 7 and 8 are talk-only follow-ups with no control steps.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "・・・");                  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "なんかしゃべって");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "考えるのめんどくさいから", "いやのじゃー");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mjo);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "ふつうにしゃべれるように", "なったのじゃ");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mjo);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "のじゃ、ついてる");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "うっかり");                //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "おばけ山にへいわが", "もどったのじ……のだ！");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mjo);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "しゃべり方はもどってない");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Nine Mjo entries, positions 0 to 8. Adding or removing one before position 5 would
            // change which entry the number 5 set by the area 9 event refers to.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //レア宝箱
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Rga list, matching EnScenarioA09.Rga at flat slot 8.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1,
                "宝箱おばけなのじゃー");    //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga);                          //待機中
            // NameEObj.Rga gets int 1 on its Speak step, then the single-object step after the key
            // wait, then int 2 through this AddAction. The ANM_END step at the end of the entry
            // closes it.
            evNow.AddAction(NameEObj.Rga, 2);
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "のじゃー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mjo, -1,
                "さすがレアな宝箱おばけちゃん", "のじゃをつけても自然な話し方！");  //魔女：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mjo);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, -1,
                "宝箱おばけである必要は", "ないとおもうのじゃー");  //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1,
                "宝箱には希望だけが", "つまっているのですー");  //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "それいがいは？");          //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 2,
                "つまらないものなのですー");  //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1,
                "ねればねるほど", "色が変わるのですー");  //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "しょくぶつ用の", "エナジードリンクある？");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 2,
                "昔作ったやつなら", "あげるのですー");    //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddCreateSE(EvSECtrl.NameSE.getEq);               //決定音演出
            // Narration attributed to NameEObj.Camera, whereas the equipment narrations in areas
            // 3, 11 and 16 use NameEObj.Player. This entry records no GetEq control; the sound and
            // message are followed by a save write instead.
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1,
                "「ようせいのえいようざい」を手に入れた");
            // Writes another area's slot: stage 5, area 11, index 2 is EnScenarioA11.Zmk, flat
            // slot 9 + 2 = 11, set to ZmkCtrl.EVTVAL_ENG_RARE. Area 11 is given as a literal
            // because AreaNumLocal is 9 inside this branch. The write is recorded after the
            // message and before the key wait.
            evNow.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, 11, 2, ZmkCtrl.EVTVAL_ENG_RARE);  //--イベントデータ修正
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1,
                "いっぱい雑草", "はえるのですー");        //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rga, 1,
                "私も自分で移動する用の", "フォークがほしいのですー");  //レア宝箱：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rga, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            // Second and last area 9 list, matching EnScenarioA09's member order of Mjo then Rga.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------９
        else if (AreaCtrlProc.AreaNumLocal == 11)
        {
            //----------
            //まだない
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            evNow = new EventCtrlProc.EventInfo();
            // Position 0 of the area 11 Mdni list, laid out like the openings in areas 2 and 7.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            // In this branch AreaNumLocal is 11, so value 1 goes to area 11, index 0,
            // EnScenarioA11.Mdn at flat slot 9. This is a different slot from area 7's Mdn at slot
            // 4, because each area keeps its own group.
            evNow.AddControl(EventCtrlProc.Controls.SetSaveValSel, GameInfo.SNum.Stage5, AreaCtrlProc.AreaNumLocal, 0, 1);  //--イベントデータ修正
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "まだないちゃん　足はやいね");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "猫は、せまい場所に発生する", "あくうかんを使って移動するんだよ");  //マドンナ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, -1,
                "あくうかんを使えば", "どこでもいっしゅんだよ");  //マドンナ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mdni);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "知らなかった！");          //ほたる：コメント
            // Two stage 5 area updates in a row, StageData05.AREA_MJO then StageData05.AREA_HOME,
            // both before the closing key wait of position 0.
            evNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_MJO);   //行動：ステージデータ修正
            evNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_HOME);  //行動：ステージデータ修正
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            // Int 0 on NameEObj.Mdni, closed by the ANM_END step that ends this entry.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, 0,
                "無事にうちの魔女も", "やっつけられたので", "おいしいビールが飲めます");  //マドンナ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mdni, ObjData.ANM_END);        //アニメーション終了
            scenarioInfo.Add(evNow);

            // First area 11 list, EnScenarioA11.Mdn.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //そむりえおばけ
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Smr list, second in area 11.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そむりえおばけちゃん");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Smr, -1,
                "スーパー・・・");          //そむりえ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Smr);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "ゆきおんなちゃん！");      //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Smr, -1,
                "そう、それ！");            //そむりえ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // MoveChar takes the object to move to, here NameEObj.Smr, so this position opens on
            // Smr instead of zooming.
            evNow.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Smr);  //カメラ移動＋
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Smr, -1,
                "まだないちゃんも", "寒い中よくがんばってる");  //そむりえ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Smr);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Mdni, 0,
                "おうえんはビールで", "おねがいします");  //マドンナ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Mdni, ObjData.ANM_END);        //アニメーション終了
            evNow.AddAction(NameEObj.Mdni);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Smr, -1,
                "ジュースしか持ってない");  //そむりえ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            // Think is a third Msgs kind besides Speak and SpeakH. Two Think steps are recorded
            // together, one for NameEObj.Mdni and one for NameEObj.Player, with one key wait after
            // them.
            evNow.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Mdni, -1,
                "（ワインじゃないんだ・・・）");  //マドンナ：心の声
            evNow.AddAction(EventCtrlProc.Msgs.Think, NameEObj.Player, -1,
                "（ワインじゃないんだ・・・）");  //ほたる：心の声
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Smr, -1,
                "さっぱりとした", "とうあんようしのような", "・・・それ！");  //そむりえ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Smr);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "よくわからないところが", "かっこいい！");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Smr, -1,
                "スーパーゆきおんなちゃんも", "寒い中よくがんばってる");  //そむりえ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Second area 11 list, EnScenarioA11.Smr.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //人面花
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Zmk list, third in area 11 at flat slot 11, the slot the area 9 rare
            // box entry writes to. It has eight positions, 0 to 7.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "人面花おばけちゃん");      //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "人面花おばけですので");    //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Smr);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, -1,
                "そうですので");            //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "今日はげんきないの？");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, -1,
                "エナジードリンクが", "なくなってしまいましたので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "見つけたらもってきてあげる");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "レア宝箱に入っているらしい", "レアなエナジードリンクを", "見つけてほしいですので！");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "それは見つからないかもしれない");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "ふつうのでも", "かまいませんので");  //人面花：セリフ
            // Stage 5 update for StageData05.AREA_MJO, the same area also updated in Mdni's
            // position 0, recorded before the key wait.
            evNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_MJO);   //行動：ステージデータ修正
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "まってますので");          //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "エナジードリンクもってきた");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            // Fade out, an int step on NameEObj.Zmk, then fade in: the Zmk step is recorded
            // between the two fades.
            evNow.AddControl(EventCtrlProc.Controls.FadeOut);       //フェードアウト
            evNow.AddAction(NameEObj.Zmk, 1);
            evNow.AddControl(EventCtrlProc.Controls.FadeIn);        //フェードイン
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "どう？");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, -1,
                "少し元気が出ましたので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, -1,
                "お礼にこれをあげますので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            // Position 3 records GetEq with id 11, then the sound, then the narration, in the same
            // reward order as area 3.
            evNow.AddControl(EventCtrlProc.Controls.GetEq, 11);     //ベルト取得
            evNow.AddCreateSE(EvSECtrl.NameSE.getEq);               //決定音演出
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "そうび「おばけ花」を手に入れた");//演出用ボディ：ベルトGET
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 4 repeats position 3 step for step, including GetEq 11, and differs only in
            // two of Zmk's spoken lines. Editing one of the pair without the other makes the two
            // entries grant or show different things.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "エナジードリンクもってきた");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddControl(EventCtrlProc.Controls.FadeOut);       //フェードアウト
            evNow.AddAction(NameEObj.Zmk, 1);
            evNow.AddControl(EventCtrlProc.Controls.FadeIn);        //フェードイン
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "どう？");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, -1,
                "これが……レアなドリンク", "まろやかなあじわいですので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, -1,
                "お礼にこれをあげますので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddControl(EventCtrlProc.Controls.GetEq, 11);     //ベルト取得
            evNow.AddCreateSE(EvSECtrl.NameSE.getEq);               //決定音演出
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "そうび「おばけ花」を手に入れた");//演出用ボディ：ベルトGET
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "人面花おばけちゃん", "げんき？");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "さいてるだけですので");    //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // No camera step at the top of this position. The only camera step is MoveChar to
            // NameEObj.Sru near the end, after the no-argument AddAction.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "夏になったら", "この辺り一面に人面花を", "生やしますので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "お花見する");              //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "待ってますので");          //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Sru);  //カメラ移動＋
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sru, -1,
                "人面花ちゃんが", "見る側かな？");  //しろうねり：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "早くあたたかく", "なってほしいので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            scenarioInfo.Add(evNow);

            // Third area 11 list, EnScenarioA11.Zmk.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //しろうねり
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Sru list, fourth in area 11.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ぬのきれドラゴンちゃん");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sru, -1,
                "しろうねりだよ");          //しろうねり：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "なにしてるの？");          //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sru, -1,
                "人面花ちゃんによばれて来たの");  //しろうねり：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sru);                          //待機中
            // The camera moves to NameEObj.Zmk for one line and back to NameEObj.Sru further down.
            // Each MoveChar is placed just before the line of the object it targets.
            evNow.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Zmk);  //カメラ移動＋
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Zmk, 1,
                "たき火はできましたので", "もう大丈夫ですので");  //人面花：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Zmk, ObjData.ANM_END);         //アニメーション終了
            evNow.AddAction();                                      //静止
            evNow.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Sru);  //カメラ移動＋
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sru, -1,
                "なんで呼ばれたんだろう？");  //しろうねり：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sru);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "ねんりょうかな？");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sru, -1,
                "来た意味はなくなったけど", "おばけがあつまっているから", "それなりに楽しい");  //しろうねり：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sru, -1,
                "あきてきた");              //しろうねり：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Fourth area 11 list, EnScenarioA11.Sru.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //スープ異界人
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Inu list, last in area 11.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "おばけなべ～♪", "おばけなべ～♪");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "いつでもだれでも", "すてきになれる～♪");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "すてきなしょくざい", "おばけなべ～♪");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Inu);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "かわいいうただね");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "人は自分が立っている場所を", "正しく理解できないことに", "かんしゃするべきなのだ");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "なべの中にいるという事実に", "正気を保てる者など", "いるわけもないのだから");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "ああ、いだいな", "おばけなべ～♪");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Inu);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "かわいくなかった");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "寒空の下にあつまった", "おばけたちにスープを", "作っています");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Inu);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "なかみ入ってない");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            // SpeakH on NameEObj.Inu, then a 0.1 second wait and the player's reply, which is the
            // quick-answer pattern.
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Inu, -1,
                "食べに来たおばけを", "具材にするから大丈夫です");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Inu, -1,
                "おばけなべ～♪", "おばけなべ～♪");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "火にかけないの？");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Inu, -1,
                "火の玉とか入って", "いるから大丈夫です");  //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Five area 11 lists in the order Mdni, Smr, Zmk, Sru, Inu. They match EnScenarioA11's
            // Mdn, Smr, Zmk, Sru and Inu at flat slots 9 to 13.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------１１
        else if (AreaCtrlProc.AreaNumLocal == 12)
        {
            //----------
            //あねさま
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            //アマネ：あねさま
            evNow = new EventCtrlProc.EventInfo();
            // Position 0 of the area 12 Amane list. Every position of this list ends with the boss
            // start.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "よくぞここまでたどり着きましたね", "あねさま");            //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane);                        //待機中
            //ほたる：おばけ山にいる魔女は
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "おばけ山のまじょちゃんを", "のじゃーののろいから", "かいほうしてあげて");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
                                                                    //アマネ：戦おう
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "私を倒せたら", "解放しましょう");                   //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane);                        //待機中
                                                                    //アマネ：負けたらあねさまのあねさまになりましょう
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "ですが、私が勝ったら明日一日", "私があねさまのあねさまになります");//アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);  //待機中
                                                                    //ほたる：げこく条！
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3,
                "げこくじょう！？");                  //ほたる：驚き
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);      //アニメーション終了
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "私のことは「あねさま」", "って呼んでくださいね");//アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "うん");                    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            //アマネ：じゃあほたるちゃんで私があねさま
            evNow.AddAction();//行動中止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "私はあねさまのことを", "「ほたるちゃん」って呼びます");//アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "それはだめ");              //ほたる：コメント
            // Amane's int 1 is set here, after the player's line, and closed by the ANM_END step
            // after the key wait.
            evNow.AddAction(NameEObj.Amane, 1);//顔向け
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            //一呼吸
            evNow.AddAction(NameEObj.Amane, ObjData.ANM_END);       //アニメーション終了
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "じゃあそれ以外で");        //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // The BGM change and boss start close position 0, as they close every later position
            // of this list.
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Amane);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            //アマネ：再戦
            evNow = new EventCtrlProc.EventInfo();
            // Position 1, a short repeat-battle opener.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "再戦ですね", "またあねさまに遊んでもらえます");                   //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Amane);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //アマネ：（わからないから逃げたい）
            evNow = new EventCtrlProc.EventInfo();
            // Position 2, another opener with a longer exchange, also ending in the battle.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "えーと、えーと・・・");  //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "むりに何か言わなくてもいいよ");//ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "あねさま・・・");          //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            //アマネ：今度は不意打ちにします
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Amane, -1,
                "じゃあ次から", "不意打ちにしますね");  //アマネ：心話
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Amane);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3,
                "？！");          //ほたる：アニメと連動
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // Key wait and 0.1 second wait back to back, then the player's ANM_END, then the
            // battle steps.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);      //アニメーション終了
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Amane);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            //アマネ：不意打ち
            evNow = new EventCtrlProc.EventInfo();
            // Position 3 has no camera or dialogue steps, only the BGM change and the boss start.
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Amane);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);
            // The same EventInfo object is added again, so positions 3 and 4 hold one shared
            // instance. Any step added to evNow before the next reassignment would appear at both
            // positions. The entry after this lands at position 5.
            scenarioInfo.Add(evNow);

            //----------
            //アマネ：あねさま
            evNow = new EventCtrlProc.EventInfo();
            // Position 5, the last of the list.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            //アマネ：ここで問題です！
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Amane, -1,
                "ここで問題です！");
            // SpeakH then a 0.1 second wait, so the player's answer is recorded right after it
            // without a key press.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            //ほたる：数えてない
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "数えてない");
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.B_One_Arcadia);  //BGM７：アーケード
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Amane);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            // Amane's area 12 list holds six positions, 0 to 5, and matches EnScenarioA12.Amn at
            // flat slot 14.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //人形おばけ
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Ngo list, the second area 12 list.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "人形おばけちゃん");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, -1,
                "ほたる、あまねみなかった？");  //人形：セリフ
            // A 0.2 second wait here, longer than the usual 0.1, before the player's SpeakH reply.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.2f);//0.2秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "さっきたいじした");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, -1,
                "まじかよ", "私がたおしたかったのに", "じんせい五十円だな");  //人形：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "おみせやさんやってるの？");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, 0,
                "ちがう、これは私が", "ようじゅつでつくった", "おばけやしき");  //人形：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);//0.1秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "・・・");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "えんにちのやたいだよね");  //ほたる：コメント
            // ObjData.ANM_END is passed as the int of a Speak step. This closes the int 0 set on
            // NameEObj.Ngo earlier in the entry without a separate AddAction.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, ObjData.ANM_END,
                "おばけやしきで", "なっとくしとけ");  //人形：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "石すくいって何？");        //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, 0,
                "きんぎょすくいの感じで", "プールの中の石をすくう", "１回百円じんせい２回分");  //人形：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Ngo);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "それ、すくえるの？");      //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.2f);//0.2秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, ObjData.ANM_END,
                "じんせいすくわれてほしい");  //人形：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, -1,
                "あたまつけっぱなしだと", "重くない？");  //人形：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Ngo);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "外したことないから", "わからない");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "おそくなるとあまねが", "しんぱいするから", "はやめにうちにかえってね");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Ngo, 0,
                "アイルビーバック");        //人形：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Second area 12 list, EnScenarioA12.Ngo at flat slot 15.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------１２
        else if (AreaCtrlProc.AreaNumLocal == 16)
        {
            //----------
            //サメバトルしよう
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Position 0 of the Dmk01 list in area 16, which grants equipment and then ends in the
            // battle.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "サメバトルしよう");//ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // The Player's int 3 on this Speak is closed by the AddAction(NameEObj.Player,
            // ObjData.ANM_END) after the key wait. The same open-and-close pair repeats for the
            // second exclamation below.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3,
                "サメバトル！？");                  //ほたる：驚き
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);       //静止

            evNow.AddAction();//静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, 0,
                "このシャークギアで", "サメをしょうかんするの");  //ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Dmk01);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, 3,
                "シャークギア！？");                  //ほたる：驚き
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);       //静止

            evNow.AddAction(NameEObj.Player);    //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "１つあげるね");        //ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Dmk01);                        //待機中
            // GetEq with id 7, then the sound and the narration, the same reward order as in areas
            // 3 and 11.
            evNow.AddControl(EventCtrlProc.Controls.GetEq, 7);   //ベルト取得
            evNow.AddCreateSE(EvSECtrl.NameSE.getEq);               //決定音演出
            evNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Player, -1,
                "そうび「しょうかんの書」を手に入れた");//演出用ボディ：ベルトGET
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            //ダンメモ：サメバトル開始の合図
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            // Position 1 runs the countdown once. Each count is recorded as two Speak steps
            // followed by a single key wait.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "サメバトル開始の合図は", "レディ、シャーク、ゴーだよ");  //ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Dmk01);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "かんぜんにりかいした");    //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "レディ・・・");            //ダンメモ：セリフ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "レディ・・・");            //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "シャーク");                //ダンメモ：セリフ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "シャーク");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "ゴー！");                  //ダンメモ：セリフ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ゴー！");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // Battles in areas 16 and 17 use BGMPlayerCtrl.Bgms.Niziwokakerumai, while areas 9 and
            // 12 use B_One_Arcadia.
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.Niziwokakerumai);  //BGM変更
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Dmk01);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 2 repeats the countdown of position 1 without its preamble and also ends in
            // the battle.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "レディ・・・");            //ダンメモ：セリフ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "レディ・・・");            //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "シャーク");                //ダンメモ：セリフ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "シャーク");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "ゴー！");                  //ダンメモ：セリフ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ゴー！");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.Niziwokakerumai);  //BGM変更
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Dmk01);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 3, the first Dmk01 entry without a boss start. The area 16 event in
            // SetEventData passes 3 to SetSceProIndex for NameEObj.Dmk01, which points just past
            // the battle openers at positions 0 to 2.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "サメバトルは", "けだまちゃんが考えた", "ふんいきだけの遊びだよ");//ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Dmk01);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "わかるー");              //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            // MoveChar to NameEObj.Kdm mid-entry brings Kdm in for its single line. Kdm's int 1 is
            // closed by the ANM_END step before the entry ends.
            evNow.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Kdm);  //カメラ移動＋

            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, 1,
                "バレましたわー");  //けだま：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Kdm, ObjData.ANM_END);         //待機中
            scenarioInfo.Add(evNow);

            //----------
            //ダンメモ：上にいるサメはラブカだよ
            //ほたる：ラブカ？
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "上にいる大きいサメは", "ラブカだよ");  //ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Dmk01);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "ラブちゃんだよ", "よろしくね");        //ラブカ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rbk);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ラブちゃん！");           //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "かわいい系マスコットを", "目指しているよ");         //ラブカ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rbk);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "かわいい系？！");            //ダンメモ：驚き
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, 3,
                "かわいい系？！");            //ほたる：驚き
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "ダメかな？");              //ラブカ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);      //アニメーション終了
            evNow.AddAction(NameEObj.Rbk);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ダメじゃないよ", "ギリギリかわいいよ");          //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "宇宙一ギリギリかわいいよ");      //ダンメモ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Dmk01);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "やったー");                //ラブカ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            // Three Speak steps recorded back to back with one key wait, so three objects' lines
            // are recorded together.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "宇宙一ギリギリかわいい！");      //ダンメモ：コメント
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "宇宙一ギリギリかわいい！");  //ほたる：コメント
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "宇宙一ギリギリかわいい！");    //ラブカ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "宇宙一ギリギリかわいい！");      //ダンメモ：コメント
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "宇宙一ギリギリかわいい！");  //ほたる：コメント
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "宇宙一ギリギリかわいい！");    //ラブカ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "宇宙一ギリギリかわいいって", "宇宙二ギリギリかわいいと", "どっちがかわいいの？");      //ラブカ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "宇宙二！");              //ダンメモ：コメント
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "宇宙二！");          //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "ラブちゃんをサメバトルの", "マスコットにするのはどうかな？");//ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            evNow.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Kdm);  //カメラ移動＋
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, 1,
                "コモン召喚枠では小さい方ですし", "よろしくてよー");                    //けだま：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction();                                      //待機中
            // MoveChar to NameEObj.Rbk is recorded before Kdm's ANM_END step, so the camera change
            // comes first and Kdm's int step is closed after it.
            evNow.AddCamera(EventCtrlProc.Cameras.MoveChar, NameEObj.Rbk);  //カメラ移動＋
            evNow.AddAction(NameEObj.Kdm, ObjData.ANM_END);         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "やったー");                  //ラブカ：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Dmk01, -1,
                "ラブちゃん先生の今後のかつやくに", "ごきたいください");//ダンメモ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Dmk01);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Rbk, -1,
                "きたいしてね");                    //ラブカ：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Rbk);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "最終回っぽい！");              //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // First area 16 list, with nine positions 0 to 8, matching EnScenarioA16.Dmk01 at flat
            // slot 16. The next list is started right after this append.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
            scenarioInfo = new List<EventCtrlProc.EventInfo>();
            //----------
            //けだま
            evNow = new EventCtrlProc.EventInfo();
            // Kdm entries record no camera step.
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, -1,
                "そのしょうかんの書は", "さしあげますわー");  //けだま：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Kdm);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "いいの？");                     //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, 1,
                "熱いサメバトルを", "見せてもらった", "お礼ですわー");  //けだま：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Kdm, ObjData.ANM_END);         //待機中
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, -1,
                "今度しょうかんの書の", "電子版が出るらしいですわ");        //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Kdm);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ぎじゅつかくしん！");            //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, -1,
                "異界に呼びかけなくても", "お家の３Ｄプリンターから", "出てくるんですの");//異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Kdm);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "なんか思ってたのとちがう");          //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, -1,
                "この道の先を進むと", "おばけ山駅に通じる", "通路にたどり着きますわー"); //けだま：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, -1,
                "スーパーゆきおんなちゃん", "サカバンバスピスすき？");      //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Kdm);                          //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "サバ缶すき");                    //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Kdm, -1,
                "連れて行ってあげたいのですが", "ざんねんながらどこにいるか", "わからないんですの");      //異界人：セリフ
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.2f);//0.2秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "そっかー");              //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Second area 16 list, EnScenarioA16.Kdm at flat slot 17.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========

            //----------
            //作りまちがえ
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Start of the Usa06 list, the last in area 16.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "作り方をまちがえた", "ユキウサギちゃん");      //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "サカバンバスピスだよ");      //作りまちがえ％：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Usa06);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "おいしいよね、サバ缶");          //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "ちょっとちがう");          //作りまちがえ％：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "イベントの進め方によっては", "出会えないボスもいるんだって");//作りまちがえ％：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "でも、ボスが出てきたら", "代わりに退場させられる", "キャラもいるんだって");//作りまちがえ％：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Usa06);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "さかなばすぴすちゃん", "たいじょうさせられるの？");        //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "サカバンバスピスは", "大昔に退場させられてるよ");  //作りまちがえ％：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "ボスのヒントおしえて");      //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "ヒントはサメだよ");      //作りまちがえ％：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Usa06);                        //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, -1,
                "サメ、そこら中にいる");      //ほたる：
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "山なのに？");              //作りまちがえ％：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Usa06, -1,
                "もっとたくさんパーツがあれば", "アノマロカリスになれるかな？");
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Third area 16 list, EnScenarioA16.Usa06 at flat slot 18.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------１６
        else if (AreaCtrlProc.AreaNumLocal == 17)
        {
            //----------
            //しず
            scenarioInfo = new List<EventCtrlProc.EventInfo>();

            // Position 0 of the Sizu list, the only list for area 17, at flat slot 19.
            evNow = new EventCtrlProc.EventInfo();
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "ほたる、おばけ山で", "あばれてまわるのをやめなさい");  //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "地面の下のおばけたちが", "うるさいって言ってきてるの");  //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sizu);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "たぶんわたしじゃないよ", "わたしのそっくりさんだよ");  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "私が聞いた話だと", "スーパーゆきおんなって", "名乗っていたそうよ");  //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sizu);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.SpeakH, NameEObj.Player, 3,
                "しまった！");              //ほたる：驚き
            // A 0.2 second wait before Sizu's reply. The player's int 3 is closed by an ANM_END
            // step after the next key wait.
            evNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.2f);//0.2秒待つ
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "おとなしく帰りなさい");    //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player, ObjData.ANM_END);      //アニメーション終了
            evNow.AddAction();                                      //静止
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "もう少しだけあそぶ");      //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "それなら", "私が遊んであげるから", "負けたら帰るのよ？");  //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sizu);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "わたしが勝ったら？");      //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Player);                       //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "地面の下のおばけの方に", "帰ってもらうわ");  //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sizu);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "・・・");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "やったー");                //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            // The save value and Sizu's progress index are set to 1, then the stage 3 update for
            // StageData03.AREA_WESTGATE is recorded, then both are set back to 0. All of this
            // comes before the battle steps. The area update is the only step recorded while those
            // values are 1. Keep the three groups in this order when editing, so that the values
            // left for the battle are 0 and 0.
            evNow.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 1);    //イベントデータ修正
            evNow.AddControl(EventCtrlProc.Controls.SetSceProIndex, NameEObj.Sizu, 1);    //シナリオ進行修正＋
            evNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, StageData03.AREA_WESTGATE);  //行動：ステージデータ修正
            evNow.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 0);    //イベントデータ修正
            evNow.AddControl(EventCtrlProc.Controls.SetSceProIndex, NameEObj.Sizu, 0);    //シナリオ進行修正＋
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.Niziwokakerumai);  //BGM変更
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Sizu);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 1, a short rematch opener.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "・・・なんでよ");          //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sizu);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "かつまでやる");            //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.Niziwokakerumai);  //BGM変更
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Sizu);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 2 is a bare rematch: BGM change and boss start only.
            evNow.AddControl(EventCtrlProc.Controls.ChangeBGM, BGMPlayerCtrl.Bgms.Niziwokakerumai);  //BGM変更
            evNow.AddBoss(EventCtrlProc.Bosss.Start, NameEObj.Sizu);//ボス台詞から戦闘準備
            scenarioInfo.Add(evNow);

            //----------
            evNow = new EventCtrlProc.EventInfo();
            // Position 3, which the area 17 event in SetEventData selects by passing 3 to
            // SetSceProIndex for NameEObj.Sizu. It has no boss step.
            evNow.AddCamera(EventCtrlProc.Cameras.Zoom);    //カメラ拡大
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Player, -1,
                "かった");                  //ほたる：コメント
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            evNow.AddAction(NameEObj.Sizu);                         //待機中
            evNow.AddAction(EventCtrlProc.Msgs.Speak, NameEObj.Sizu, -1,
                "よかったわね");            //しず：セリフ
            evNow.AddControl(EventCtrlProc.Controls.KeyInput);      //キー入力待ち
            scenarioInfo.Add(evNow);

            // Single area 17 list with four positions, 0 to 3.
            EventListAll.ListScenarioInfo.Add(scenarioInfo);    //ロード用
                                                                //==========
        }//----------１７
    }
    //会話がないイベント
    private static void SetEventData()
    {
        // Reused across the exclusive branches, so at most one EventInfo is added per call. Areas
        // other than 9, 12, 16 and 17 add nothing to EventListAll.ListEventInfo. Nothing in this
        // class clears that list or ListScenarioInfo, so calling UpdateData twice without clearing
        // them elsewhere appends a second copy.
        EventCtrlProc.EventInfo eventInfoNow;
        //----------
        if (AreaCtrlProc.AreaNumLocal == 9)
        {
            //----------
            //魔女戦後
            eventInfoNow = new EventCtrlProc.EventInfo();
            // Common opening of all four events in this method: a 0.1 second wait, a Player step
            // with int 0, a 1.127 second wait, then ANM_END for Player. The four blocks repeat the
            // same numbers, so changing the timing means editing each one.
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            eventInfoNow.AddAction(NameEObj.Player, 0);         //ギミック演出
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 1.127f);   //1.127秒待つ < 演出の長さ
            eventInfoNow.AddAction(NameEObj.Player, ObjData.ANM_END);           //ギミック演出終了
            // The save value and Mjo's progress index are both set to 5. Position 5 of the Mjo
            // list is the first entry without a boss start, just past the five battle openers.
            eventInfoNow.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 5);    //イベントデータ修正
            eventInfoNow.AddControl(EventCtrlProc.Controls.SetSceProIndex, NameEObj.Mjo, 5);    //シナリオ進行修正＋
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            // Stage 2 update for StageData02.AREA_INU, recorded as the last step after a further
            // 0.1 second wait.
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, StageData02.AREA_INU); //ステージデータ修正？
            EventListAll.ListEventInfo.Add(eventInfoNow);
            //----------
        }else if(AreaCtrlProc.AreaNumLocal == 12)
        {
            //----------
            //おまけ終了
            eventInfoNow = new EventCtrlProc.EventInfo();
            // Area 12 event: the same opening, then save value 6 and no SetSceProIndex. Areas 9,
            // 16 and 17 instead set both to the same number.
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            eventInfoNow.AddAction(NameEObj.Player, 0);         //ギミック演出
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 1.127f);   //1.127秒待つ < 演出の長さ
            eventInfoNow.AddAction(NameEObj.Player, ObjData.ANM_END);           //ギミック演出終了
            eventInfoNow.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 6); //イベントデータ修正
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            // Closing narration attributed to NameEObj.Camera with three strings, recorded before
            // the run of area updates.
            eventInfoNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1,
                "こうしておまけボスは去った", "SUPERゆきおんなちゃん", "おまけステージ（完）");
            //おまけ解除
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_BOSS);    //解放：ボス前
            //おばけ山解除
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, StageData01.AREA_HOME);      //解放：マンション
            // Stage 1 updates for four areas in a row, after the stage 5 boss area. The whole run
            // of updates across stages 5, 1, 2 and 3 sits between the narration and the first key
            // wait.
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, StageData01.AREA_BF_YKD);    //解放：岩窟谷＞中央
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, StageData01.AREA_KAMA);      //解放：鎌倉
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage1, StageData01.AREA_YKD);       //解放：山北
            //ステージ２解除
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, StageData02.AREA_HOME);      //解放：家
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage2, StageData02.AREA_END);       //解放：湖
            //ミミック後解除
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage3, StageData03.AREA_BOSS);      //解放：ボス前
            // Two key waits with a second narration between them, so the event needs two key
            // presses to finish after the updates.
            eventInfoNow.AddControl(EventCtrlProc.Controls.KeyInput);
            eventInfoNow.AddAction(EventCtrlProc.Msgs.Narration, NameEObj.Camera, -1,
                "もう一度このエリアに来ると・・・");
            eventInfoNow.AddControl(EventCtrlProc.Controls.KeyInput);
            EventListAll.ListEventInfo.Add(eventInfoNow);
            //----------
        }
        else if (AreaCtrlProc.AreaNumLocal == 16)
        {
            //----------
            //サメバトル
            eventInfoNow = new EventCtrlProc.EventInfo();
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            eventInfoNow.AddAction(NameEObj.Player, 0);         //ギミック演出
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 1.127f);   //1.127秒待つ < 演出の長さ
            eventInfoNow.AddAction(NameEObj.Player, ObjData.ANM_END);           //ギミック演出終了
            // The save value and Dmk01's progress index are both set to 3, matching position 3 of
            // the Dmk01 list, the first entry there without a boss start.
            eventInfoNow.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 3);    //イベントデータ修正
            eventInfoNow.AddControl(EventCtrlProc.Controls.SetSceProIndex, NameEObj.Dmk01, 3);    //シナリオ進行修正＋
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            // Stage 4 update for StageData04.AREA_CENTER, the only stage 4 update in this file,
            // recorded last.
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage4, StageData04.AREA_CENTER);//ステージデータ修正？
            EventListAll.ListEventInfo.Add(eventInfoNow);
            //----------
        }
        else if (AreaCtrlProc.AreaNumLocal == 17)
        {
            //----------
            //しず戦後
            //----------
            eventInfoNow = new EventCtrlProc.EventInfo();
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            eventInfoNow.AddAction(NameEObj.Player, 0);         //ギミック演出
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 1.127f);   //1.127秒待つ < 演出の長さ
            eventInfoNow.AddAction(NameEObj.Player, ObjData.ANM_END);           //ギミック演出終了
            // The save value and Sizu's progress index are both set to 3, matching position 3 of
            // the Sizu list, the one with no boss step.
            eventInfoNow.AddControl(EventCtrlProc.Controls.SetSaveVal, 0, 3);    //イベントデータ修正
            eventInfoNow.AddControl(EventCtrlProc.Controls.SetSceProIndex, NameEObj.Sizu, 3);    //シナリオ進行修正＋
            //おまけ解除
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_BOSS);    //解放：ボス前
            eventInfoNow.AddControl(EventCtrlProc.Controls.UpdateAreaSel, GameInfo.SNum.Stage5, StageData05.AREA_DMK);    //解放：サメバトル
            eventInfoNow.AddControl(EventCtrlProc.Controls.TimeWait, 0.1f);    //0.1秒待つ
            EventListAll.ListEventInfo.Add(eventInfoNow);
            //----------
        }
    }

    //シナリオセーブデータをクリアする
    public static void ClearSvDataSc()
    {
        // The setter is private, so only this class can leave the property null. The check still
        // guards against that before Count is read.
        if (ListSvValSc == null) { ListSvValSc = new List<int>(); }

        // Brings the list to exactly SaveDataCtrl.MAX_COL_SC zeros by one of three routes, chosen
        // by the current Count. The slots GetIndexSv computes from these enums run from 0 to 19,
        // the last being EnScenarioA17.Sizu. The constant therefore has to be at least 20 for
        // every member to have a slot.
        if (ListSvValSc.Count == 0)
        {
            //空っぽなら
            for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
            {
                // Empty list, which is also the state before any clear or load: it grows from zero
                // to MAX_COL_SC entries, all 0.
                ListSvValSc.Add(0);
            }
        }
        else if (ListSvValSc.Count == SaveDataCtrl.MAX_COL_SC)
        {
            //そのままつかえるなら
            for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
            {
                // Already the right size: zeroed in place. The List object stays the same, so any
                // reference taken earlier from ListSvValSc sees the zeros.
                ListSvValSc[i] = 0;
            }
        }
        else
        {
            //後片付けしてから
            ListSvValSc.Clear();
            // Wrong size: the old list is emptied and then replaced by a new object. Code still
            // holding the old reference keeps an empty list, and indexing it throws. Only a fresh
            // read of ListSvValSc reaches the new one.
            ListSvValSc = null;
            ListSvValSc = new List<int>();

            for (int i = 0; i < SaveDataCtrl.MAX_COL_SC; i++)
            {
                // Fills the replacement list the same way as the empty case, so all three routes
                // end with MAX_COL_SC zeros.
                ListSvValSc.Add(0);
            }
        }
    }
    //シナリオ記録を読込
    public static void SetSvDataSc(List<int> scList)
    {
        //空のリストにしてから
        ClearSvDataSc();

        // ClearSvDataSc has already run, so the list now holds MAX_COL_SC zeros and any earlier
        // values are gone. A null scList would throw NullReferenceException on the next line,
        // after that wipe.
        int count = ListSvValSc.Count;

        // Both branches set count to the smaller of the two lengths. With a 20-slot list, a
        // 12-element scList copies 12 values and leaves 8 zeros, and a 25-element one copies 20
        // and drops the last 5. Equal lengths keep the full count.
        if (scList.Count < ListSvValSc.Count)
        {
            count = scList.Count;
        }
        else if (scList.Count > ListSvValSc.Count)
        {
            count = ListSvValSc.Count;
        }

        for (int i = 0; i < count; i++)
        {
            // Copies by position, so each saved number lands on the flat slot it came from. That
            // only lines up with GetIndexSv if the enums have the same sizes and order as when the
            // data was written.
            ListSvValSc[i] = scList[i];
        }
    }


    //=========================================================================================
    //列挙
    //=========================================================================================

    //シナリオ用の列挙子
    public enum EnScenarioA02
    {
        /// <summary>
        /// Member order is slot order: Amn 0, Usa04 1, NCO 2, at flat slots 0 to 2. The order also
        /// matches the three area 2 lists appended in SetScenarioData.
        /// </summary>
        Amn,//アマネ
        Usa04,//たまごおすし
        NCO//ナイトクローラー
    }
    public enum EnScenarioA03
    {
        /// <summary>
        /// Sole member, at flat slot 3.
        /// </summary>
        Mmk//ミミック
    }
    public enum EnScenarioA07
    {
        /// <summary>
        /// Flat slots 4 to 6, in the same order as the area 7 lists.
        /// </summary>
        Mdn,//マドンナ
        Usa05,//ウサギ
        Nb//大なべ
    }
    public enum EnScenarioA09
    {
        /// <summary>
        /// Flat slots 7 and 8; Mjo's slot and list come first.
        /// </summary>
        Mjo,//魔女
        Rga//レア宝箱
    }
    public enum EnScenarioA11
    {
        /// <summary>
        /// Flat slots 9 to 13. Zmk, at 11, is the slot the area 9 rare box entry writes.
        /// </summary>
        Mdn,//マドンナ
        Smr,//そむりえおばけ
        Zmk,//人面花
        Sru,//しろうねり
        Inu//スープ異界人
    }
    public enum EnScenarioA12
    {
        /// <summary>
        /// Flat slots 14 and 15.
        /// </summary>
        Amn,//アマネ
        Ngo//人形おばけ
    }
    public enum EnScenarioA16
    {
        /// <summary>
        /// Flat slots 16 to 18.
        /// </summary>
        Dmk01,//ダンメモ
        Kdm,//けだま
        Usa06//作りまちがえ
    }
    /// <summary>
    /// Last group: GetIndexSv has no comparison that adds its size, because no later area follows.
    /// A new area after 17 would need its own enum and a new comparison adding this enum's length.
    /// </summary>
    public enum EnScenarioA17
    {
        /// <summary>
        /// Sole member, at flat slot 19, the highest slot any enum here produces.
        /// </summary>
        Sizu
    }
    //イベント用の列挙子　

    //ボス戦体験イベント用
    public enum EnEventA09
    {
        /// <summary>
        /// Each event enum holds one member at value 0. The four enums name areas 9, 12, 16 and 17,
        /// the same four areas for which SetEventData records one event each.
        /// </summary>
        WinBoss
    }
    public enum EnEventA12
    {
        WinBoss
    }
    public enum EnEventA16
    {
        WinBoss
    }
    public enum EnEventA17
    {
        WinBoss
    }
}
