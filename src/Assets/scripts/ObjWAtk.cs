/*
 * Runs scripted attack sequences for a player or enemy character. Each AtkInfo is a list of
 * AtkAction commands, and WoakAtk is called repeatedly with an index to read and carry out those
 * commands one after another until a wait, the end of the list, a cancel or a stun. The commands
 * drive the Animator and Rigidbody2D, spawn effects, sounds and pictures, forward state flags to
 * the player or enemy controller, and change gauges. Init must run first because it caches every
 * component the commands use. Spawned effects are kept in listEfc so that later commands or a stun
 * can end them, and one static serial counter numbers the effects of every instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ObjWAtk : MonoBehaviour
{
    public bool IsPlayer = false;
    /// <summary>
    /// Static, so one counter is shared by every ObjWAtk instance and by GetNewEfcSNum; it starts
    /// at 1.
    /// </summary>
    static uint sEfcSNumIndex = 1;

    List<AtkInfo> listAtkInfo = new List<AtkInfo>();
    public List<AtkInfo> ListAtkInfo
    {
        get { return listAtkInfo; }
        set { listAtkInfo = value; }
    }

    /// <summary>
    /// Assigning uint.MaxValue stores 1 instead, so the stored counter wraps from MaxValue-1 to 1
    /// and never holds MaxValue or 0.
    /// </summary>
    public static uint SEfcSNumIndex
    {
        get { return sEfcSNumIndex; ; }
        set
        {
            if (value == uint.MaxValue) { sEfcSNumIndex = 1; }
            else { sEfcSNumIndex = value; }
        }
    }

    /// <summary>
    /// None means the sequence can't be cancelled. A setCancel command can make it Possible,
    /// SetCansel turns Possible into Cancel, and Cancel makes WoakAtkLocal report the sequence
    /// finished.
    /// </summary>
    public enum StateCancels
    {
        None, Possible, Cancel
    }

    /// <summary>
    /// Reset to None whenever a sequence starts fresh or a stun is consumed.
    /// </summary>
    ObjWAtk.StateCancels stateCancel;

    Rigidbody2D rigid2D;
    Animator animator;
    ObjData objData;
    EnemyCtrl enemyCtrl;
    PlayerCtrl playerCtrl;
    CmrCtrl cmrCtrl;
    InspiProc inspiProc;
    DgBarProc dgBarProc;
    SdwCtrl sdwCtrl;

    /// <summary>
    /// Effects spawned by CreateEfc; destroyed ones compare equal to null under Unity's operator
    /// and are pruned by ClearListEfc.
    /// </summary>
    List<GameObject> listEfc = new List<GameObject>();
    /// <summary>
    /// True means the next WoakAtk call with a valid index starts its sequence from the first
    /// command.
    /// </summary>
    bool flagEnd = true;
    public bool flagCancel
    {
        get { return stateCancel == StateCancels.Cancel; }
    }

    /// <summary>
    /// stan is set by SetStan, or by a state command with stan, and aborts the running sequence on
    /// the next WoakAtk; armor, barrier and through come from state commands.
    /// </summary>
    public enum State
    {
        none,
        stan,
        armor,
        barrier,
        through
    }

    /// <summary>
    /// The last state set by a state command or SetStan; WoakAtk only checks it for stan.
    /// </summary>
    State atkState;

    /// <summary>
    /// The numbers in the trailing comments are the enum's implicit values. For setGravity,
    /// decValDanger and healHP the value travels in TimeWait, set through the (float, Kinds)
    /// constructor.
    /// </summary>
    public enum Kinds
    {
        anm,                    //0
        wait,                   //1
        efc,                    //2
        move,                   //3
        setPos,                 // 4
        se,                     // 5
        state,                  // 6
        pict,                   //7
        waitCmr,                //8
        setInspiDec,            //9
        setInspiAdd,            //10
        clearEfc,               //11
        shake,                  //12
        decValDanger,           //13
        setDangerDec,           //14
        swdOffset,              //15
        setGravity,             //16
        setCancel,              //17
        healHP                  //18
    }

    /// <summary>
    /// Seconds left before the next command is read; each call while it is positive subtracts
    /// Time.deltaTime.
    /// </summary>
    float timerWait = 0.0f;
    /// <summary>
    /// Only when true does a consumed stun put gravityScale back to gravityDefault.
    /// </summary>
    bool useGravity = false;
    float gravityDefault = 0;

    /// <summary>
    /// Overloads without a gravity value leave useGravity false; the two-argument overload turns it
    /// on.
    /// </summary>
    public void Init()
    {
        Init(null);
    }
    public void Init(SdwCtrl _sdwCtrl)
    {
        Init(_sdwCtrl, false,0);
    }

    public void Init(SdwCtrl _sdwCtrl,float _gravityDefault)
    {
        Init(_sdwCtrl,true, _gravityDefault);
    }

    /// <summary>
    /// Caches components. The player branch also finds the main camera's CmrCtrl and the GameProc
    /// on the tagged game controller, so for enemies cmrCtrl, inspiProc, dgBarProc and playerCtrl
    /// stay null, and for players enemyCtrl stays null.
    /// </summary>
    public void Init(SdwCtrl _sdwCtrl,bool _useGravity, float _gravityDefault)
    {
        useGravity = _useGravity;
        gravityDefault = _gravityDefault;
        rigid2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();

        if (IsPlayer) { 
            playerCtrl = GetComponent<PlayerCtrl>();
            cmrCtrl = Camera.main.gameObject.GetComponent<CmrCtrl>();

            GameObject goGameCtrl = GameObject.FindGameObjectWithTag(NameTag.GameController);
            inspiProc = goGameCtrl.GetComponent<GameProc>().GetInspiProc();
            dgBarProc = playerCtrl.getDgBarProc();
        }
        else {
            enemyCtrl = GetComponent<EnemyCtrl>();
        }

        sdwCtrl = _sdwCtrl;
    }

    /// <summary>
    /// Marks the sequence as ended and clears the state, so the next WoakAtk starts its list from
    /// the beginning.
    /// </summary>
    public void WoakAtkPre()
    {
        atkState = State.none;
        flagEnd = true;
    }

    public bool WoakAtk(int index)
    {
        int countChain = 0;
        return WoakAtk(index, ref countChain);
    }

    /// <summary>
    /// Returns true once the sequence is over. A pending stun is consumed first: it clears the
    /// state and cancel, restores gravity and reports the end without running any command. A valid
    /// index runs commands, resetting first if the last run had ended. Any other index reports the
    /// end at once. For example, after an end, a call with index 2 resets list 2 and raises
    /// countChain from 0 to 1; later calls during the same run leave it alone.
    /// </summary>
    public bool WoakAtk( int index,ref int countChain)
    {
        bool flagEnd_ = false;
        if (atkState == State.stan)
        {
            atkState = State.none;
            stateCancel = StateCancels.None;
            if (useGravity && rigid2D.gravityScale != gravityDefault)
            {
                rigid2D.gravityScale = gravityDefault;
            }
            flagEnd = true;
            flagEnd_ = true;
        }
        else if (index >= 0 && index < ListAtkInfo.Count)
        {
            //状態に変化があったらリセットする
            if (flagEnd)
            {
                flagEnd = false;

                // Both flags false, so no effect is ended here; destroyed entries are only pruned
                // from listEfc.
                ClearListEfc(false,false);

                stateCancel = StateCancels.None;
                int indexN = index;
                // A left-facing character uses the entry after the requested one, so the list at
                // index+1 must exist whenever FlagLeftPlus1 is set. ReadAtkAct repeats the same
                // redirect, so the reset and the reads hit the same list.
                if (ListAtkInfo[indexN].FlagLeftPlus1 && objData.FlagLR == ObjData.FLAG_LEFT)
                {
                    indexN = index + 1;
                }
                ListAtkInfo[indexN].ResetAction();
                atkState = State.none;
                timerWait = 0.0f;
                countChain++;
            }
            // Storing the result makes the next call after a finished run restart the sequence
            // instead of reading past the end.
            flagEnd_ = WoakAtkLocal(index);
            flagEnd = flagEnd_;
        }
        else
        {
            flagEnd_ = true;
        }

        return flagEnd_;
    }

    /// <summary>
    /// actの実行
    /// </summary>
    /// <returns></returns>
    bool WoakAtkLocal(int index)
    {
        bool flagEnd_ = false;


        // Commands run back to back in one call until a wait or the end of the list. For example,
        // with anm, efc, wait 0.3, move: the first call plays the animation, spawns the effect,
        // sets the timer to 0.3 and returns false. Later calls count the timer down. The first
        // call that finds it at or below zero reads move, then gets null and returns true.
        if (timerWait <= 0.0f)
        { //待ち時間がなくなったら
            bool flagEnd2 = false;
            AtkAction atkAction;
            while (!flagEnd2)
            {
                //行動を読み取る
                atkAction = ReadAtkAct(index);

                if (atkAction != null)
                {   //何かしらのアクションがあったら
                    if (atkAction.Kind == Kinds.anm)
                    {   //アニメーションなら
                        
                        animator.SetInteger(AnmTrg.AtkInt, atkAction.AnmNum);
                        animator.SetTrigger(AnmTrg.AtkTrigger);
                    }
                    else if (atkAction.Kind == Kinds.wait)
                    {   //待機なら
                        timerWait = atkAction.TimeWait;
                        flagEnd2 = true;
                    }
                    else if (atkAction.Kind == Kinds.efc)
                    {
                        if (atkAction.Kind == Kinds.efc)
                        {   //アクションエフェクトなら
                            CreateEfc(atkAction);
                        }
                    }
                    else if (atkAction.Kind == Kinds.move)
                    {   //慣性移動
                        // The x component is multiplied by FlagLR so the same command mirrors for
                        // either facing; y is used as is.
                        rigid2D.velocity = new Vector2(atkAction.InitV.x * objData.FlagLR, atkAction.InitV.y);
                    }
                    else if (atkAction.Kind == Kinds.setPos)
                    {        //x,yの移動
                        // The position shift is applied only while GameInfo.State is Game; in
                        // other states the command is read and skipped.
                        if (GameInfo.State == GameInfo.States.Game)
                        {
                            transform.position = new Vector3(
                                transform.position.x + (atkAction.InitV.x * objData.FlagLR),
                                transform.position.y + atkAction.InitV.y, transform.position.z);
                        }
                    }
                    else if (atkAction.Kind == Kinds.se)
                    {   //SE系
                        atkAction.SetSE(transform.parent);
                    }
                    else if (atkAction.Kind == Kinds.state)
                    {    //状態系
                        SetState(atkAction.StateVal, atkAction.FlagStateON);
                    }
                    else if (atkAction.Kind == Kinds.pict)
                    {   //絵表示系
                        atkAction.SetPict(transform, objData.FlagLR == ObjData.FLAG_LEFT);
                    }
                    else if (atkAction.Kind == Kinds.waitCmr)
                    {    //カメラの移動を止める
                        if (GameInfo.State == GameInfo.States.Game)
                            cmrCtrl.SetWaitPLock(atkAction.TimeWait);
                    }
                    else if (atkAction.Kind == Kinds.setInspiDec)
                    {   //開放値の減少係数を設定
                        inspiProc.SetDecKeisu(atkAction.SIDec.ValKeisu, atkAction.SIDec.TimeUse);
                    }
                    else if (atkAction.Kind == Kinds.setDangerDec)
                    {   //危険ゲージの減少係数を設定
                        dgBarProc.SetDecKeisu(atkAction.SIDec.ValKeisu, atkAction.SIDec.TimeUse);
                    }
                    else if (atkAction.Kind == Kinds.setInspiAdd)
                    {   //開放値の加算
                        // The sign of ValKeisu picks increase or decrease and the magnitude is
                        // passed. A value of zero goes to DecInspi(0).
                        float flVal = Mathf.Abs(atkAction.SIDec.ValKeisu);
                        if (atkAction.SIDec.ValKeisu > 0)
                        { inspiProc.IncInspi(flVal); }
                        else { inspiProc.DecInspi(flVal); }
                    }
                    else if (atkAction.Kind == Kinds.shake)
                    { //自身を揺らす
                        if (IsPlayer)
                        {
                            playerCtrl.SetShake(atkAction.ShakeImpact);
                        }
                        else
                        {
                            enemyCtrl.SetShake(atkAction.ShakeImpact);
                        }
                    }
                    else if (atkAction.Kind == Kinds.clearEfc)
                    {    //出したエフェクトを消す
                        ClearEfc();
                    }
                    else if (atkAction.Kind == Kinds.decValDanger)
                    {   //危険ゲージの加算値を下げ。効果減少
                        // The subtraction only happens while ValDanger is positive, but it is not
                        // clamped. For example, 0.5 minus 2 leaves -1.5.
                        if (GameInfo.ValDanger > 0)
                        {
                            GameInfo.ValDanger -= atkAction.TimeWait;
                        }
                    }
                    else if (atkAction.Kind == Kinds.swdOffset)
                    {   //影のオフセットを変更
                        if (sdwCtrl != null)
                        {
                            sdwCtrl.SetOneTimeOffsetX(objData, atkAction.EfcOffset.x, atkAction.EfcOffset.y);

                        }
                    }
                    else if (atkAction.Kind == Kinds.setGravity)
                    {   //重力を変更
                        // Holds until another setGravity or until a consumed stun restores
                        // gravityDefault when useGravity is on.
                        rigid2D.gravityScale = atkAction.TimeWait;
                    }
                    else if (atkAction.Kind == Kinds.setCancel)
                    {
                        // Commands that set Cancel end the sequence in this same call through the
                        // check below.
                        stateCancel = atkAction.stateCancel;
                    }
                    else if (atkAction.Kind == Kinds.healHP)
                    {
                        // HP回復
                        if (enemyCtrl != null)
                        {
                            // The heal amount is negated for DecHp; on a player enemyCtrl is null
                            // and the command does nothing.
                            enemyCtrl.DecHp(-atkAction.TimeWait);
                        }
                    }

                }
                else
                {   //アクション終了
                    flagEnd_ = true;
                    break;
                }
            }
        }
        else //待ち時間減らし処理
        { timerWait -= Time.deltaTime; }

        // Checked on every call, including calls that only count down the wait, so a cancel ends
        // the sequence mid-wait.
        if (stateCancel == StateCancels.Cancel)
        {
            flagEnd_ = true;
        }

        return flagEnd_;
    }

    /// <summary>
    /// アクションを読み込み
    /// </summary>
    /// <returns></returns>
    AtkAction ReadAtkAct(int index)
    {
        AtkAction atkAct = null;

        // Returns null both for an index out of range and for a list that has run out;
        // WoakAtkLocal treats either as the end.
        if (index >= 0 && index < listAtkInfo.Count)
        {   //インデックスが範囲内だったら
                int indexN = index;
            if (ListAtkInfo[index].FlagLeftPlus1 && objData.FlagLR == ObjData.FLAG_LEFT)
            {       //左向き限定
                indexN = index + 1;
            }
            atkAct = ListAtkInfo[indexN].ReadAction();
        }

        return atkAct;
    }

    /// <summary>
    /// エフェクトを作成する
    /// </summary>
    /// <returns>作ったゲームオブジェクト</returns>
    /// <param name="act">生成に必要なパラメータ</param>
    public GameObject CreateEfc(AtkAction act)
    {
        // The effect is parented to this object's parent, not to this object. A collision-type
        // effect gets its velocity with x mirrored; the other type is set up without a velocity.
        GameObject newGO =
            Instantiate<GameObject>(act.EfcGO, transform.parent);

        if (act.EfcTypeColl)
        {
            act.InitEfc(newGO.GetComponent<EfcCollCtrl>(), objData.FlagLR, this.gameObject);
        }
        else
        {
            act.InitEfc(newGO.GetComponent<EfcPermCtrl>(), objData.FlagLR, this.gameObject);
        }

        // For example, at position (2, 1) with offset (0.5, 0.3) and FlagLR -1, x is 1.5 and y is
        // 1.3, or 0.3 when EfcPosYConst is set.
        float posY = transform.position.y + act.EfcOffset.y;
        if (act.EfcPosYConst)
        {
            posY = act.EfcOffset.y;
        }
        float posX = transform.position.x + (act.EfcOffset.x * objData.FlagLR);
        newGO.transform.position =
            new Vector3(posX, posY, transform.position.z);

        EfcData efcData = newGO.GetComponent<EfcData>();
        // The prefix increment goes through the property setter, so the wrap rule applies here.
        efcData.SetSNum(++SEfcSNumIndex);
        listEfc.Add(newGO);

        // Players gain inspi worth half the effect's DamageHp for each spawned effect.
        if (IsPlayer)
        { playerCtrl.IncInspi(efcData.DamageHp / 2f); }

        return newGO;
    }

    /// <summary>
    /// Ends only the effects that follow their master and marks the stun. The running sequence is
    /// dropped on the next WoakAtk call, not here.
    /// </summary>
    public void SetStan()
    {
        ClearListEfc(false,true);
        atkState = State.stan;
    }

    public void ClearEfc()
    {
        ClearListEfc(true,false);
    }

    /// <summary>
    /// With endEfc every effect not yet ended is ended; otherwise, with endFolEfc, only those with
    /// FlagFollowMaster are ended. With both false, entries are only pruned. Ended effects stay in
    /// the list until they are destroyed.
    /// </summary>
    void ClearListEfc(bool endEfc,bool endFolEfc)
    {
        for (int i = 0; i < listEfc.Count; ++i)
        {
            if (listEfc[i] != null)
            {
                if (endEfc)
                {
                    EfcData efcData = listEfc[i].GetComponent<EfcData>();
                    if (!efcData.FlagEnd)
                    {
                        efcData.EndEffect();
                    }
                }
                else if(endFolEfc) {
                    EfcData efcData = listEfc[i].GetComponent<EfcData>();
                    if (efcData.FlagFollowMaster)
                    {
                        efcData.EndEffect();
                    }
                }
            }
            else
            {
                // The post-decrement keeps i on the element that moved into the removed slot.
                listEfc.RemoveAt(i--);
            }
        }
    }

    /// <summary>
    /// 状態を変更する
    /// </summary>
    /// <param name="stateVal"></param>
    /// <param name="flagStateON"></param>
    void SetState(State stateVal,bool flagStateON)
    {
        if (IsPlayer)
        {
            if (stateVal == State.armor)
            { playerCtrl.SetFlagArmor(flagStateON); }
            else if (stateVal == State.barrier)
            { playerCtrl.SetFlagBarrier(flagStateON); }
            else if (stateVal == State.through )
            { playerCtrl.SetFlagThrough(flagStateON); }
        }
        else
        {   //EnemyCtrlに対応
            if (stateVal == State.armor)
            { enemyCtrl.SetFlagArmor(flagStateON); }
            else if (stateVal == State.barrier)
            { enemyCtrl.SetFlagBarrier(flagStateON); }
            else if (stateVal == State.through)
            { enemyCtrl.SetFlagThrough(flagStateON); }
        }

        if (flagStateON) { atkState = stateVal; }
        else { atkState = State.none; }
    }

    /// <summary>
    /// Uses the same shared counter and wrap rule as CreateEfc, so serials from both paths don't
    /// repeat until the counter wraps.
    /// </summary>
    public uint GetNewEfcSNum()
    {
        SEfcSNumIndex++;
        return SEfcSNumIndex;
    }

    /// <summary>
    /// No range check: index must be a valid position in ListAtkInfo.
    /// </summary>
    public bool ChackWaitChainAnm(int index)
    {
        return ListAtkInfo[index].FlagWaitChainAnm;
    }

    //キャンセル判定をする
    public void SetCansel()
    {
        if (stateCancel == StateCancels.Possible)
        {
            stateCancel = StateCancels.Cancel;
        }
    }

    /// <summary>
    /// Overrides the cancel state directly, without the Possible check.
    /// </summary>
    public void SetStateCancel(StateCancels _stateCancel)
    {
        stateCancel = _stateCancel;
    }

    /// <summary>
    /// A command list with a read cursor. readIndex persists across calls and goes back to 0 only
    /// through ResetAction, so one list can't be read by two sequences at once.
    /// </summary>
    public class AtkInfo
    {
        List<AtkAction> listAction = new List<AtkAction>();
        int readIndex;
        public List<AtkAction> ListAction
        {
            get { return listAction; }
            set { listAction = value; }
        }

        /// <summary>
        /// Both flags can only be switched on, never back off.
        /// </summary>
        public bool FlagWaitChainAnm { get; private set; }
        public void SetFlagWaitChainAnm()
        {
            FlagWaitChainAnm = true;
        }

        /// <summary>
        /// When set, a left-facing character reads the next entry of ListAtkInfo instead of this
        /// one.
        /// </summary>
        public bool FlagLeftPlus1 { get; private set; }
        public void SetFlagLeftPlus1()
        {
            FlagLeftPlus1 = true;
        }

        /// <summary>
        /// 行動情報を読み込んで行動させる。readIndexが足りなかったらnullを返す
        /// </summary>
        /// <returns>読みだした値。nullだったら終了サイン</returns>
        public AtkAction ReadAction()
        {
            AtkAction atkAct = null;

            if (readIndex < ListAction.Count)
            {
                atkAct = ListAction[readIndex];
                ++readIndex;
            }

            return atkAct;
        }

        /// <summary>
        /// 行動順番をリセット
        /// </summary>
        public void ResetAction()
        {
            readIndex = 0;
        }

    }

    /// <summary>
    /// 行動情報を保存する
    /// </summary>
    public class AtkAction
    {
        /// <summary>
        /// 動く種類
        /// </summary>
        public Kinds Kind { get; private set; }

        /// <summary>
        /// アニメーション番号（再生中）
        /// </summary>
        public int AnmNum { get; private set; }

        /// <summary>
        /// 保持値（待機時間など、開発途上）
        /// （慣性移動はx,yに分ける）
        /// </summary>
        public float TimeWait { get; private set; }

        #region エフェクト情報
        /// <summary>
        /// プレハブデータ
        /// </summary>
        public GameObject EfcGO { get; private set; }

        /// <summary>
        /// キャラクターの場所から見たエフェクトのX軸上のオフセット
        /// </summary>
        public Vector2 EfcOffset { get; private set; }

        /// <summary>
        /// エフェクトの情報
        /// </summary>
        public EfcData.EfcInfo EfcInfo { get; private set; }

        /// <summary>
        /// エフェクトの発射速度
        /// </summary>
        public Vector2 EfcVelocity { get; private set; }


        /// <summary>
        /// エフェクトの種類
        /// 衝突判定のタイプを使用するか（コンストラクタ参照）
        /// True:自オブジェクトを起点に移動するエフェクトを生成
        /// False:自信の位置にエフェクトを配置
        /// </summary>
        public bool EfcTypeColl { get; private set; }

        /// <summary>
        /// エフェクトのY方向の位置を固定するか
        /// </summary>
        public bool EfcPosYConst { get; private set; }

        #endregion
        /// <summary>
        /// 慣性移動情報
        /// </summary>
        public Vector2 InitV { get; private set; }

        /// <summary>
        /// setStateで使用
        /// </summary>
        public State StateVal { get; private set; }
        /// <summary>
        /// セットするステート。SetStateかUnSetStateかを判別
        /// </summary>
        public bool FlagStateON { get; private set; }

        /// <summary>
        /// 絵の設定情報
        /// </summary>
        public PictData.PictInfo PictInfoSetting { get; private set; }

        /// <summary>
        /// 先頭値　「開放値係数設定値」　2では
        /// 後続値　「開放値係数設定値」「減少係数」
        /// </summary>
        public AtkActionInspi SIDec { get; private set; }

        /// <summary>
        /// Passed to SetShake on the player or enemy controller for shake commands.
        /// </summary>
        public ObjShake.Impacts ShakeImpact { get; private set; }

        /// <summary>
        /// Value given to stateCancel by setCancel commands.
        /// </summary>
        public StateCancels stateCancel { get; private set; }


        /// <summary>
        /// アニメーションを再生する命令
        /// </summary>
        /// <param name="_AnmNum">アニメーション番号</param>
        public AtkAction(int _AnmNum)
        {   // アニメーション
            // Each constructor sets Kind, and only the fields its Kind uses; the others keep their
            // defaults.
            AnmNum = _AnmNum;
            Kind = Kinds.anm;
        }

        /// <summary>
        /// 待機命令
        /// </summary>
        /// <param name="_TimeWait">待機時間</param>
        public AtkAction(float _TimeWait)
        {   // ウエイト
            TimeWait = _TimeWait;
            Kind = Kinds.wait;
        }

        /// <summary>
        /// エフェクト生成命令（慣性移動なし）
        /// </summary>
        /// <param name="_EfcGO">エフェクト設定するプレハブ</param>
        /// <param name="_EfcOffset">エフェクト設置時のオフセット</param>
        /// <param name="_EfcInfo">エフェクトの情報</param>
        public AtkAction(GameObject _EfcGO, Vector2 _EfcOffset, EfcData.EfcInfo _EfcInfo)
        {   // エフェクト
            // Without a velocity the effect uses the EfcPermCtrl path in CreateEfc.
            SetEfc(_EfcGO, _EfcOffset, _EfcInfo, Vector2.zero);
            EfcTypeColl = false;
        }

        /// <summary>
        /// エフェクト生成命令（慣性移動あり）
        /// </summary>
        /// <param name="_EfcGO">エフェクト設定するプレハブ</param>
        /// <param name="_EfcOffset">エフェクト設置時のオフセット</param>
        /// <param name="_EfcInfo">エフェクトの情報</param>
        /// <param name="_EfcVelocity">エフェクトの発射速度</param>
        public AtkAction(GameObject _EfcGO, Vector2 _EfcOffset, EfcData.EfcInfo _EfcInfo,Vector2 _EfcVelocity)
        {   // エフェクト
            // With a velocity the effect uses the EfcCollCtrl path and gets its velocity through
            // InitEfc.
            SetEfc(_EfcGO, _EfcOffset, _EfcInfo, _EfcVelocity);
            EfcTypeColl = true;
        }

        /// <summary>
        /// 慣性移動命令
        /// </summary>
        /// <param name="_InitV"></param>
        /// <param name="_Kinds"></param>
        public AtkAction(Vector2 _InitV,Kinds _Kinds)
        {   //初速度の設定
            // Used for move (InitV becomes the velocity) and setPos (InitV becomes the position
            // shift); x is mirrored by facing in both.
            InitV = _InitV;
            Kind = _Kinds;
        }

        /// <summary>
        /// エフェクト生成タイプが音声再生のとき
        /// </summary>
        /// <param name="_SeGO"></param>
        public AtkAction(GameObject _SeGO)
        {
            // The sound prefab is kept in EfcGO and instantiated by SetSE.
            EfcGO = _SeGO;
            Kind = Kinds.se;
        }

        /// <summary>
        /// 状態変更命令
        /// </summary>
        /// <param name="_StateVal"></param>
        /// <param name="_FlagStateON"></param>
        public AtkAction(State _StateVal, bool _FlagStateON)
        {
            StateVal = _StateVal;
            FlagStateON = _FlagStateON;
            Kind = Kinds.state;
        } 

        /// <summary>
        /// 絵ゲームオブジェクトを表示する
        /// </summary>
        /// <param name="_PictGO">絵のゲームオブジェクト</param>
        /// <param name="_PictInfoSetting"></param>
        public AtkAction(GameObject _PictGO,PictData.PictInfo _PictInfoSetting)
        {
            EfcGO = _PictGO;
            PictInfoSetting = _PictInfoSetting;
            Kind = Kinds.pict;
        }

        /// <summary>
        /// ウエイト時間を設定する
        /// </summary>
        /// <param name="_TimeWait"></param>
        /// <param name="_Kinds"></param>
        public AtkAction(float _TimeWait,Kinds _Kinds)
        {
            // Used for kinds whose single value lives in TimeWait, such as setGravity,
            // decValDanger, healHP and waitCmr.
            TimeWait = _TimeWait;
            Kind = _Kinds;
        }

        /// <summary>
        /// 開放値係数、減少係数を設定する
        /// </summary>
        /// <param name="_SIDec"></param>
        public AtkAction(AtkActionInspi _SIDec)
        {
            // The Work value picks which gauge command this becomes.
            SIDec = _SIDec;
            if (SIDec.Work == AtkActionInspi.Works.DecKeisu)
            {
                Kind = Kinds.setInspiDec;
            }
            else if(SIDec.Work == AtkActionInspi.Works.Add)
            {
                Kind = Kinds.setInspiAdd;
            }
            else if (SIDec.Work == AtkActionInspi.Works.DangerKeisu)
            {
                Kind = Kinds.setDangerDec;
            }
        }

        public AtkAction(ObjShake.Impacts _ShakeImpact)
        {
            ShakeImpact = _ShakeImpact;
            Kind = Kinds.shake;
        }

        /// <summary>
        /// Packs the two values into EfcOffset, which is passed as x and y to
        /// SdwCtrl.SetOneTimeOffsetX.
        /// </summary>
        public AtkAction(float offset, float timeClear)
        {
            EfcOffset = new Vector2(offset, timeClear);
            Kind = Kinds.swdOffset;
        }

        public AtkAction(StateCancels _stateCancel)
        {
            stateCancel = _stateCancel;
            Kind = Kinds.setCancel;
        }

        /// <summary>
        /// エフェクトのクリアコマンド
        /// </summary>
        public AtkAction()
        {
            // Ends every tracked effect that hasn't ended yet, through ClearEfc.
            Kind = Kinds.clearEfc;
        }

        /// <summary>
        /// エフェクト用の情報を設定する
        /// </summary>
        /// <param name="_EfcGO"></param>
        /// <param name="_EfcOffset"></param>
        /// <param name="_EfcInfo"></param>
        /// <param name="_EfcVelocity"></param>
        void SetEfc(GameObject _EfcGO, Vector2 _EfcOffset, EfcData.EfcInfo _EfcInfo, Vector2 _EfcVelocity)
        {
            EfcGO = _EfcGO;
            EfcOffset = _EfcOffset;
            EfcInfo = _EfcInfo;
            EfcVelocity = _EfcVelocity;
            Kind = Kinds.efc;
        }


        /// <summary>
        /// Mirrors the x velocity by facing before handing it to the collision effect together with
        /// the owner object.
        /// </summary>
        public void InitEfc(EfcCollCtrl eCollCtrl,float flagLR, GameObject myGo)
        {
            Vector2 v2Vel = new Vector2(EfcVelocity.x * flagLR,EfcVelocity.y);
            eCollCtrl.Init(EfcInfo, v2Vel, myGo);
        }

        /// <summary>
        /// flagLR is not used; a permanent effect gets only its info and owner.
        /// </summary>
        public void InitEfc(EfcPermCtrl ePermCtrl, float flagLR, GameObject myGo)
        {
            ePermCtrl.Init(EfcInfo,myGo);
        }

        /// <summary>
        /// SEのための再生
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public GameObject SetSE(Transform parent)
        {
            // Instantiated under the given parent; the caller in WoakAtkLocal ignores the returned
            // object.
            GameObject newGO =
                Instantiate<GameObject>(EfcGO, parent);

            return newGO;
        }

        /// <summary>
        /// 絵ゲームオブジェクトの生成
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="flagLeft"></param>
        /// <returns></returns>
        public GameObject SetPict(Transform parent,bool flagLeft)
        {
            GameObject newGO =
                Instantiate<GameObject>(EfcGO, parent);

            // The new picture object must carry a PictData component; it is told whether the
            // character faces left.
            newGO.GetComponent<PictData>().Init(PictInfoSetting, flagLeft);

            return newGO;
        }

        /// <summary>
        /// Makes CreateEfc use EfcOffset.y as an absolute Y instead of an offset from the
        /// character.
        /// </summary>
        public void SetEfcPosYConst()
        {
            EfcPosYConst = true;
        }
    }

    /// <summary>
    /// 開放値係数、減少係数などを含んだクラス
    /// </summary>
    public class AtkActionInspi
    {
        /// <summary>
        /// DecKeisu becomes setInspiDec, Add becomes setInspiAdd and DangerKeisu becomes
        /// setDangerDec.
        /// </summary>
        public enum Works
        {
            DecKeisu,Add, DangerKeisu
        }

        /// <summary>
        /// 何をするか
        /// </summary>
        public Works Work { get; private set; }

        /// <summary>
        /// 開放値の係数、危険値の係数
        /// </summary>
        public float ValKeisu { get; private set; }

        /// <summary>
        /// 係数を使用する時間
        /// </summary>
        public float TimeUse { get; private set; }

        /// <summary>
        /// 係数や減少を設定する時
        /// </summary>
        /// <param name="_Work"></param>
        /// <param name="_ValKeisu"></param>
        /// <param name="_TimeUse"></param>
        public AtkActionInspi(
            Works _Work,float _ValKeisu,float _TimeUse
            )
        {
            ValKeisu = _ValKeisu;
            TimeUse = _TimeUse;
            Work = _Work;
        }

        /// <summary>
        /// Leaves TimeUse at 0; the sign of the value decides whether inspi is increased or
        /// decreased.
        /// </summary>
        public AtkActionInspi(float _ValAdd)
        {
            ValKeisu = _ValAdd;
            Work = Works.Add;
        }

    }
}
