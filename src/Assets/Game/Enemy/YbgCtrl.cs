/*
 * Runs one projectile-throwing enemy that is given zero run force and zero run speed. Start sets
 * up the shared EnemyBase parts, rolls the enemy's HP and registers three four-shot attack
 * sequences. Update then runs a per-frame state machine over Normal, Attck and Dodge. In Normal,
 * CheckAI picks the next attack from player distance, height and a random roll whenever
 * TimerResetNext has run out, then tries to start it through CheckSetAtk. Separately,
 * CheckMoveReAct may start a dodge every 0.1 seconds. When WorkAttck or WorkDog reports that it
 * has finished, EndAct puts the enemy back in Normal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class YbgCtrl : EnemyBase {

    #region Constant
    // 最大HP（25~35）
    static readonly float MAX_HP = 25;
    /// <summary>
    /// Start adds Random.Range(0, ADD_RAND_HP) to MAX_HP, so the rolled HP falls between 25 and 35.
    /// </summary>
    static readonly float ADD_RAND_HP = 10;

    static readonly float TIME_WARNING = 5;

    // ダメージモーション時間
    static readonly float TIME_ANM_DMG = 0.267f;

    // 犬追尾回避ステート時間
    static readonly float TIME_DOG = 0.517f;

    // 通常時ダッシュ移動最大速度
    static readonly float FORCE_RUN = 0.0f;
    /// <summary>
    /// Start passes both run values into BasicInfo, so the base movement gets zero run force and
    /// zero top run speed from this class.
    /// </summary>
    static readonly float SPEED_MAX_RUN = 0.0f;

    // 通常時プッシュ最大速度
    static readonly float SPEED_MAX_PUSH = 7.2000003f;

    // 射撃武器情報
    // 広角攻撃
    static readonly ElemAtk EA_01 = new ElemAtk(
        0,      // アニメーションインデックス
        0.617f, // アニメーション時間
        0.317f, // ヒット時点
        1.2f,   // 攻撃範囲最大
        7.5f,   // 攻撃範囲内角
        0.0f,   // 後隙
        new EfcData.EfcInfo(
            EfcData.attribute.cold,    // 属性
            ObjShake.Impacts.low,       // シェイク衝撃力
            new Vector2(1.0f, 0.0f),    // 吹っ飛ばし力
            19,                         // ダメージ
            EfcData.StopPwrs.none,       // スタン威力
            false                       // 設置可能兵器フラグ
        )
    );

    // 4方向攻撃
    static readonly ElemAtk EA_02 = new ElemAtk(
        0,      // アニメーションインデックス
        0.617f, // アニメーション時間
        0.317f, // ヒット時点
        0.8f,   // 攻撃範囲最大
        3.5f,   // 攻撃範囲内角
        0.0f,   // 後隙
        new EfcData.EfcInfo(
            EfcData.attribute.cold,    // 属性
            ObjShake.Impacts.low,       // シェイク衝撃力
            new Vector2(1.0f, 0.0f),    // 吹っ飛ばし力
            15,                         // ダメージ
            EfcData.StopPwrs.none,       // スタン威力
            false                       // 設置可能兵器フラグ
        )
    );

    // 上方攻撃
    static readonly ElemAtk EA_03 = new ElemAtk(
        0,      // アニメーションインデックス
        0.617f, // アニメーション時間
        0.317f, // ヒット時点
        1.0f,   // 攻撃範囲最大
        5.0f,   // 攻撃範囲内角
        0.0f,   // 後隙
        new EfcData.EfcInfo(
            EfcData.attribute.cold,    // 属性
            ObjShake.Impacts.low,       // シェイク衝撃力
            new Vector2(1.0f, 0.0f),    // 吹っ飛ばし力
            17,                         // ダメージ
            EfcData.StopPwrs.none,       // スタン威力
            false                       // 設置可能兵器フラグ
        )
    );

    // 射撃エフェクト発生位置
    static readonly List<Vector2> LIST_EFCV = new List<Vector2>
    {
        // EA_01
        new Vector2(-2.8f, 3.8f), 
        new Vector2(-1.4f, 4.0f), 
        new Vector2( 1.4f, 4.0f), 
        new Vector2( 2.8f, 3.8f),

        // EA_02
        new Vector2(-1.0f, 2.7f), 
        new Vector2(-0.5f, 3.0f), 
        new Vector2( 0.5f, 3.0f), 
        new Vector2( 1.0f, 2.7f),

        // EA_03
        new Vector2(-1.8f, 4.0f), 
        new Vector2(-0.9f, 4.2f), 
        new Vector2( 0.9f, 4.2f), 
        new Vector2( 1.8f, 4.0f)
    };

    #endregion

    /// <summary>
    /// These are the attack indices, listed in the same order that SetAtkInfo appends sequences to
    /// objWAtk.ListAtkInfo. indexNextAttck holds them cast to int, and CheckSetAtk returns false
    /// for any other value.
    /// </summary>
    enum EnAtkInd
    {
        wide,
        n4way,
        up,
    }

    public GameObject sdw;
    public GameObject efcYukiTama;

    private Rigidbody2D r2D = null;    //こやつの Rigibodyを貰ってくる

    /// <summary>
    /// This is the dodge component. Start configures it, and Update calls its WorkDog each frame
    /// while the state is Dodge.
    /// </summary>
    ObjWDogCrg objWDogCrg;
    /// <summary>
    /// Init(info) runs before the component and enemyCtrl setup. objWDogCrg.Init runs before
    /// SetElement, and objWAtk.Init runs before SetAtkInfo fills its attack list.
    /// </summary>
    new void Start()
    {
        enemyCtrl = GetComponent<EnemyCtrl>();

        BasicInfo info = new BasicInfo(TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN, new FindInfo(World.SIZE_MAP3P4, World.SIZE_MAP3P4, World.SIZE_1MAP, World.SIZE_1MAP));
        Init(info);

        r2D = GetComponent<Rigidbody2D>();
        objWDogCrg = GetComponent<ObjWDogCrg>();

        // Example: a float roll of 4.2 gives 29.2 HP.
        float tgHp = MAX_HP + UnityEngine.Random.Range(0, ADD_RAND_HP);

        // イニシャライズ
        enemyCtrl.Init(EnemyCtrl.Types.Normal, tgHp, TIME_WARNING, sdw);

        objWDogCrg.Init();
        objWDogCrg.SetElement(TIME_DOG, 0, 0, 0, 1.5f);

        objWAtk.Init();

        SetAtkInfo();
    }


    /// <summary>
    /// This flag allows one dodge roll in CheckMoveReAct. CheckAI sets it on every pass and a stun
    /// sets it again; CheckMoveReAct clears it when the 50% roll declines to dodge.
    /// </summary>
    private bool flagMoveReAct = true;

    new void Update()
    {
        if (UpdateEx() == false) return;


        // Caps horizontal speed at SPEED_MAX_PUSH in either direction and keeps vertical speed.
        // Example: an x velocity of -9 becomes -7.2.
        if (Mathf.Abs(r2D.velocity.x) > SPEED_MAX_PUSH)
        {
            float dir = 1;
            if (r2D.velocity.x < 0) dir = -1;
            r2D.velocity = new Vector2(SPEED_MAX_PUSH * dir, r2D.velocity.y);
        }

        // The AI only decides once the previous action's TimerAct has run out. CheckAI can switch
        // the state to Attck or Dodge before the state branches below run in the same frame.
        if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0)
        {
            CheckAI();

            flagMoveReAct = true;
        }


        if (enemyCtrl.State == BasePECtrl.States.Normal)
        {
            // TimerMoveReAct counts up only while no damage timer is running. Each time it reaches
            // 0.1 seconds it resets and triggers one CheckMoveReAct, which gives a reaction check
            // about ten times a second.
            if (TimerDmg <= 0 && TimerMoveReAct < 0.1f)
            {
                TimerMoveReAct += Time.deltaTime;
                if (TimerMoveReAct >= 0.1f)
                {
                    TimerMoveReAct = 0;
                    CheckMoveReAct();
                }
            }

            // A stun sets the flag again, so the next reaction check can roll a dodge even after
            // the last one declined.
            if (enemyCtrl.FlagStan) flagMoveReAct = true;

            WorkNormal();
        }
        else if (enemyCtrl.State == BasePECtrl.States.Attck)
        {
            if (WorkAttck()) EndAct();
        }
        else if (enemyCtrl.State == BasePECtrl.States.Dodge)
        {
            // WorkDog returns true when the dodge is over; EndAct then restores Normal.
            if (objWDogCrg.WorkDog(0)) EndAct();

            // Horizontal motion is zeroed on every dodge frame, so any knockback or push is
            // cancelled while dodging.
            if (Mathf.Abs(r2D.velocity.x) > 0.01f)
            {
                r2D.velocity = new Vector2(0, r2D.velocity.y);
            }
        }
    }

    // タイマー
    private float TimerResetNext = 0;
    private float TimerMoveReAct = 0;

    /// <summary>
    /// For an SCM type, this only pins TimerResetNext at 1.5, so no attack is chosen or started.
    /// For other types, a new attack is picked once the timer is spent, and then CheckSetAtk tries
    /// to launch whatever indexNextAttck holds.
    /// </summary>
    void CheckAI()
    {
        if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
        {
            TimerResetNext = 1.5f;
        }
        else
        {
            if (enemyCtrl.FlagFindPL)
            {
                if (TimerResetNext <= 0)
                {
                    flagMoveReAct = true;

                    // 次に使用する攻撃を選択する
                    if (enemyCtrl.ChType == EnEnm.ChTypes.COW) AIAtkSelectCow();
                    else AIAtkSelectNat();
                }

                // This check is needed because AIAtkSelectNat and AIAtkSelectCow may call SetDog.
                // In that case no attack is attempted on this pass.
                if (enemyCtrl.State != BasePECtrl.States.Dodge)
                {
                    if (CheckSetAtk())
                    {
                        // After a successful launch the timer is zeroed, so the next AI pass after
                        // the attack picks a fresh attack.
                        TimerResetNext = 0;
                    }
                    else if (enemyCtrl.State == BasePECtrl.States.Normal)
                    {
                        objPLSeek.OrientedPlayer();

                        AiMove = EnMove.wait;
                    }
                }
            }
        }

        // The countdown only advances on frames where CheckAI runs, that is, in Normal with
        // TimerAct spent.
        if (TimerResetNext > 0) TimerResetNext -= Time.deltaTime;
    }

    /// <summary>
    /// Picks the next attack for the default type and holds that choice for a random 0.7 to 1.5
    /// seconds. One roll from 0 to 99 splits the cases by the ratios noted below. In the 40 to 89
    /// band, a player standing high up swaps the four-way attack for the upward one.
    /// </summary>
    void AIAtkSelectNat()
    {
        int rnd = UnityEngine.Random.Range(0, 100);
        TimerResetNext = UnityEngine.Random.Range(0.7f, 1.5f);

        // Example: with EA_01.RangeMax at 1.2, any distance above 1.0 always picks the wide attack
        // with no random roll.
        if (objPLSeek.Distance > EA_01.RangeMax - 0.2f)
        {
            indexNextAttck = (int)EnAtkInd.wide;
            return;
        }

        if (objPLSeek.Distance > EA_02.RangeMax + 0.3f)
        {
            // 遠距離攻撃

            // 4：5：1
            if (rnd < 40) indexNextAttck = (int)EnAtkInd.wide;
            else if (rnd < 90)
            {
                // CheckUseAA is true when the player is more than 2 units above this enemy.
                if (!CheckUseAA()) indexNextAttck = (int)EnAtkInd.n4way;
                else indexNextAttck = (int)EnAtkInd.up;
            }
            else indexNextAttck = (int)EnAtkInd.up;
        }
        else
        {
            // 近距離攻撃

            // 3：6：1
            if (rnd < 30) SetDog();
            else if (rnd < 90)
            {
                if (!CheckUseAA()) indexNextAttck = (int)EnAtkInd.n4way;
                else indexNextAttck = (int)EnAtkInd.up;
            }
            else indexNextAttck = (int)EnAtkInd.up;
        }
    }

    /// <summary>
    /// Picks the next attack for the COW type and holds the choice for 1 to 1.7 seconds. When
    /// CheckPlayerMeet is true, most outcomes go to SetDog. Otherwise the same distance thresholds
    /// as the default selector apply, with their own ratios.
    /// </summary>
    void AIAtkSelectCow()
    {
        int rnd = UnityEngine.Random.Range(0, 100);
        TimerResetNext = UnityEngine.Random.Range(1f, 1.7f);

        if (objPLSeek.CheckPlayerMeet())
        {
            // 視界内ランダム射撃

            // 近距離攻撃
            if (objPLSeek.Distance <= EA_01.RangeMax - 0.2f && objPLSeek.Distance > EA_02.RangeMax + 0.3f)
            {
                if (rnd < 5) indexNextAttck = (int)EnAtkInd.wide;
                else if (rnd < 10) indexNextAttck = (int)EnAtkInd.n4way;
                else SetDog();
            }
            else SetDog();
        }
        else
        {
            // できるだけ近づいて射撃

            if (objPLSeek.Distance > EA_01.RangeMax - 0.2f)
            {
                indexNextAttck = (int)EnAtkInd.wide;
            }
            else if (objPLSeek.Distance > EA_02.RangeMax + 0.3f)
            {
                // 遠距離攻撃
                // 1：5：4
                if (rnd < 10) SetDog();
                else if (rnd < 60) indexNextAttck = (int)EnAtkInd.wide;
                else indexNextAttck = (int)EnAtkInd.n4way;
            }
            else
            {
                // 近距離攻撃
                // 1：7：2
                if (rnd < 10) SetDog();
                else if (rnd < 80) indexNextAttck = (int)EnAtkInd.n4way;
                else indexNextAttck = (int)EnAtkInd.up;
            }
        }
    }

    /// <summary>
    /// Looks up the range and total time of the chosen attack. Only if the player is found within
    /// that range does it prepare objWAtk, enter Attck, stop movement and set TimerAct to the
    /// attack's TimeAll. Update then waits for WorkAttck to finish before EndAct runs. It returns
    /// whether an attack was started.
    /// </summary>
    bool CheckSetAtk()
    {
        float rangeMax = 0;
        float actTime = 0;
        bool flagNext = false;

        if (indexNextAttck == (int)EnAtkInd.wide)
        {
            rangeMax = EA_01.RangeMax;
            actTime = EA_01.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.n4way)
        {
            rangeMax = EA_02.RangeMax;
            actTime = EA_02.TimeAll;
        }
        else if (indexNextAttck == (int)EnAtkInd.up)
        {
            rangeMax = EA_03.RangeMax;
            actTime = EA_03.TimeAll;
        }
        else
        {
            return false;
        }


        if (objPLSeek.CheckPlayerFind(rangeMax)) flagNext = true;

        // 攻撃内容を変更したい場合はここで上書きする

        if (flagNext)
        {
            objWAtk.WoakAtkPre();
            enemyCtrl.SetState(BasePECtrl.States.Attck);
            AiMove = EnMove.wait;
            TimerAct = actTime;
            flagSetRun = true;
        }

        return flagNext;
    }

    /// <summary>
    /// Called every 0.1 seconds. If the player is not found, the enemy turns around first. Then, if
    /// a dodge is still allowed and CheckInRangePLEfc(1.4) holds, a 50% roll either starts a dodge
    /// or uses up the allowance. It returns true only when a dodge was started.
    /// </summary>
    bool CheckMoveReAct()
    {
        bool Rtn = true;

        float range = 1.4f;

        if (objPLSeek.CheckPlayerFind() == false)
        {
            objData.SetTurn();
        }

        if (flagMoveReAct == true && objPLSeek.CheckInRangePLEfc(range))
        {
            if (UnityEngine.Random.Range(0, 100) < 50)
            {
                SetDog();
            }
            else
            {
                flagMoveReAct = false;
                Rtn = false;
            }
        }
        else
        {
            Rtn = false;
        }

        return Rtn;
    }

    /// <summary>
    /// If the player is no longer found when the action ends, a return-to-base is reserved with 0.5
    /// before the state goes back to Normal.
    /// </summary>
    void EndAct()
    {
        if (enemyCtrl.FlagFindPL == false)
        {
            ReserveRTB(0.5f);
        }

        enemyCtrl.SetState(BasePECtrl.States.Normal);
    }

    /// <summary>
    /// Zeroing TimerResetNext makes the AI pick a new attack on its first pass after the dodge.
    /// </summary>
    void SetDog()
    {
        enemyCtrl.SetState(BasePECtrl.States.Dodge);
        TimerResetNext = 0;
    }

    bool CheckUseAA()
    {
        // Example: with the enemy at y = 1, the player must be above y = 3.
        return objPLSeek.GetPLPos().y > transform.position.y + 2;
    }




    /// <summary>
    /// Builds one sequence per attack: its animation index, the TimeSetEfc entry, four projectile
    /// spawns and a closing entry of TimeAftEfc plus TimeRest. The sequences are added in EnAtkInd
    /// order: wide, n4way, up.
    /// </summary>
    void SetAtkInfo()
    {
        // ======================================================
        // 広角攻撃
        //------------------------------------------------------
        ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));

        // Indices 0 to 3 of LIST_EFCV are the wide attack's four spawn offsets, placed as two
        // mirrored pairs around x = 0. The later loops use 4 to 7 and 8 to 11 in the same way.
        for (int j = 0; j < 4; j++)
        {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                efcYukiTama,
                new Vector2(0, 0),
                EA_01.FEfcInfo,
                new Vector2(LIST_EFCV[j].x, LIST_EFCV[j].y)));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);



        // ======================================================
        // 4方向攻撃
        //------------------------------------------------------
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));

        for (int j = 4; j < 8; j++)
        {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                efcYukiTama,
                new Vector2(0, 0),
                EA_02.FEfcInfo,
                new Vector2(LIST_EFCV[j].x, LIST_EFCV[j].y)));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);



        // ======================================================
        // 上方攻撃
        //------------------------------------------------------
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc));

        for (int j = 8; j < 12; j++)
        {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                efcYukiTama,
                new Vector2(0, 0),
                EA_03.FEfcInfo,
                new Vector2(LIST_EFCV[j].x, LIST_EFCV[j].y)));
        }

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest));
        objWAtk.ListAtkInfo.Add(atkInfo);
    }
}
