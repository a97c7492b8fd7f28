/*
 * Turns attack key presses into attack indices for the equipped weapon and feeds them to ObjWAtk.
 * Init must run first: it collects the key tables of twelve equipment components and appends every
 * attack they define to ObjWAtk.ListAtkInfo, telling each key table where its block starts. Each
 * frame, UpdateKeyTimer counts down three timers. SetAtkKeyDown either starts an attack through
 * SetNextAtk or buffers the press; WorkAtk runs the current attack and may open the chain window;
 * CheckAtkReserve turns a buffered press into the next attack. countChain, lastAtkKey, indexAttck
 * and the timers are the state these calls share.
 */
using UnityEngine;

//========================================================================
// [Equipment]各幻想武器の制御プロセス
// EqSYCtrlProc.cs
//========================================================================
public class EqSYCtrlProc : MonoBehaviour
{
    //----------------------------------
    // 型
    //----------------------------------
    public enum KeyActions      // キー動作
    {
        Down,       // 押す
        Press,      // 押し続ける
        Up,         // 離す
    }

    /// <summary>
    /// CheckKey1 puts Key1 and Key1AndF in the key-1 family and the rest in the key-2 family. The
    /// family picks ListAK1Info or ListAK2Info, and the AndF variants reach GetAtkSetMenu as a
    /// flag.
    /// </summary>
    public enum KeyAtks         // 攻撃キー
    {
        Key1,       // 攻撃とか、左クリック
        Key1AndF,   // 攻撃と回避とか
        Key2,       // 必殺技、右クリック
        Key2AndF,   // 必殺と回避とか
    }

    //----------------------------------
    // 定数
    //----------------------------------
    private readonly static float EQ_INPUT_TIME = 0.25f; // 装備を入力として受け取る時間

    /// <summary>
    /// Set by WorkAtk after a successful step. While it is positive, SetAtkKeyDown treats a repeat
    /// of lastAtkKey as continuing the chain.
    /// </summary>
    private readonly static float TIME_CHAIN_INPUT = 0.5f;  // 連撃の予約を受け取る時間

    //----------------------------------
    // フィールド
    //----------------------------------
    private ObjWAtk scObjWAtk;              // オブジェクト武器:攻撃アニメーター        
    private PlayerCtrl playerCtrl;          // プレイヤーキャラクターの制御
    private ObjWSpecial objWSpecial;        // オブジェクト武器:特殊機能

    private float timerKey1Input;   // 装備入力を受け取る時間を計る:キー１入力
    private float timerKey2Input;   // 装備入力を受け取る時間を計る:キー２入力

    private float timerChain;       // チェイン受付時間を計る
    /// <summary>
    /// Passed by ref to ObjWAtk.WoakAtk, which may change it, and passed to GetAtkSetMenu to choose
    /// the next attack. It is zeroed when the key family changes, when an AndF key restarts the
    /// chain, or when a chain is cleared.
    /// </summary>
    private int countChain;         // チェインした回数を数える
    /// <summary>
    /// Set by SetNextAtk and handed to ObjWAtk on every WorkAtk call until the next SetNextAtk.
    /// </summary>
    private int indexAttck;

    private bool flagWaitChainAnm;  // チェインによるアニメーション制御フラグ

    /// <summary>
    /// Set on every SetAtkKeyDown, even when the press is only buffered, and consumed by the next
    /// SetNextAtk.
    /// </summary>
    private bool flagShift;         // シフト攻撃フラグ

    // 攻撃情報：Key1
    private System.Collections.Generic.List<EqInfoBase.AtkKeyInfo> ListAK1Info
        = new System.Collections.Generic.List<EqInfoBase.AtkKeyInfo>();
    // 攻撃情報：Key2
    private System.Collections.Generic.List<EqInfoBase.AtkKeyInfo> ListAK2Info
        = new System.Collections.Generic.List<EqInfoBase.AtkKeyInfo>();
    
    // 装備情報
    private System.Collections.Generic.List<string> listEqInfo
        = new System.Collections.Generic.List<string>();
    public System.Collections.Generic.List<string> ListEqInfo
    {
        get { return listEqInfo; }
    }

    // 前回の攻撃ボタン
    public EqSYCtrlProc.KeyAtks lastAtkKey { get; private set; }

    //----------------------------------
    // メソッド：初期化 [Public]
    //----------------------------------
    public void Init(ObjWAtk _scObjWAtk, PlayerCtrl _PlayerCtrl, ObjWSpecial _objWSpecial)
    {
        // Must be called once before any other member, since they all rely on these references and
        // the filled lists. A second call would append the twelve key tables and every attack
        // entry again.
        scObjWAtk      = _scObjWAtk;
        playerCtrl     = _PlayerCtrl;
        objWSpecial    = _objWSpecial;

        // SetListAKeyInfo must come first, because InitAtkInfo indexes both lists by position.
        SetListAKeyInfo();
        InitAtkInfo();
    }

    // 攻撃情報キー１と２をセット
    private void SetListAKeyInfo()
    {
        // ハチの巣
        ListAK1Info.Add(EqSY00.AtkKey1Info);
        // EqSY00 to EqSY11 are added in the same order to both lists. That position is the value
        // GetAtkInfo looks up through SysData.GetEq1(), and InitAtkInfo visits the equipment in
        // this same order.
        ListAK2Info.Add(EqSY00.AtkKey2Info);
        // 福眼
        ListAK1Info.Add(EqSY01.AtkKey1Info);
        ListAK2Info.Add(EqSY01.AtkKey2Info);
        // 魔天の扉
        ListAK1Info.Add(EqSY02.AtkKey1Info);
        ListAK2Info.Add(EqSY02.AtkKey2Info);
        // 磁エノ軌跡
        ListAK1Info.Add(EqSY03.AtkKey1Info);
        ListAK2Info.Add(EqSY03.AtkKey2Info);
        // 飛翔
        ListAK1Info.Add(EqSY04.AtkKey1Info);
        ListAK2Info.Add(EqSY04.AtkKey2Info);
        // 星茶翁
        ListAK1Info.Add(EqSY05.AtkKey1Info);
        ListAK2Info.Add(EqSY05.AtkKey2Info);
        // 法命堂
        ListAK1Info.Add(EqSY06.AtkKey1Info);
        ListAK2Info.Add(EqSY06.AtkKey2Info);
        // 虎ノ刃
        ListAK1Info.Add(EqSY07.AtkKey1Info);
        ListAK2Info.Add(EqSY07.AtkKey2Info);
        // 猫又ノ爪
        ListAK1Info.Add(EqSY08.AtkKey1Info);
        ListAK2Info.Add(EqSY08.AtkKey2Info);
        // 餓鬼ノ堕チ
        ListAK1Info.Add(EqSY09.AtkKey1Info);
        ListAK2Info.Add(EqSY09.AtkKey2Info);
        // 業火ヶ牢閉
        ListAK1Info.Add(EqSY10.AtkKey1Info);
        ListAK2Info.Add(EqSY10.AtkKey2Info);
        // 境鏡
        ListAK1Info.Add(EqSY11.AtkKey1Info);
        ListAK2Info.Add(EqSY11.AtkKey2Info);
        
        return;
    }
        
    // 攻撃情報をセット
    private void InitAtkInfo()
    {
        // i walks the positions filled by SetListAKeyInfo. startAtkIndex counts the entries
        // appended so far. For example, if EqSY00 supplied 5 entries, both EqSY01 key tables get
        // start 5; EqSY11 then appends its 8 entries after its own start.
        int i = 0;
        int startAtkIndex = 0;

        //---------------
        // ハチの巣
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        // GetComponent returns null when this GameObject lacks the component, and the
        // GetListAtkInfo call then throws NullReferenceException. So every one of EqSY00 to EqSY11
        // must be attached here.
        EqSY00 EquipmentSY00 = GetComponent<EqSY00>();

        startAtkIndex += SetAtkInfo(EquipmentSY00.GetListAtkInfo());

        i++;

        //---------------
        // 福眼
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY01 EquipmentSY01 = GetComponent<EqSY01>();

        startAtkIndex += SetAtkInfo(EquipmentSY01.GetListAtkInfo());

        i++;

        //---------------
        // 魔天の扉
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY02 EquipmentSY02 = GetComponent<EqSY02>();

        startAtkIndex += SetAtkInfo(EquipmentSY02.GetListAtkInfo());

        i++;

        //---------------
        // 磁エノ軌跡
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY03 EquipmentSY03 = GetComponent<EqSY03>();

        startAtkIndex += SetAtkInfo(EquipmentSY03.GetListAtkInfo());

        i++;

        //---------------
        // 飛翔
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY04 EquipmentSY04 = GetComponent<EqSY04>();

        startAtkIndex += SetAtkInfo(EquipmentSY04.GetListAtkInfo());

        i++;

        //---------------
        // 星茶翁
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY05 EquipmentSY05 = GetComponent<EqSY05>();

        startAtkIndex += SetAtkInfo(EquipmentSY05.GetListAtkInfo());

        i++;

        //---------------
        // 法命堂
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY06 EquipmentSY06 = GetComponent<EqSY06>();

        startAtkIndex += SetAtkInfo(EquipmentSY06.GetListAtkInfo());

        i++;

        //---------------
        // 虎ノ刃
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY07 EquipmentSY07 = GetComponent<EqSY07>();

        startAtkIndex += SetAtkInfo(EquipmentSY07.GetListAtkInfo());

        i++;

        //---------------
        // 猫又ノ爪
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY08 EquipmentSY08 = GetComponent<EqSY08>();

        startAtkIndex += SetAtkInfo(EquipmentSY08.GetListAtkInfo());

        i++;

        //---------------
        // 餓鬼ノ堕チ
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY09 EquipmentSY09 = GetComponent<EqSY09>();

        startAtkIndex += SetAtkInfo(EquipmentSY09.GetListAtkInfo());

        i++;

        //---------------
        // 業火ヶ牢閉
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY10 EquipmentSY10 = GetComponent<EqSY10>();

        startAtkIndex += SetAtkInfo(EquipmentSY10.GetListAtkInfo());

        i++;

        //---------------
        // 境鏡
        //---------------
        ListAK1Info[i].SetIndexASM(startAtkIndex);
        ListAK2Info[i].SetIndexASM(startAtkIndex);

        EqSY11 EquipmentSY11 = GetComponent<EqSY11>();

        startAtkIndex += SetAtkInfo(EquipmentSY11.GetListAtkInfo());

        i++;

        return;
    }

    // 各装備で持っている攻撃情報を全部取得して、ObjWAtkにセット
    private int SetAtkInfo(System.Collections.Generic.List<ObjWAtk.AtkInfo> listAtkInfo)
    {
        // Appends the entries in list order and returns how many were added, which equals
        // listAtkInfo.Count. An empty list returns 0, so the next equipment starts at the same
        // index.
        int cnt = 0;

        foreach (ObjWAtk.AtkInfo atkInfo in listAtkInfo)
        {
            scObjWAtk.ListAtkInfo.Add(atkInfo);
            cnt++;
        }

        return cnt;
    }

    //----------------------------------
    // メソッド：キータイマー制御 [Public]
    //----------------------------------
    // キータイマー更新
    public void UpdateKeyTimer()
    {
        // A timer stops once it is no longer positive, so it can end slightly below zero: 0.25
        // with 0.1-second frames goes 0.15, 0.05, -0.05. Every check uses 0 < timer, so a negative
        // value reads as expired. This must be called every frame for the constants to act as
        // seconds.
        if (0 < timerKey1Input)
        {
            timerKey1Input -= Time.deltaTime;
        }

        if (0 < timerKey2Input)
        {
            timerKey2Input -= Time.deltaTime;
        }

        if (0 < timerChain)
        {
            timerChain -= Time.deltaTime;
        }
    }

    //----------------------------------
    // メソッド：攻撃動作開始とキータイマー制御 [Public]
    //----------------------------------
    // 通常状態なら攻撃を開始し、それ以外は予約だけ行う
    public bool SetAtkKeyDown(
        EqSYCtrlProc.KeyActions act, EqSYCtrlProc.KeyAtks key, bool stateIsNormal, bool shift)
    {
        // Returns true only when the attack starts now. Otherwise the press is kept for
        // EQ_INPUT_TIME so that CheckAtkReserve can act on it.
        bool res = false;
        flagShift = shift;

        if (stateIsNormal)
        {
            // Repeating the last key inside the chain window continues the chain and closes the
            // window. countChain keeps its value there, except that AndF keys restart at 0. Any
            // other key, or a press after the window has run out, restarts at 0.
            bool isSameAct = timerChain > 0 && lastAtkKey == key ? true : false;

            if (isSameAct)
            {
                timerChain = 0;

                if (key == KeyAtks.Key1AndF || key == KeyAtks.Key2AndF)
                {
                    countChain = 0;
                }
            }
            else
            {
                countChain = 0;
            }

            SetNextAtk(key);
            res = true;
        }
        else
        {
            // Setting one buffer timer clears the other, so only the latest press stays reserved.
            if (CheckKey1(key))
            {
                // 攻撃キー
                timerKey1Input = EQ_INPUT_TIME;
                timerKey2Input = 0f;
            }
            else
            {
                // 必殺キー
                timerKey2Input = EQ_INPUT_TIME;
                timerKey1Input = 0f;
            }
        }

        return res;
    }

    //----------------------------------
    // メソッド：攻撃動作制御 [Public]
    //----------------------------------
    public bool WorkAtk(bool flagOnFKey, bool flagStan)
    {
        // 不発していたら不発にする
        if (flagStan)
        {
            // SetStan is applied before WoakAtk, so this call's attack step already runs in that
            // state.
            scObjWAtk.SetStan();
        }

        bool res = scObjWAtk.WoakAtk(indexAttck, ref countChain);

        // The chain window opens only after a successful step with no player stop, no stun and no
        // buffered press. With a buffered press, CheckAtkReserve takes over instead.
        if (res && !GameInfo.PlayerStop && !flagStan && !CheckAtkReservePre())
        {
            // 攻撃チェイン受付時間を設定
            timerChain = TIME_CHAIN_INPUT;
        }

        return res;
    }

    // 攻撃動作終了後予約チェック：予約があるか
    public bool CheckAtkReservePre()
    {
        bool res = false;

        if (0 < timerKey1Input || 0 < timerKey2Input)
        {
            res = true;
        }

        return res;
    }

    // 攻撃動作終了後予約チェック：次の攻撃へ移る
    public bool CheckAtkReserve(bool flagOnFKey)
    {
        // The key-1 buffer is checked first, so key 1 wins when both timers are positive. Whether
        // the F key is held at this moment decides the AndF variant, not its state at the original
        // press.
        bool res = false;
        KeyAtks key = KeyAtks.Key1;

        if (0 < timerKey1Input)
        {
            key = flagOnFKey ? KeyAtks.Key1AndF : KeyAtks.Key1;

            // The chain restarts when the buffered family differs from lastAtkKey's family. It
            // also restarts when the AndF variant is used and the equipped weapon's AndFAtkIndex
            // is not NON_FKEY_COMB.
            if (!CheckKey1(lastAtkKey))
            {
                countChain = 0;
            }
            else if (key == KeyAtks.Key1AndF &&
                     GetAtkInfo(true).AndFAtkIndex != EqInfoBase.NON_FKEY_COMB)
            {
                countChain = 0;
            }

            res = true;
        }
        else if (0 < timerKey2Input)
        {
            key = flagOnFKey ? KeyAtks.Key2AndF : KeyAtks.Key2;

            if (CheckKey1(lastAtkKey))
            {
                countChain = 0;
            }
            else if (key == KeyAtks.Key2AndF &&
                     GetAtkInfo(false).AndFAtkIndex != EqInfoBase.NON_FKEY_COMB)
            {
                countChain = 0;
            }

            res = true;
        }
        
        if (res)
        {
            SetNextAtk(key);
        }

        return res;
    }

    // 次の攻撃へ進む
    private void SetNextAtk(KeyAtks key)
    {
        EqInfoBase.AtkKeyInfo atkKeyInfo = GetAtkInfo(CheckKey1(key));

        bool flagAndF = key == KeyAtks.Key1AndF || key == KeyAtks.Key2AndF ? true : false;

        // The equipped weapon's table maps the chain count, the AndF flag and the shift flag to
        // the index WorkAtk will run.
        indexAttck = atkKeyInfo.GetAtkSetMenu(countChain, flagAndF, flagShift);
        // Cached so that ClearChain and ClearChainStan know whether this attack waits on its chain
        // animation; EqSY11's F3b is one such entry.
        flagWaitChainAnm = scObjWAtk.ChackWaitChainAnm(indexAttck);

        // Shift applies to one attack only and starts ObjWSpecial's shift cooldown.
        if (flagShift)
        {
            flagShift = false;
            objWSpecial.SetCT(ObjWSpecial.TIME_CT_SHIFT_ATTCK);
        }

        lastAtkKey = key;
    }

    // 装備中の武器の攻撃情報をリストから探す
    private EqInfoBase.AtkKeyInfo GetAtkInfo(bool flagKey1)
    {
        // ボタンの種類で装備の武器情報を受け取る場所を指定する
        System.Collections.Generic.List<EqInfoBase.AtkKeyInfo> listAtkKeyInfo;

        // 参照するリストを攻撃キーで決める
        if (flagKey1)
        {
            listAtkKeyInfo = ListAK1Info;
        }
        else
        {
            listAtkKeyInfo = ListAK2Info;
        }

        // SysData.GetEq1() must be in 0 to 11, the twelve positions filled by SetListAKeyInfo, or
        // the list indexer throws ArgumentOutOfRangeException.
        return listAtkKeyInfo[SysData.GetEq1()];
    }

    // キー１系の攻撃キーか
    private bool CheckKey1(KeyAtks key)
    {
        return key == KeyAtks.Key1 || key == KeyAtks.Key1AndF;
    }

    //----------------------------------
    // メソッド：チェイン制御 [Public]
    //----------------------------------
    // チェインキャンセル
    public bool ClearChain(bool flagDmg)
    {
        // countChain is reset in every case. The window is closed, and true returned, only when a
        // chain-waiting attack has its window open and the player has left the Attck state or took
        // damage.
        bool res = false;
        countChain = 0;

        // チェイン攻撃アニメーション中
        if (flagWaitChainAnm && 0 < timerChain)
        {
            if (playerCtrl.State != BasePECtrl.States.Attck ||
                flagDmg)
            {
                timerChain = 0;
                res = true;
            }
        }

        return res;
    }

    // 被弾などせずパンチだけ止める
    public void ClearChainStan()
    {
        // Same reset as ClearChain, but it closes an open window of a chain-waiting attack
        // whatever the player state, and reports nothing.
        countChain = 0;

        // チェイン攻撃アニメーション中
        if (flagWaitChainAnm && 0 < timerChain)
        {
            timerChain = 0;
        }
    }

    // 前回の攻撃ボタンを取得
    public EqSYCtrlProc.KeyAtks GetShiftChainKey()
    {
        // Same value as the lastAtkKey property.
        return lastAtkKey;
    }

    /// <summary>
    /// True while the chain window opened by WorkAtk is still counting down.
    /// </summary>
    public bool CheckTimeChain()
    {
        return timerChain > 0 ? true : false;
    }
}
