/*
 * Shared Unity enemy AI. A subclass calls one of the Init overloads once with its tuning data.
 * Init fetches the sibling movement, attack and player-seek components, records the home position
 * and facing, and enters the starting tactic. Each frame UpdateEx runs player detection on a timer
 * and counts down the damage and return-home timers. While the player is not found, it drives
 * patrolling or returning home. WorkNormal and WorkAttck handle running, attacking and stagger.
 * Every tactic change goes through SetTactics, which also sets the collision layer and AiMove.
 */
using UnityEngine;

public class EnemyBase : MonoBehaviour
{
    //各種コンポーネント
    protected EnemyCtrl enemyCtrl;

    /// <summary>
    /// Filled by Init through GetComponent; objWStdRun is null-checked before runner setup and
    /// before the run-off calls.
    /// </summary>
    protected ObjData objData;
    protected ObjPLSeek objPLSeek;
    protected ObjWStdRun objWStdRun;
    protected ObjWAtk objWAtk;

    //基本データ
    protected BasicInfo BasicData;
    /// <summary>
    /// Read-only tuning data; with the shorter constructors OffsetYPL stays 0 and FindData may be
    /// null.
    /// </summary>
    public class BasicInfo
    {
        //被弾時の無敵時間
        public float TimeAnmDmg { get; private set; }

        //走りの情報
        public float ForceRun { get; private set; }

        public float SpeedMaxRun { get; private set; }

        public float OffsetYPL { get; private set; }

        /// <summary>
        /// When null, UpdateEx never calls CheckSituation, so this enemy never detects the player
        /// by itself.
        /// </summary>
        public FindInfo FindData { get; private set; }

        //基本データセット
        public BasicInfo(float _TimeAnmDmg,
        float _ForceRun, float _SpeedMaxRun, float _OffsetYPL, FindInfo _FindData)
        {
            TimeAnmDmg = _TimeAnmDmg;
            ForceRun = _ForceRun;
            SpeedMaxRun = _SpeedMaxRun;
            OffsetYPL = _OffsetYPL;
            FindData = _FindData;
        }
        public BasicInfo(float _TimeAnmDmg,
        float _ForceRun, float _SpeedMaxRun, FindInfo _FindData)
        {
            TimeAnmDmg = _TimeAnmDmg;
            ForceRun = _ForceRun;
            SpeedMaxRun = _SpeedMaxRun;
            FindData = _FindData;
        }
        public BasicInfo(float _TimeAnmDmg, float _ForceRun, float _SpeedMaxRun)
        {
            TimeAnmDmg = _TimeAnmDmg;
            ForceRun = _ForceRun;
            SpeedMaxRun = _SpeedMaxRun;
            FindData = null;
        }
    }

    //敵検索情報
    public class FindInfo
    {
        /// <summary>
        /// Forward and backward detection ranges; CheckSituation uses the War pair instead while
        /// enemyCtrl.FlagWarning is set.
        /// </summary>
        public float RangeF { get; private set; }
        public float RangeB { get; private set; }
        public float RangeFWar { get; private set; }
        public float RangeBWar { get; private set; }
        public FindInfo(
        float _RangeF, float _RangeB, float _RangeFWar, float _RangeBWar)
        {
            RangeF = _RangeF;
            RangeB = _RangeB;
            RangeFWar = _RangeFWar;
            RangeBWar = _RangeBWar;
        }
    }

    //移動情報
    protected enum EnMove { wait, move }
    /// <summary>
    /// Setting wait also turns the runner off so movement stops at once; setting move changes only
    /// the stored value, and writing AiMoveEnt directly skips the run-off.
    /// </summary>
    protected EnMove AiMove
    {
        get { return AiMoveEnt; }
        set
        {
            if (objWStdRun != null && value == EnMove.wait)
                objWStdRun.SetRunOff();
            AiMoveEnt = value;
        }
    }
    protected EnMove AiMoveEnt;
    //移動フラグセットのみ 次の更新でwaitに戻す予約
    protected bool flagSetRun;

    //待機型（S_Searchタイプ）の検索情報セット
    public class SearchInfo
    {
        /// <summary>
        /// TeimerWait counts down from TimeWait while waiting at a patrol end; a value of 0 or less
        /// means not waiting.
        /// </summary>
        private float TimeWait;//待ちモード時間
        private float TeimerWait;

        /// <summary>
        /// PosPlusMax is how far from the start x the patrol goes before waiting; FlagCheckLeft
        /// picks which side of the start is measured.
        /// </summary>
        public float PosPlusMax { get; private set; }
        public bool FlagCheckLeft { get; private set; }

        //基本データセット
        public SearchInfo(float _PosPlusMax, float _TimeWait)
        {
            PosPlusMax = _PosPlusMax;
            TimeWait = _TimeWait;

            TeimerWait = 0f;
        }
        public SearchInfo(float _PosPlusMax,
        float _TimeWait, bool _FlagCheckLeft)
        {
            PosPlusMax = _PosPlusMax;
            TimeWait = _TimeWait;

            TeimerWait = 0f;
            FlagCheckLeft = _FlagCheckLeft;
        }

        public void SetFlagCheckLeft(bool flagLeft)
        {
            FlagCheckLeft = flagLeft;
        }
        public void ClearTeimerWait()
        {
            TeimerWait = 0f;
        }
        public void StartTeimerWait()
        {
            TeimerWait = TimeWait;
        }

        //更新しているかしていないか。
        public bool UpdateTeimerWait()
        {
            // Returns true only on the frame the countdown crosses 0, and flips FlagCheckLeft so
            // the next leg is measured on the other side. With TimeWait 2 and steps of 0.5 s, the
            // timer reads 1.5, 1.0, 0.5, 0 and the fourth call returns true. It returns false when
            // not waiting.
            bool flagUpd = false;
            if (TeimerWait > 0f)
            {
                TeimerWait -= Time.deltaTime;
                if (TeimerWait <= 0f)
                {
                    FlagCheckLeft = !FlagCheckLeft;
                    flagUpd = true;
                }
            }

            return flagUpd;
        }
        public bool CheckWaitTimeOver()
        {
            // Also true before StartTeimerWait has ever run, because the timer starts at 0.
            if (TeimerWait <= 0f)
                return true;
            else
                return false;
        }
    }
    /// <summary>
    /// Null for enemies without a patrol; the S_Search branches check for it.
    /// </summary>
    private SearchInfo SearchData;

    //こっから通常の情報

    //行動戦略
    protected enum EnTactics
    {
        S_Search, S_Wait, S_RTB,
        B_Active = 100, B_Passive = 101, B_Leave = 102
    }
    //Bキャラと通常でStartの文言がかぶっちゃうので明示的に書いた。

    private EnTactics Tactics;
    /// <summary>
    /// Seconds left until SetTactics(S_RTB) fires in UpdateEx; 0 or less means nothing is reserved,
    /// and every SetTactics call resets it to 0.
    /// </summary>
    private float timeResRTB;//Reserve Return To Start Pos

    protected EnTactics GetTactics()
    {
        return Tactics;
    }
    //移動情報セット
    protected void SetTactics(EnTactics tct)
    {
        // The layer goes back to Enemy first, then S_RTB and B_Leave switch it to EnemyThr.
        // B_Active and B_Passive only get the layer reset and keep the current AiMove.
        Tactics = tct;
        SetLayer(NameLyr.Enemy);

        if (Tactics == EnTactics.S_RTB)
        {//開始地点への帰還
        SetLayer(NameLyr.EnemyThr);
            // Turns to face the start: to the right of it means face left, otherwise face right
            // (also when x is equal).
            if (transform.position.x > PosStart.x)
            {
                if (!objData.FlagLeft)
                    objData.SetTurn();
            }
            else
            {
                if (objData.FlagLeft)
                    objData.SetTurn();
            }
            AiMove = EnMove.move;
        }
        else if (Tactics == EnTactics.S_Search && SearchData != null)
        {
            // Starts the patrol fresh, with no wait pending, measuring toward the side the enemy
            // now faces.
            SearchData.ClearTeimerWait();
            SearchData.SetFlagCheckLeft(objData.FlagLeft);
            AiMove = EnMove.move;
        }
        else if (Tactics == EnTactics.S_Wait)
        {//待機
            AiMove = EnMove.wait;
        }
        else if (Tactics == EnTactics.B_Leave)
        {
        SetLayer(NameLyr.EnemyThr);
            objPLSeek.OrientedPlayerRe();
            AiMove = EnMove.move;
        }
        //ここの下で帰還予約キャンセル
        timeResRTB = 0f;
    }

    //開始地点に帰る準備。
    protected void ReserveRTB(float time)
    {
        // Counted down in UpdateEx; any later SetTactics call cancels the reservation.
        timeResRTB = time;
    }

    //開始地点のx座標と現在位置のx座標の差
    protected float GetDiffPosXStart()
    {
        return Mathf.Abs(PosStart.x - transform.position.x);
    }

    protected bool IsTurnStartPos()
    {
        // True when the start x lies ahead in the facing direction; being exactly on it gives
        // false.
        bool isBefore = false;

        if (!objData.FlagLeft)
        {
            if (transform.position.x < PosStart.x)
            {
                isBefore = true;
            }
        }
        else
        {
            if (transform.position.x > PosStart.x)
            {
                isBefore = true;
            }
        }

        return isBefore;
    }

    //開始時地点
    protected Vector2 PosStart;
    private bool flagStartLeft;//開始時の向いている方向

    protected void Init(BasicInfo _BasicData)
    {
        // Without search data the enemy starts in S_Wait and has no patrol.
        Init(_BasicData, null, EnTactics.S_Wait);
    }

    protected void Init(BasicInfo _BasicData, SearchInfo _SearchData)
    {
        // S_Search is the start tactic only when patrol data is given; CheckRTB later restores the
        // same tactic.
        EnTactics _TacticsStart = EnTactics.S_Wait;
        if (_SearchData != null)
            _TacticsStart = EnTactics.S_Search;

        Init(_BasicData, _SearchData, _TacticsStart);
    }

    private EnTactics TacticsStart;

    private void Init
    (BasicInfo _BasicData, SearchInfo _SearchData, EnTactics _TacticsStart)
    {
        // Components must be fetched before SetTactics, because it reads objData.
        TacticsStart = _TacticsStart;
        //データを受け取ります-----------------------------------------
        BasicData = _BasicData;
        SearchData = _SearchData;


        //コンポーネントのget・set
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objWStdRun = GetComponent<ObjWStdRun>();
        objWAtk = GetComponent<ObjWAtk>();


        if (objWStdRun != null)
            objWStdRun.Init(BasicData.ForceRun, BasicData.SpeedMaxRun, BasicData.OffsetYPL);

        SetTactics(TacticsStart);

        if (SearchData != null)
            SearchData.SetFlagCheckLeft(objData.FlagLeft);

        // The home x and facing that CheckRTB restores and CheckSearch patrols around.
        PosStart = transform.position;
        flagStartLeft = objData.FlagLeft;
    }

    //AI処理 _FlagUpdate:Update()内を通す
    public bool UpdateEx()
    {
        // Returns false only in the DontFight state, where every AI step is skipped.
        bool FlagUpdate = true;

        //問答無用でreturn false
        if (enemyCtrl.State == BasePECtrl.States.DontFight)
        {
            FlagUpdate = false;
            return FlagUpdate;
        }

        //フラグセットのみの場合、waitに戻す。
        //この関数はまだ執行中、処理は進む。
        CheckFlagSetRun();

        // Detection waits while TimerAct is positive; after a stagger TimerAct equals TimeAnmDmg,
        // so the player is not re-checked during the hit animation.
        if (TimerAct <= 0f)
        {
            if (BasicData.FindData != null)
            {
                CheckSituation();
            }
        }
        else
        {
            TimerAct -= Time.deltaTime;
        }

        //ダメージ後の無敵時間
        if (TimerDmg > 0f)
        {
            // Counts down the invincibility that WorkNormal and WorkAttck start on a stagger.
            TimerDmg -= Time.deltaTime;
        }

        //開始地点に戻る予約がある場合
        if (timeResRTB > 0f)
        {
            // A 1.5 s reservation at 60 frames per second fires on about the 90th frame.
            timeResRTB -= Time.deltaTime;
            if (timeResRTB <= 0f)
            {
                SetTactics(EnTactics.S_RTB);
            }
        }

        //プレイヤー補足していない状態は 敵行動戦略を 探す 戻る
        //プレイヤー補足時は 通常行動
        if (!enemyCtrl.FlagFindPL)
        {
            // Patrol and return run only while the player is not found.
            WorkSearch();
        }

        return FlagUpdate;
    }

    //プレイヤー補足状況
    protected enum Situations { UnConf, Lost, Conf, Find };
    /// <summary>
    /// Find and Lost mark the check on which the found flag changed; Conf and UnConf mean it stayed
    /// the same. The value is not updated while TimerAct is running.
    /// </summary>
    protected Situations Situation { get; private set; }

    private void CheckSituation()
    {
        // Kept so the new detection result can be compared with the previous one.
        bool flagBefore = enemyCtrl.FlagFindPL;
        float rangeF = BasicData.FindData.RangeF;
        float rangeB = BasicData.FindData.RangeB;

        if (enemyCtrl.FlagWarning)
        {
            rangeF = BasicData.FindData.RangeFWar;
            rangeB = BasicData.FindData.RangeBWar;
        }

        enemyCtrl.SetFlagFindPL(objPLSeek.CheckPlayerFind(rangeF, rangeB));

        if (enemyCtrl.FlagFindPL)
        {
            if (enemyCtrl.FlagFindPL != flagBefore)
                Situation = Situations.Find;
            else
                Situation = Situations.Conf;
        }
        else
        {
            if (enemyCtrl.FlagFindPL != flagBefore)
                Situation = Situations.Lost;
            else
                Situation = Situations.UnConf;
        }
    }

    protected void WorkSearch()
    {
        // S_Wait and the B_ tactics do nothing here.
        if (Tactics == EnTactics.S_Search && SearchData != null)//待機型＋通常行動
            CheckSearch();
        else if (Tactics == EnTactics.S_RTB)//戻る
            CheckRTB();
    }

    protected void WorkNormal()
    {
        // Consumes the stagger flag, stops, and pauses detection and damage for TimeAnmDmg.
        if (enemyCtrl.FlagStan)
        {
            enemyCtrl.SetFlagStanOff();
            AiMove = EnMove.wait;
            TimerAct = BasicData.TimeAnmDmg;
            TimerDmg = BasicData.TimeAnmDmg;
        }
        else
        {
            if (AiMove == EnMove.move)
            {
                objWStdRun.WorkStdRun(objData.FlagLR);
            }
        }
    }

    //攻撃関数 移動が止まるようならfalseを返す
    protected bool WorkAttck()
    {
        // Returns true when the attack has finished; a stagger returns false.
        bool flagAttackOver = false;

        if (enemyCtrl.FlagStan)
        {
            enemyCtrl.SetFlagStanOff();
            // A stagger cancels the attack and sets the state back to Normal.
            objWAtk.SetStan();
            enemyCtrl.SetState(BasePECtrl.States.Normal);
            TimerAct = BasicData.TimeAnmDmg;
            TimerDmg = BasicData.TimeAnmDmg;
        }
        else
        {
            // indexNextAttck must be set before this is called.
            flagAttackOver = objWAtk.WoakAtk(indexNextAttck);
            if (flagAttackOver)
            {
                enemyCtrl.SetState(BasePECtrl.States.Normal);
                // When the attack ends, a pending one-shot run is cancelled and any armor is
                // removed.
                CheckFlagSetRun();
                if (enemyCtrl.FlagArmor)
                    enemyCtrl.SetFlagArmor(false);
            }
        }

        return flagAttackOver;
    }

    protected void CheckFlagSetRun()
    {
        // flagSetRun asks for one run step; it is consumed at the next UpdateEx or when an attack
        // ends, which sets the enemy back to wait.
        if (flagSetRun)
        {
            flagSetRun = false;
            if (objWStdRun != null)
                objWStdRun.SetRunOff();
            AiMove = EnMove.wait;
        }
    }


    //こっから帰還系の話

    protected void SetShake(ObjShake.Impacts impact)
    {
        enemyCtrl.SetShake(impact);
    }

    protected int indexNextAttck;

    protected float TimerAct;//アクション制限
    protected float TimerDmg;//ダメージ制限

    public bool CheckRTB()
    {
        // Home counts as reached once the enemy is at or past the start x in its facing direction.
        // With the start at 5 and facing left, x 5.2 is not home and x 4.9 is. On arrival the
        // enemy turns back to its start facing and takes its start tactic again.
        bool backHome = false;
        if (!objData.FlagLeft)
        {
            if (transform.position.x >= PosStart.x)
            {
                backHome = true;
            }
        }
        else
        {
            if (transform.position.x <= PosStart.x)
            {
                backHome = true;
            }
        }

        if (backHome)
        {
            if (flagStartLeft != objData.FlagLeft)
                objData.SetTurn();
            SetTactics(TacticsStart);
        }
        return backHome;
    }

    //待機型の巡回処理
    private void CheckSearch()
    {
        // Outside a wait it checks whether the patrol end has been reached. With the start at 0,
        // PosPlusMax 3 and FlagCheckLeft true, x = -3.1 gives diffX 3.1 ≥ 3, so the enemy waits.
        // When the wait ends, it turns and moves again.
        if (SearchData.CheckWaitTimeOver())
        {
            float diffX = transform.position.x - PosStart.x;
            if (SearchData.FlagCheckLeft)
                diffX = -diffX;

            //巡回の端に着いたら待ちモード
            if (diffX >= SearchData.PosPlusMax)
            {
                SearchData.StartTeimerWait();
                AiMove = EnMove.wait;
            }
        }
        else if (SearchData.UpdateTeimerWait())
        {
            objData.SetTurn();
            AiMove = EnMove.move;
        }
    }

    //ダウン中・演出中はレイヤーを変えない
    private void SetLayer(int lyr)
    {
        // lyr is one of the NameLyr values.
        if (gameObject.layer != NameLyr.EnemyDnf && gameObject.layer != NameLyr.Picture)
            gameObject.layer = lyr;
    }
}
